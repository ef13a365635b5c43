/*
 * Holds a command string and a boolean flag, starting empty and false.
 */
namespace Panasonic
{
    class CommandHolder
    { 
        public bool inQueue = false;
        public string cmd = "";
    }
}

namespace TalviLor
{
    class Program
    {
        /// <summary>
        /// Returns at once, ignoring args, so the process exits with code 0.
        /// </summary>
        static void Main(string[] args)
        {
        }
    }
}

/*
 * Wraps one audio input with its list position and attaches a monitor that receives that input's
 * level and change callbacks.
 */
using BMDSwitcherAPI;

namespace Obnovex
{
    public class AudioInput
    {

        public int audioInputNumber;
        public IBMDSwitcherAudioInput Audio;

        public AudioInput(int inputNumber, IBMDSwitcherAudioInput AudioInput)
        {
            audioInputNumber = inputNumber;
            Audio = AudioInput;
            AudioInputMonitor callback = new AudioInputMonitor();
            Audio.AddCallback(callback);

   

        }



    }
}

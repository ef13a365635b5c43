namespace QuareLin
{
    /// <summary>
    /// One speed step of the control window: the output range the pan, tilt and zoom axes map onto.
    /// </summary>
    public class joystickSettings
    {
        public int min;
        public int max;

        public joystickSettings(int min, int max)
        {
            this.min = min;
            this.max = max;
        }
    }
}

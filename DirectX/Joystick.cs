using System;
using System.Linq;
using System.Threading;
using SharpDX.DirectInput;

namespace DirectX
{
    /// <summary>
    /// Range, direction, dead zone and saturation (0 … 10000, DirectInput's units) of one axis.
    /// </summary>
    public class axis
    {
        public int min = 0, max = 65535;
        public bool reverse;
        public int deadZone = 0, saturation = 10000;
    }

    /// <summary>
    /// One game controller, polled on a thread of its own; each changed axis, slider, button and
    /// point-of-view hat is reported through its delegate.
    /// </summary>
    public class Joystick
    {
        public delegate void JoystickAxisDelegate(int status);
        public delegate void JoystickAxisExtraDelegate(int slider, int status);
        public delegate void JoystickButtonsDelegate(int button, bool pressed);
        public delegate void JoystickPovDelegate(int pov, int status);

        public string JoystickName;
        public axis axisX = new axis(), axisY = new axis(), axisZ = new axis();
        public axis axisRx = new axis(), axisRy = new axis(), axisRz = new axis(), axisExtra = new axis();
        public JoystickAxisDelegate onAxisX = delegate { }, onAxisY = delegate { }, onAxisZ = delegate { };
        public JoystickAxisDelegate onAxisRx = delegate { }, onAxisRy = delegate { }, onAxisRz = delegate { };
        public JoystickAxisExtraDelegate onAxisExtra = delegate { };
        public JoystickButtonsDelegate onButton = delegate { };
        public JoystickPovDelegate onPov = delegate { };

        readonly SharpDX.DirectInput.Joystick joystick;
        Thread thread;
        volatile bool running;

        /// <summary>
        /// Product names of the attached game controllers, to choose one for the constructor.
        /// </summary>
        public static string[] GetJoysticks()
        {
            return new DirectInput().GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly).Select(d => d.ProductName).ToArray();
        }

        /// <summary>
        /// Opens the attached game controller with this product name.
        /// </summary>
        public Joystick(string productName)
        {
            DirectInput directInput = new DirectInput();
            DeviceInstance device = directInput.GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly).First(d => d.ProductName == productName);
            joystick = new SharpDX.DirectInput.Joystick(directInput, device.InstanceGuid);
            JoystickName = productName;
        }

        /// <summary>
        /// Hands each axis's range, dead zone and saturation to the device.
        /// </summary>
        public void setJoystickValues()
        {
            set("X", axisX);
            set("Y", axisY);
            set("Z", axisZ);
            set("RotationX", axisRx);
            set("RotationY", axisRy);
            set("RotationZ", axisRz);
            set("Sliders0", axisExtra);
            set("Sliders1", axisExtra);
        }

        void set(string name, axis axis)
        {
            ObjectProperties properties = joystick.GetObjectPropertiesByName(name);
            properties.Range = new InputRange(axis.min, axis.max);
            properties.DeadZone = axis.deadZone;
            properties.Saturation = axis.saturation;
        }

        /// <summary>
        /// Starts polling; the first poll reports every value, later ones only what changed.
        /// </summary>
        public void start()
        {
            joystick.Acquire();
            running = true;
            thread = new Thread(poll) { IsBackground = true, Name = "Joystick" };
            thread.Start();
        }

        /// <summary>
        /// Ends polling and releases the device.
        /// </summary>
        public void stop()
        {
            running = false;
            thread.Join();
            joystick.Unacquire();
        }

        void poll()
        {
            JoystickState last = null;
            while (running)
            {
                joystick.Poll();
                JoystickState state = joystick.GetCurrentState();
                if (last == null || state.X != last.X) onAxisX(value(axisX, state.X));
                if (last == null || state.Y != last.Y) onAxisY(value(axisY, state.Y));
                if (last == null || state.Z != last.Z) onAxisZ(value(axisZ, state.Z));
                if (last == null || state.RotationX != last.RotationX) onAxisRx(value(axisRx, state.RotationX));
                if (last == null || state.RotationY != last.RotationY) onAxisRy(value(axisRy, state.RotationY));
                if (last == null || state.RotationZ != last.RotationZ) onAxisRz(value(axisRz, state.RotationZ));
                for (int i = 0; i < state.Sliders.Length; i++)
                    if (last == null || state.Sliders[i] != last.Sliders[i])
                        onAxisExtra(i, value(axisExtra, state.Sliders[i]));
                for (int i = 0; i < state.Buttons.Length; i++)
                    if (last == null || state.Buttons[i] != last.Buttons[i])
                        onButton(i, state.Buttons[i]);
                for (int i = 0; i < state.PointOfViewControllers.Length; i++)
                    if (last == null || state.PointOfViewControllers[i] != last.PointOfViewControllers[i])
                        onPov(i, state.PointOfViewControllers[i]);
                last = state;
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A reversed axis is mirrored within its range.
        /// </summary>
        static int value(axis axis, int status)
        {
            return axis.reverse ? axis.max - (status - axis.min) : status;
        }
    }
}

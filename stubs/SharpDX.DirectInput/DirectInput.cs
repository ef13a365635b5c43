// Stand-in for SharpDX.DirectInput, the managed binding of DirectInput: DirectInput is a Windows
// API, the binding is not served by the package registry, and the game controller is a device.
// Holds only the members DirectX.Joystick calls. While the environment variable DIRECTINPUT_STATE
// names a file, one game controller "Stand-in Joystick" is attached; each Poll reads that file's
// NAME=VALUE lines (X, Y, Z, RotationX, RotationY, RotationZ, Slider0, Slider1 raw 0 … 65535,
// ButtonN 0/1, POVN hundredths of a degree or -1); a missing file or line means centred (32767),
// released, -1.
using System;
using System.Collections.Generic;
using System.IO;

namespace SharpDX.DirectInput
{
    public enum DeviceClass { GameControl = 4 }

    public enum DeviceEnumerationFlags { AttachedOnly = 1 }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; set; }
        public string ProductName { get; set; }
    }

    public class DirectInput
    {
        internal static readonly Guid StandIn = new Guid("5fa7141b-3a39-4551-a654-8237a62f389d");

        public IList<DeviceInstance> GetDevices(DeviceClass deviceClass, DeviceEnumerationFlags enumerationFlags)
        {
            List<DeviceInstance> devices = new List<DeviceInstance>();
            if (Environment.GetEnvironmentVariable("DIRECTINPUT_STATE") != null)
                devices.Add(new DeviceInstance { InstanceGuid = StandIn, ProductName = "Stand-in Joystick" });
            return devices;
        }
    }

    public struct InputRange
    {
        public int Minimum, Maximum;

        public InputRange(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }
    }

    public class ObjectProperties
    {
        public InputRange Range { get; set; } = new InputRange(0, 65535);
        public int DeadZone { get; set; }
        public int Saturation { get; set; } = 10000;
    }

    public class JoystickState
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Z { get; set; }
        public int RotationX { get; set; }
        public int RotationY { get; set; }
        public int RotationZ { get; set; }
        public int[] Sliders { get; } = new int[2];
        public bool[] Buttons { get; } = new bool[128];
        public int[] PointOfViewControllers { get; } = new int[4];
    }

    public class Joystick
    {
        readonly Dictionary<string, ObjectProperties> properties = new Dictionary<string, ObjectProperties>();
        Dictionary<string, int> raw = new Dictionary<string, int>();
        bool acquired;

        public Joystick(DirectInput directInput, Guid deviceGuid)
        {
            foreach (string name in new[] { "X", "Y", "Z", "RotationX", "RotationY", "RotationZ", "Sliders0", "Sliders1" })
                properties[name] = new ObjectProperties();
        }

        public void Acquire()
        {
            acquired = true;
        }

        public void Unacquire()
        {
            acquired = false;
        }

        public ObjectProperties GetObjectPropertiesByName(string name)
        {
            return properties[name];
        }

        /// <summary>
        /// Reads the state file.
        /// </summary>
        public void Poll()
        {
            if (!acquired)
                throw new InvalidOperationException("The device is not acquired.");
            string file = Environment.GetEnvironmentVariable("DIRECTINPUT_STATE");
            Dictionary<string, int> read = new Dictionary<string, int>();
            if (file != null && File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] pair = line.Split('=');
                    if (pair.Length == 2)
                        read[pair[0].Trim()] = int.Parse(pair[1]);
                }
            raw = read;
        }

        /// <summary>
        /// The last polled state, each axis scaled onto its range as DirectInput does.
        /// </summary>
        public JoystickState GetCurrentState()
        {
            JoystickState state = new JoystickState
            {
                X = scale("X", "X"),
                Y = scale("Y", "Y"),
                Z = scale("Z", "Z"),
                RotationX = scale("RotationX", "RotationX"),
                RotationY = scale("RotationY", "RotationY"),
                RotationZ = scale("RotationZ", "RotationZ"),
            };
            for (int i = 0; i < state.Sliders.Length; i++)
                state.Sliders[i] = scale("Sliders" + i, "Slider" + i);
            for (int i = 0; i < state.Buttons.Length; i++)
                state.Buttons[i] = get("Button" + i, 0) != 0;
            for (int i = 0; i < state.PointOfViewControllers.Length; i++)
                state.PointOfViewControllers[i] = get("POV" + i, -1);
            return state;
        }

        int get(string name, int missing)
        {
            int value;
            return raw.TryGetValue(name, out value) ? value : missing;
        }

        /// <summary>
        /// Within the dead zone around the centre gives the middle of the range, beyond the
        /// saturation its ends, linear in between (both in 0 … 10000 of the way from centre to end).
        /// </summary>
        int scale(string property, string line)
        {
            ObjectProperties p = properties[property];
            int value = get(line, 32767);
            double d = (value - 32767) * 10000.0 / (value < 32767 ? 32767 : 32768);
            double a = Math.Abs(d);
            double t = a <= p.DeadZone ? 0 : a >= p.Saturation ? 1 : (a - p.DeadZone) / (p.Saturation - p.DeadZone);
            return (int)Math.Round(p.Range.Minimum + (p.Range.Maximum - p.Range.Minimum) * (1 + Math.Sign(d) * t) / 2);
        }
    }
}

// Stand-in for SharpDX.DirectInput (a joystick attached to the machine), which neither the
// registries nor Linux have. Written from its callers in LorneRen/src (JoystickManager.cs;
// ReplayFlightData.cs and ThreadHelperClass.cs only have the `using`), with only what they use.
//
// DirectInput lists one device, a joystick. Its axes come from a small text file named by the
// environment variable LORNEREN_JOYSTICK_STATE, one axis a line:
//     X=1200
//     RotationZ=-300
// (names X, Y, Z, RotationX, RotationY, RotationZ, any case; other lines are ignored). The file is
// read anew on every GetCurrentState, so a test or a person can move the stick by rewriting it
// (best by writing a new file and renaming it over the old one). An axis the file does not give is
// 0; all axes are 0 when the variable is unset or the file cannot be read.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SharpDX.DirectInput
{
    public enum DeviceType
    {
        Joystick = 20,
        Gamepad = 21,
        Flight = 23,
        FirstPerson = 24,
    }

    public class DeviceInstance
    {
        public Guid ProductGuid;

        public string ProductName;

        internal DeviceInstance(Guid productGuid, string productName, DeviceType type)
        {
            ProductGuid = productGuid;
            ProductName = productName;
            Type = type;
        }

        public DeviceType Type { get; }
    }

    public class DirectInput
    {
        internal static readonly Guid StandInGuid = new Guid("6c6f726e-6572-656e-0000-4a6f79737469");

        /// <summary>The attached devices: always the one stand-in joystick.</summary>
        public IList<DeviceInstance> GetDevices()
        {
            return new List<DeviceInstance>
            {
                new DeviceInstance(StandInGuid, "LorneRen stand-in joystick", DeviceType.Joystick),
            };
        }
    }

    public class JoystickState
    {
        public int X { get; internal set; }

        public int Y { get; internal set; }

        public int Z { get; internal set; }

        public int RotationX { get; internal set; }

        public int RotationY { get; internal set; }

        public int RotationZ { get; internal set; }
    }

    public class Joystick
    {
        private const string StateFileVariable = "LORNEREN_JOYSTICK_STATE";

        /// <summary>Opens the device with that product GUID; only the stand-in's exists.</summary>
        public Joystick(DirectInput directInput, Guid deviceGuid)
        {
            if (directInput == null)
            {
                throw new ArgumentNullException(nameof(directInput));
            }
            if (deviceGuid != DirectInput.StandInGuid)
            {
                throw new ArgumentException("No such device: " + deviceGuid, nameof(deviceGuid));
            }
        }

        public void Acquire()
        {
        }

        /// <summary>Fills <paramref name="state"/> with the axes from the state file.</summary>
        public void GetCurrentState(ref JoystickState state)
        {
            if (state == null)
            {
                state = new JoystickState();
            }
            int x = 0, y = 0, z = 0, rx = 0, ry = 0, rz = 0;
            string path = Environment.GetEnvironmentVariable(StateFileVariable);
            string[] lines = new string[0];
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    lines = File.ReadAllLines(path);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                int value;
                if (eq < 0 || !int.TryParse(line.Substring(eq + 1).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    continue;
                }
                switch (line.Substring(0, eq).Trim().ToUpperInvariant())
                {
                    case "X": x = value; break;
                    case "Y": y = value; break;
                    case "Z": z = value; break;
                    case "ROTATIONX": rx = value; break;
                    case "ROTATIONY": ry = value; break;
                    case "ROTATIONZ": rz = value; break;
                }
            }
            state.X = x;
            state.Y = y;
            state.Z = z;
            state.RotationX = rx;
            state.RotationY = ry;
            state.RotationZ = rz;
        }
    }
}

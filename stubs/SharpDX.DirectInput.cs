// Stand-in for SharpDX.DirectInput, which no registry serves. Game controllers are devices that
// this stand-in does not rebuild: it lists the controllers it can see, which is none, and a
// Joystick can only be made for a listed one.
using System;
using System.Collections.Generic;

namespace SharpDX.DirectInput
{
    public enum DeviceClass
    {
        All = 0,
        GameControl = 4,
    }

    public enum DeviceEnumerationFlags
    {
        AllDevices = 0,
        AttachedOnly = 1,
    }

    /// <summary>Offsets into the controller state; button n is Buttons0 + n.</summary>
    public enum JoystickOffset
    {
        Buttons0 = 48, Buttons1, Buttons2, Buttons3, Buttons4, Buttons5, Buttons6, Buttons7,
        Buttons8, Buttons9, Buttons10, Buttons11, Buttons12, Buttons13, Buttons14, Buttons15,
        Buttons16, Buttons17, Buttons18, Buttons19, Buttons20, Buttons21, Buttons22, Buttons23,
        Buttons24, Buttons25, Buttons26, Buttons27, Buttons28, Buttons29, Buttons30, Buttons31,
    }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; set; }
        public string InstanceName { get; set; }
    }

    public class DirectInput : IDisposable
    {
        readonly List<DeviceInstance> attached = new List<DeviceInstance>();

        public IList<DeviceInstance> GetDevices(DeviceClass deviceClass, DeviceEnumerationFlags flags)
        {
            return attached;
        }

        public bool IsDeviceAttached(Guid instanceGuid)
        {
            return attached.Exists(d => d.InstanceGuid == instanceGuid);
        }

        public void Dispose()
        {
        }
    }

    public class JoystickState
    {
        public bool[] Buttons { get; } = new bool[32];
    }

    public class Joystick : IDisposable
    {
        readonly JoystickState state = new JoystickState();

        public Joystick(DirectInput directInput, Guid instanceGuid)
        {
            if (!directInput.IsDeviceAttached(instanceGuid))
                throw new InvalidOperationException("Game controller " + instanceGuid + " is not attached.");
        }

        public void Acquire()
        {
        }

        public void Poll()
        {
        }

        public JoystickState GetCurrentState()
        {
            return state;
        }

        public void Dispose()
        {
        }
    }
}

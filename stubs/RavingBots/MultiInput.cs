// Stand-in for RavingBots MultiInput (per-device input), not the library itself: it sees one device, the host's mouse.
using System;
using System.Collections.Generic;
using System.Linq;
using RavingBots.MultiInput;
using UnityEngine;
using UnityEngine.Events;

namespace RavingBots.MultiInput
{
    // Mouse codes first, then gamepad codes, then keyboard codes: IsMouse/IsGamepad test these ranges.
    public enum InputCode
    {
        MouseButton0,
        MouseButton1,
        MouseScrollUp,
        MouseScrollDown,
        MouseX,
        MouseY,
        MouseScrollX,
        MouseScrollY,
        MouseMovementX,
        MouseMovementY,
        GamepadButton0,
        GamepadButton1,
        GamepadButton2,
        GamepadButton3,
        GamepadStickLeftX,
        GamepadStickLeftXNeg,
        GamepadStickLeftXPos,
        GamepadStickLeftY,
        GamepadStickLeftYNeg,
        GamepadStickLeftYPos,
        GamepadStickRightX,
        GamepadStickRightXNeg,
        GamepadStickRightXPos,
        GamepadStickRightY,
        GamepadStickRightYNeg,
        GamepadStickRightYPos,
        KeyboardSpace
    }

    // Raised with a device that comes or goes; the host's mouse never does.
    public enum DeviceEvent
    {
    }

    public interface IVirtualAxis
    {
        InputCode Code { get; }
        bool IsDown { get; }
        bool IsUp { get; }
    }

    public interface IDevice
    {
        int Id { get; }
        string Name { get; }
        string Location { get; }
        bool IsUsable { get; }
        IEnumerable<InputCode> SupportedAxes { get; }
        IVirtualAxis this[InputCode code] { get; }
    }

    public class DeviceStateChangedEvent : UnityEvent<IDevice, DeviceEvent>
    {
    }

    public static class InputStateExt
    {
        public static readonly InputCode[] AllAxes = (InputCode[])Enum.GetValues(typeof(InputCode));
    }

    public class InputState : MonoBehaviour
    {
        private readonly IDevice[] _devices = { new HostMouse() };

        /// <summary>
        /// Nothing in this stub ever invokes this event, so no device is ever reported as added or
        /// removed, unlike MultiInput, which raises it as devices change.
        /// </summary>
        public DeviceStateChangedEvent DeviceStateChanged { get; } = new DeviceStateChangedEvent();
        public UnityEvent DevicesEnumerated { get; } = new UnityEvent();
        public IEnumerable<IDevice> Devices => _devices;

        private void Start()
        {
            DevicesEnumerated.Invoke();
        }

        public bool FindFirst(out IDevice device, out IVirtualAxis axis, Func<IDevice, IVirtualAxis, bool> predicate, IEnumerable<InputCode> codes)
        {
            foreach (var d in _devices)
            {
                foreach (var code in codes)
                {
                    var a = d[code];
                    if (a != null && predicate(d, a))
                    {
                        device = d;
                        axis = a;
                        return true;
                    }
                }
            }
            device = null;
            axis = null;
            return false;
        }

        // The host's mouse (UnityEngine.Input): buttons 0 and 1 and the scroll wheel, read as this frame's edges.
        private sealed class HostMouse : IDevice
        {
            private static readonly InputCode[] Axes = { InputCode.MouseButton0, InputCode.MouseButton1, InputCode.MouseScrollUp, InputCode.MouseScrollDown };

            public int Id => 0;
            public string Name => "Mouse";
            public string Location => "host";
            public bool IsUsable => true;
            public IEnumerable<InputCode> SupportedAxes => Axes;
            /// <summary>
            /// Only the two buttons and the two wheel directions give an axis. Any other code,
            /// including the mouse's movement and scroll axes, gives null, so FindFirst passes over
            /// it.
            /// </summary>
            public IVirtualAxis this[InputCode code] => Axes.Contains(code) ? new Button(code) : null;
        }

        private sealed class Button : IVirtualAxis
        {
            public Button(InputCode code)
            {
                Code = code;
            }

            public InputCode Code { get; }

            public bool IsDown => Code switch
            {
                InputCode.MouseButton0 => Input.GetMouseButtonDown(0),
                InputCode.MouseButton1 => Input.GetMouseButtonDown(1),
                InputCode.MouseScrollUp => Input.GetAxisRaw("Mouse ScrollWheel") > 0f,
                _ => Input.GetAxisRaw("Mouse ScrollWheel") < 0f
            };

            // A wheel step has no release of its own.
            public bool IsUp => Code switch
            {
                InputCode.MouseButton0 => Input.GetMouseButtonUp(0),
                InputCode.MouseButton1 => Input.GetMouseButtonUp(1),
                _ => false
            };
        }
    }
}

// The callers use these without importing RavingBots.MultiInput, so the class sits in the global namespace.
public static class InputCodeExt
{
    public static bool IsMouse(this InputCode code)
    {
        return code <= InputCode.MouseMovementY;
    }

    public static bool IsGamepad(this InputCode code)
    {
        return code >= InputCode.GamepadButton0 && code <= InputCode.GamepadStickRightYPos;
    }
}

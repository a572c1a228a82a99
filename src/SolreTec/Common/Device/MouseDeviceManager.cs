/*
 * Turns per-device mouse and gamepad input from the RavingBots MultiInput component into
 * per-player button events, and keeps the base manager's device list current. Awake attaches an
 * InputState and subscribes to its device-change and enumeration events so that either one reruns
 * UpdateDeviceList. Start also hooks a named event and OnRefresh to the same method, then sets
 * _initOk after a short delay; until then, both the list update and input polling return early. On
 * each Update, the code finds the first device with a button transition, resolves its player by
 * device id, and reports each changed mapped button through OnDeviceEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RavingBots.MultiInput;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class MouseDeviceManager : ADeviceManager
    {
        private enum DeviceTypes
        {
            Mouse,
            Joystick,
            Keyboard,
            Undefined,
        }
        
        /// <summary>
        /// Buttons checked on the device found in a frame; each one needs a case in
        /// ConvertInputCode to produce an event, or SendEvent drops it.
        /// </summary>
        private readonly InputCode[] _inputCodes = new InputCode[8]
        {
            InputCode.MouseButton0,
            InputCode.MouseButton1,
            InputCode.GamepadButton0,
            InputCode.GamepadButton1,
            InputCode.GamepadButton2,
            InputCode.GamepadButton3,
            InputCode.MouseScrollUp,
            InputCode.MouseScrollDown,
        };
        
        private bool _initOk;
        
        //devices info
        private InputState _inputState;
        /// <summary>
        /// Every MultiInput axis except mouse position, mouse movement, scroll axes and stick axes;
        /// this is the set FindInput searches, so analog motion alone never starts an event.
        /// </summary>
        private IList<InputCode> _interestingAxes;
        
        /// <summary>
        /// Devices matching either block set are left out of the list, whatever type they report.
        /// </summary>
        private readonly HashSet<string> _blockDeviceName = new HashSet<string>()
        {
            "Terminal Server Mouse Driver",
        };

        private readonly HashSet<string> _blockDeviceLocation = new HashSet<string>()
        {
            "root\\rdp_mou\\0000",
        };
        
        
        /// <summary>
        /// The InputState must exist before Start, because Start's UpdateDeviceList reads
        /// _inputState.Devices.
        /// </summary>
        private void Awake()
        {
            InitInputState();
        }

        protected override void Start()
        {
            base.Start();

            UpdateDeviceList();
            Model.EventManager.AddAction("OnUpdateDevicesList", UpdateDeviceList);
            OnRefresh(UpdateDeviceList, 2f, 0.2f);
            // Enables the guarded methods 0.1 seconds after Start; InitOk then rebuilds the list
            // straight away.
            OnDelay(InitOk, 0.1f);
        }

        protected override void Update()
        {
            base.Update();
            UpdateInputDevices();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnUpdateDevicesList", UpdateDeviceList);
        }

        /// <summary>
        /// Also hides the system cursor as a side effect.
        /// </summary>
        public void InitInputState()
        {
            _inputState = gameObject.AddComponent<InputState>();
            
            _interestingAxes = InputStateExt.AllAxes.Where(axis => !IsUninteresting(axis)).ToList();

            _inputState = GetComponent<InputState>();

            // Connect, disconnect and enumeration notifications all rebuild the whole list instead
            // of patching it.
            _inputState.DeviceStateChanged.AddListener((IDevice d, DeviceEvent e) => UpdateDeviceList());
            _inputState.DevicesEnumerated.AddListener(UpdateDeviceList);

            Cursor.visible = false;
        }

        
        /// <summary>
        /// Builds the device list for Refresh from usable devices classified as Mouse or Joystick;
        /// keyboards and unclassified devices are dropped. Each device becomes a CustomDevice with
        /// the same Id, Location and Name.
        /// </summary>
        private void UpdateDeviceList()
        {
            if (!_initOk)
            {
                return;
            }
            
            // DeviceType is evaluated twice per device, once in each Where; the keyboard filter
            // matters only for devices without MouseButton0 or GamepadButton0, since those are
            // classified first.
            var info = _inputState.Devices.ToList().Where(device => device.IsUsable)
                .Where(device => DeviceType(device)!= DeviceTypes.Undefined)
                .Where(device => DeviceType(device)!= DeviceTypes.Keyboard)
                .Where(device => !_blockDeviceName.Contains(device.Name))
                .Where(device => !_blockDeviceLocation.Contains(device.Location))
                .Select(d => (ICustomDevice) new CustomDevice
                {
                    Id = d.Id,
                    Location = d.Location,
                    Name = d.Name
                })
                .ToList();
            
            Refresh(info);
        }

        public void InitOk()
        {
            _initOk = true;
            UpdateDeviceList();
        }
        
        private void UpdateInputDevices()
        {
            // The "DeviceAvailable" setting defaults to true, so input flows unless the setting is
            // explicitly false.
            if (!_initOk || !ZalmeNo.Settings.Model.GetBool("DeviceAvailable", true))
            {
                return;
            }

            // FindInput returns only the first matching device, so at most one device's buttons
            // are processed per frame.
            if (!FindInput(out var inputDevice, out var inputCode, out var buttonMode))
            {
                return;
            }
 
            if (buttonMode==EButtonMode.None)
            {
                return;
            }
            
            // Input from a device that has no player assigned is ignored.
            var player = FindPlayer(inputDevice.Id);

            if (player == null)
            {
                return;
            }
 
            var up = new List<InputCode>();
            var down = new List<InputCode>();
            
            // Collects every transition on that device, not just the one FindInput found. For
            // example, if MouseButton0 goes down while MouseButton1 goes up in the same frame,
            // both are collected; all downs are sent before all ups.
            foreach (var code in _inputCodes)
            {
                var axis = inputDevice[code];
                if (axis == null) 
                    continue;
                if (axis.IsDown)
                    down.Add(code);
                if (axis.IsUp)
                    up.Add(code);
            }
                        
            down.ForEach(c => SendEvent(player, c, true));
            up.ForEach(c => SendEvent(player, c, false));
        }
        
        /// <summary>
        /// Codes without a mapping are silently skipped.
        /// </summary>
        private void SendEvent(APlayerDevice player, InputCode input, bool down)
        {
            var customCode = ConvertInputCode(input);
            if (customCode == ECustomInputCode.None)
            {
                return;
            }
            
            OnDeviceEvent(player, customCode, down);
            
            // A scroll step has no release of its own, so a scroll Down is followed at once by a
            // matching Up. A scroll reported as Up produces only that single Up.
            switch (customCode)
            {
                case ECustomInputCode.ScrollMoveUp:
                case ECustomInputCode.ScrollMoveDown:
                {
                    if (down)
                        OnDeviceEvent(player, customCode, false);
                    break;
                }
            }
        }

        
        private static bool IsUninteresting(InputCode axis) => 
            axis == InputCode.MouseX
            || axis == InputCode.MouseY
            || axis == InputCode.MouseScrollX
            || axis == InputCode.MouseScrollY
            || axis == InputCode.MouseMovementX
            || axis == InputCode.MouseMovementY
            || axis == InputCode.GamepadStickLeftX
            || axis == InputCode.GamepadStickLeftXNeg
            || axis == InputCode.GamepadStickLeftXPos
            || axis == InputCode.GamepadStickRightX
            || axis == InputCode.GamepadStickRightXNeg
            || axis == InputCode.GamepadStickRightXPos
            || axis == InputCode.GamepadStickLeftY
            || axis == InputCode.GamepadStickLeftYNeg
            || axis == InputCode.GamepadStickLeftYPos
            || axis == InputCode.GamepadStickRightY
            || axis == InputCode.GamepadStickRightYNeg
            || axis == InputCode.GamepadStickRightYPos;

        /// <summary>
        /// Searches _interestingAxes for the first mouse or gamepad axis that went down or up this
        /// frame. It returns that axis's code, with Up taking priority over Down when both flags
        /// are set. When nothing matches, it returns false with null, default and None outputs.
        /// </summary>
        private bool FindInput(out IDevice outDevice, out InputCode outCode, out EButtonMode outMode)
        {
            if (_inputState.FindFirst(out outDevice, out var outState, (device, axis) => (axis.Code.IsMouse() || axis.Code.IsGamepad()) && (
                (axis.Code.IsMouse() && (axis.IsDown || axis.IsUp)) ||
                (axis.Code.IsGamepad() && (axis.IsDown || axis.IsUp))),
                _interestingAxes
            ))
            {
                outCode = outState.Code;

                if (outState.IsUp)
                    outMode = EButtonMode.Up;
                else if (outState.IsDown)
                    outMode = EButtonMode.Down;
                else
                    outMode = EButtonMode.None;
                
                return true;
            }

            outMode = EButtonMode.None;
            outDevice = null;
            outCode = default(InputCode);
            
            return false;
        }
        
        private ECustomInputCode ConvertInputCode(InputCode inputCode)
        {
            switch (inputCode)
            {
                case InputCode.MouseButton0:
                case InputCode.GamepadButton1:
                case InputCode.GamepadButton3:
                    return ECustomInputCode.FirstButton;
                case InputCode.MouseButton1:
                case InputCode.GamepadButton0:
                case InputCode.GamepadButton2:
                    return ECustomInputCode.SecondButton;
                case InputCode.MouseScrollUp:
                    return ECustomInputCode.ScrollMoveUp;
                case InputCode.MouseScrollDown:
                    return ECustomInputCode.ScrollMoveDown;
            }

            return ECustomInputCode.None;
        }

        /// <summary>
        /// Classification order decides ties: a device that supports both MouseButton0 and
        /// KeyboardSpace counts as Mouse.
        /// </summary>
        private DeviceTypes DeviceType(IDevice device)
        {
            if (device.SupportedAxes.Contains(InputCode.MouseButton0))
                return DeviceTypes.Mouse;
            if (device.SupportedAxes.Contains(InputCode.GamepadButton0))
                return DeviceTypes.Joystick;
            if (device.SupportedAxes.Contains(InputCode.KeyboardSpace))
                return DeviceTypes.Keyboard;

            return DeviceTypes.Undefined;
        }


    }

    /// <summary>
    /// One button transition from one device, as returned by the IMultiDeviceModule
    /// implementations.
    /// </summary>
    public class DeviceInputEvent
    {
        public long DeviceId { get; set; }
        public ECustomInputCode CustomInputCode { get; set; }
        public EButtonMode Mode { get; set; }
        
        /// <summary>
        /// Renders as, for example, "INPUT [5]: FirstButton=Down".
        /// </summary>
        public override string ToString()
        {
            return $"INPUT [{DeviceId}]: {CustomInputCode}={Mode}";
        }
    }
}

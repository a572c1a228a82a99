/*
 * Two IMultiDeviceModule implementations, each exposing a device list and a per-call list of
 * DeviceInputEvent values in the shared FirstButton, SecondButton and scroll codes.
 * JoystickRewiredModule tracks Rewired joysticks through connect and disconnect events. It stores
 * the last pressed state of each mapped button and each thresholded axis direction, and emits Down
 * or Up only when that state changes. MouseRavingBotsModule reads mice through a RavingBots
 * InputState added to the given GameObject and reports at most one transition per call. Callers
 * run InitInputState first, then poll UpdateInput and UpdateDeviceList; Dispose detaches the
 * Rewired handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Rewired;
using ZalmeNo.Utils;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace SolreTec.Common.Device
{
    /// <summary>
    /// Pairs a Rewired joystick with the last seen pressed state per tracked name. Keys are button
    /// names that map to a custom code, plus "&lt;axis&gt;_plus" and "&lt;axis&gt;_minus" for every
    /// axis.
    /// </summary>
    public class RewiredDevice : CustomDevice
    {
        public Joystick Device;
        public Dictionary<string, bool> ButtonStates;
    }

    

    public class JoystickRewiredModule : IMultiDeviceModule
    {
        private List<RewiredDevice> _deviceInfo;
        private UnityEngine.Events.UnityAction _updateDevicesCallback;

        /// <summary>
        /// Rewired element names mapped to each custom code; GetCustomInputCode checks the lists in
        /// declaration order, so a name listed twice takes the first list's code.
        /// </summary>
        private readonly List<string> _firstButton = new List<string>
            {"Button 6", "Button 1"};

        private readonly List<string> _secondButton = new List<string>
            {"Button 5", "Button 4"};

        private readonly List<string> _scrollMoveUp = new List<string> {"Button 128", "Button 130"};
        private readonly List<string> _scrollMoveDown = new List<string> {"Button 134", "Button 132"};

        public JoystickRewiredModule()
        {
            _deviceInfo = new List<RewiredDevice>();
        }
        
        /// <summary>
        /// Replaces any previously tracked devices, then enumerates joysticks already connected,
        /// because the connect event covers only later arrivals.
        /// </summary>
        public void InitInputState(GameObject go, UnityEngine.Events.UnityAction updateDevices)
        {
            _deviceInfo = new List<RewiredDevice>();
            _updateDevicesCallback = updateDevices;
            
            ReInput.ControllerConnectedEvent += ReInputOnControllerConnectedEvent;
            ReInput.ControllerDisconnectedEvent += ReInputOnControllerDisconnectedEvent;
            // Pre-disconnect and disconnect share one handler; the second call finds nothing to
            // remove, so a device is removed once.
            ReInput.ControllerPreDisconnectEvent += ReInputOnControllerDisconnectedEvent;

            // Rewired's mouse is turned off here and again on every UpdateInput, leaving mice to
            // the RavingBots module.
            ReInput.controllers.Mouse.enabled = false;
            
            CheckAndAddAllDevices();
        }

        public List<ICustomDevice> UpdateDeviceList()
        {
            return _deviceInfo.Select(j => (ICustomDevice) j).ToList();
        }

        /// <summary>
        /// Returns an empty list, never null, when nothing changed. Each axis counts as two virtual
        /// buttons: above 0.9 sets "_plus" pressed, below -0.9 sets "_minus" pressed, and anywhere
        /// in between releases both. For example, 0.95 then 0.5 gives one Down and then one Up for
        /// "_plus"; 0.95 held across several calls gives only the first Down.
        /// </summary>
        public List<DeviceInputEvent> UpdateInput()
        {
            ReInput.controllers.Mouse.enabled = false;
            
            var events = new List<DeviceInputEvent>();
            foreach (var deviceInfo in _deviceInfo)
            {
                foreach (var button in deviceInfo.Device.Buttons)
                {
                    CheckEventBtn(deviceInfo, button.name, button.value, events);
                }

                foreach (var button in deviceInfo.Device.Axes)
                {
                    var value = button.value;

                    if (value > 0.9f)
                    {
                        CheckEventBtn(deviceInfo, button.name + "_plus", true, events);
                    }
                    else if (value < -0.9f)
                    {
                        CheckEventBtn(deviceInfo, button.name + "_minus", true, events);
                    }
                    else
                    {
                        CheckEventBtn(deviceInfo, button.name + "_plus", false, events);
                        CheckEventBtn(deviceInfo, button.name + "_minus", false, events);
                    }
                }
            }

            return events;
        }

        public void Dispose()
        {
            ReInput.ControllerConnectedEvent -= ReInputOnControllerConnectedEvent;
            ReInput.ControllerDisconnectedEvent -= ReInputOnControllerDisconnectedEvent;
            ReInput.ControllerPreDisconnectEvent -= ReInputOnControllerDisconnectedEvent;
        }

        /// <summary>
        /// Names without a custom code return before the dictionary is touched, so only keys built
        /// in AddDevice are ever indexed. An event is added only when the new state differs from
        /// the stored one, and the stored state is then overwritten.
        /// </summary>
        private void CheckEventBtn(RewiredDevice device, string btnName, bool isPressed, List<DeviceInputEvent> events)
        {
            var code = GetCustomInputCode(btnName);
            if (code == ECustomInputCode.None)
            {
                return;
            }

            if (device.ButtonStates[btnName] != isPressed)
            {
                events.Add(new DeviceInputEvent()
                {
                    DeviceId = device.Device.id,
                    CustomInputCode = code,
                    Mode = isPressed? EButtonMode.Down : EButtonMode.Up
                });
            }

            device.ButtonStates[btnName] = isPressed;
        }

        private ECustomInputCode GetCustomInputCode(string btn)
        {
            if (_firstButton.Contains(btn))
            {
                return ECustomInputCode.FirstButton;
            }

            if (_secondButton.Contains(btn))
            {
                return ECustomInputCode.SecondButton;
            }

            if (_scrollMoveUp.Contains(btn))
            {
                return ECustomInputCode.ScrollMoveUp;
            }

            if (_scrollMoveDown.Contains(btn))
            {
                return ECustomInputCode.ScrollMoveDown;
            }

            return ECustomInputCode.None;
        }

        /// <summary>
        /// Devices whose id is already tracked are ignored, so enumeration plus a connect event for
        /// the same joystick adds it once.
        /// </summary>
        private void AddDevice(Joystick device)
        {
            if (_deviceInfo.Exists(j => j.Device.id == device.id))
            {
                return;
            }

            // Buttons sharing a name collapse into one key whose start state is pressed if any of
            // them is pressed. Taking the current values here means a button held at connect time
            // gives no Down event.
            var info = new RewiredDevice
            {
                Device = device,
                ButtonStates = device.Buttons.Where(s => GetCustomInputCode(s.name) != ECustomInputCode.None)
                    .GroupBy(s => s.name,
                        (key, s) => new {id = key, isPressed = s.Any(s1 => s1.value)})
                    .ToDictionary(a => a.id, a => a.isPressed),
                Id = device.id,
                Name = device.name,
                Location = device.deviceInstanceGuid.ToString(),
                DeviceType = EDeviceType.Joystick
            };

            // Axis start states use any sign, not the 0.9 threshold, so an axis resting at 0.3
            // starts with "_plus" true and sends an Up on the first poll.
            device.Axes.ForEach(axis =>
            {
                info.ButtonStates.Add(axis.name + "_plus", axis.value > 0);
                info.ButtonStates.Add(axis.name + "_minus", axis.value < 0);
            });

            Debug.Log(
                $"CONNECT: name={info.Device.name} Id={info.Device.id} controller={info.Device}\ndescription={ToStringController(info.Device)}");
            _deviceInfo.Add(info);
            // Notifies the owner per added device; CheckAndAddAllDevices also fires once after its
            // loop, even when nothing was added.
            _updateDevicesCallback?.Invoke();
        }

        private void CheckAndAddAllDevices()
        {
            if (ReInput.controllers != null)
            {
                foreach (var joyController in ReInput.controllers.Joysticks)
                {
                    AddDevice(joyController);
                }
                
                _updateDevicesCallback?.Invoke();
            }
        }

        /// <summary>
        /// Only joysticks are tracked; any other controller type is logged as a warning and
        /// dropped.
        /// </summary>
        private void ReInputOnControllerConnectedEvent(ControllerStatusChangedEventArgs obj)
        {
            var joyController = obj.controller as Joystick;
            if (joyController != null)
            {
                AddDevice(joyController);
                return;
            }

            Debug.Log("CONNECT: ");
            Debug.LogWarning("is new device not joystick: " +
                             $"name={obj.name} Id={obj.controllerId} controller={obj.controller}\ndescription={ToStringController(obj.controller)}");
        }

        private void ReInputOnControllerDisconnectedEvent(ControllerStatusChangedEventArgs obj)
        {
            RemoveDevice(obj.controllerId);
        }

        /// <summary>
        /// Ids not present are ignored, and the callback fires only when a device was actually
        /// removed.
        /// </summary>
        private void RemoveDevice(int id)
        {
            var info = _deviceInfo.Find(j => j.Device.id == id);
            if (info != null)
            {
                Debug.LogWarning(
                    $"DISCONNECT name={info.Device.name} Id={info.Device.id} controller={info.Device}\ndescription={ToStringController(info.Device)}");
                _deviceInfo.Remove(info);

                _updateDevicesCallback?.Invoke();
            }
        }

        /// <summary>
        /// The null-conditional accesses let this format a null controller as empty fields instead
        /// of throwing.
        /// </summary>
        private string ToStringController(Controller controller)
        {
            return "name=" + controller?.name
                           + "\n" + $"id={controller?.id}"
                           + "\n" + "hardwareIdentifier=" + controller?.hardwareIdentifier
                           + "\n" + $"hardwareTypeGuid={controller?.hardwareTypeGuid}"
                           + "\n" + $"deviceInstanceGuid={controller?.deviceInstanceGuid}"
                           + "\n";
        }
    }

    #region RBModule

    /// <summary>
    /// Mouse input through RavingBots MultiInput, reporting ids shifted by 1000000. For example,
    /// raw id 3 becomes 1000003, which differs from any joystick id below 1000000.
    /// </summary>
    public class MouseRavingBotsModule : IMultiDeviceModule
    {
        /// <summary>
        /// Created by InitInputState; the other members dereference it, so they require that call
        /// first.
        /// </summary>
        private RavingBots.MultiInput.InputState _inputState;

        private readonly RavingBots.MultiInput.InputCode[] _inputMouseCodes = new RavingBots.MultiInput.InputCode[4]
        {
            RavingBots.MultiInput.InputCode.MouseButton0,
            RavingBots.MultiInput.InputCode.MouseButton1,
            RavingBots.MultiInput.InputCode.MouseScrollUp,
            RavingBots.MultiInput.InputCode.MouseScrollDown,
        };

        /// <summary>
        /// Devices matching either block set are left out of the list.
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
        /// The GameObject receives the InputState component, and any device change or enumeration
        /// invokes the owner's callback.
        /// </summary>
        public void InitInputState(GameObject go, UnityEngine.Events.UnityAction updateDevices)
        {
            _inputState = go.AddComponent<RavingBots.MultiInput.InputState>();

            _inputState.DeviceStateChanged.AddListener((d, e) => updateDevices?.Invoke());
            _inputState.DevicesEnumerated.AddListener(updateDevices);
        }

        /// <summary>
        /// Lists usable devices that support MouseButton0, minus the blocked ones, each tagged as
        /// Mouse with the shifted id.
        /// </summary>
        public List<ICustomDevice> UpdateDeviceList()
        {
            return _inputState.Devices.ToList().Where(device => device.IsUsable)
                .Where(device =>
                    device.SupportedAxes.Contains(RavingBots.MultiInput.InputCode.MouseButton0))
                .Where(device => !_blockDeviceName.Contains(device.Name))
                .Where(device => !_blockDeviceLocation.Contains(device.Location))
                .Select(d => new CustomDevice
                {
                    Id = d.Id + 1000000,
                    Location = d.Location,
                    Name = d.Name,
                    DeviceType = EDeviceType.Mouse
                })
                .Select(j => (ICustomDevice) j)
                .ToList();
        }

        /// <summary>
        /// Returns null rather than an empty list when no mapped mouse transition happened this
        /// call, so callers must check for null. Otherwise the list holds exactly one event.
        /// </summary>
        public List<DeviceInputEvent> UpdateInput()
        {
            if (!FindInput(out var inputDevice, out var inputCode, out var buttonMode))
            {
                return null;
            }

            if (buttonMode == EButtonMode.None)
            {
                return null;
            }

            var events = new List<DeviceInputEvent>();
            
            events.Add(new DeviceInputEvent()
            {
                CustomInputCode = inputCode,
                DeviceId = inputDevice.Id + 1000000,
                Mode = buttonMode
            });
            
            return events;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Searches only the four codes in _inputMouseCodes and reports the first match. An
        /// unmapped code, or an axis with neither flag set, yields false. Up takes priority over
        /// Down.
        /// </summary>
        private bool FindInput(out RavingBots.MultiInput.IDevice outDevice, out ECustomInputCode outCode,
            out EButtonMode outMode)
        {
            outCode = ECustomInputCode.None;
            outMode = EButtonMode.None;
            if (_inputState.FindFirst(out outDevice, out var outState, PredicateInput,
                _inputMouseCodes))
            {
                outCode = ConvertInputCode(outState.Code);
                if (outCode == ECustomInputCode.None)
                {
                    return false;
                }

                outMode = EButtonMode.None;
                if (outState.IsUp)
                    outMode = EButtonMode.Up;
                else if (outState.IsDown)
                    outMode = EButtonMode.Down;

                return outMode != EButtonMode.None;
            }

            return false;
        }

        private bool PredicateInput(RavingBots.MultiInput.IDevice device, RavingBots.MultiInput.IVirtualAxis axis)
        {
            return axis.Code.IsMouse() && (axis.IsDown || axis.IsUp);
        }

        /// <summary>
        /// Logs every converted code as a warning, so each mouse click or scroll step writes one
        /// log line.
        /// </summary>
        private ECustomInputCode ConvertInputCode(RavingBots.MultiInput.InputCode inputCode)
        {
            Debug.LogWarning(inputCode);
            switch (inputCode)
            {
                case RavingBots.MultiInput.InputCode.MouseButton0:
                    return ECustomInputCode.FirstButton;
                case RavingBots.MultiInput.InputCode.MouseButton1:
                    return ECustomInputCode.SecondButton;
                case RavingBots.MultiInput.InputCode.MouseScrollUp:
                    return ECustomInputCode.ScrollMoveUp;
                case RavingBots.MultiInput.InputCode.MouseScrollDown:
                    return ECustomInputCode.ScrollMoveDown;
            }

            return ECustomInputCode.None;
        }
    }

    #endregion
}

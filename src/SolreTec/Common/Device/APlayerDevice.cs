/*
 * Represents one player slot: the identity and location of its assigned device, its 1-based player
 * index, the order it was freed in, and its keyboard settings. Unity serialization keeps these
 * fields, and the public properties carry them into the YAML device file. At runtime the slot also
 * tracks which buttons are pressed. It turns raw Down and Up edges into per-player events named
 * "OnP{index}DeviceBtn" and merges a held first and second button into a DoubleButton press.
 */
using System;
using System.Collections.Generic;
using log4net;
using SolreTec.Common.Device;
using static ZalmeNo.Settings;
using YamlDotNet.Serialization;
using UnityEngine;

namespace SolreTec.Common.Device
{
    [Serializable]
    public class APlayerDevice
    {
        [UnityEngine.SerializeField] private long id;
        [UnityEngine.SerializeField] private string name;
        [UnityEngine.SerializeField] private string path;
        [UnityEngine.SerializeField] private int playerIndex;
        [UnityEngine.SerializeField] private long disableOrder;
        [UnityEngine.SerializeField] private DeviceKeyboardData deviceKbKeys;

        /// <summary>
        /// Runtime link to the present device. It is not saved, so it stays null after loading
        /// until Refresh fills it.
        /// </summary>
        [YamlIgnore] public ICustomDevice Device;

        [YamlIgnore]
        public bool IsConnected
        {
            // Any id from 0 up counts as connected. ADeviceManager marks a disconnected slot with
            // -1 and KeyboardDeviceManager with -2.
            get { return id > -1; }
        }

        [YamlIgnore] private static ILog _log = LogManager.GetLogger("PLAYERS_INPUT");

        [YamlIgnore] private Dictionary<ECustomInputCode, bool> _btns;

        public long DisableOrder
        {
            get { return disableOrder; }
            set { disableOrder = value; }
        }

        public int PlayerIndex
        {
            get => playerIndex;
            set => playerIndex = value;
        }

        public long DeviceId
        {
            get { return id; }
            set { id = value; }
        }

        public string Location
        {
            get { return path; }
            set { path = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public DeviceKeyboardData DeviceKeyboardData
        {
            get { return deviceKbKeys; }
            set { deviceKbKeys = value; }
        }

        public APlayerDevice()
        {
            id = -1;
            name = "";
            path = "";
            // Prefilled so the chord check in Down and the DoubleButton check in Up can index
            // these keys directly.
            _btns = new Dictionary<ECustomInputCode, bool>
            {
                { ECustomInputCode.FirstButton, false },
                { ECustomInputCode.SecondButton, false },
                { ECustomInputCode.DoubleButton, false },
                { ECustomInputCode.ScrollMoveDown, false },
                { ECustomInputCode.ScrollMoveUp, false }
            };
        }

        /// <summary>
        /// Only a change from released to pressed raises an event, so repeated downs are ignored.
        /// Example: FirstButton down raises FirstButton. SecondButton down while FirstButton is
        /// held clears both, sets DoubleButton and raises only DoubleButton down. Releasing either
        /// button afterwards raises DoubleButton up, because both single flags are already false.
        /// </summary>
        public void Down(ECustomInputCode btn)
        {
            _btns.TryAdd(btn, false);
            if (_btns[btn] == false)
            {
                _btns[btn] = true;
                if (_btns[ECustomInputCode.FirstButton] && _btns[ECustomInputCode.SecondButton])
                {
                    _btns[ECustomInputCode.FirstButton] = false;
                    _btns[ECustomInputCode.SecondButton] = false;
                    _btns[ECustomInputCode.DoubleButton] = true;
                    InvokeKeyDown(ECustomInputCode.DoubleButton);
                    return;
                }

                InvokeKeyDown(btn);
            }
        }

        public void Up(ECustomInputCode btn)
        {
            _btns.TryAdd(btn, false);
            if (_btns[btn] == true)
            {
                _btns[btn] = false;
                InvokeKeyUp(btn);
            }

            // Any release ends an active double press, even the release of a button outside the
            // chord.
            if (_btns[ECustomInputCode.DoubleButton] == true)
            {
                _btns[ECustomInputCode.DoubleButton] = false;
                InvokeKeyUp(ECustomInputCode.DoubleButton);
            }
        }

        public void InvokeKeyDown(ECustomInputCode btn)
        {
            Log(btn, true);
            // Example: PlayerIndex 2 yields the event "OnP2DeviceBtn" with the code and true.
            Model.EventManager.Invoke($"OnP{playerIndex}DeviceBtn", btn, true);
        }

        public void InvokeKeyUp(ECustomInputCode btn)
        {
            Log(btn, false);
            Model.EventManager.Invoke($"OnP{playerIndex}DeviceBtn", btn, false);
        }

        /// <summary>
        /// Changes the stored state without raising events, which sets the baseline for the next
        /// Down or Up edge.
        /// </summary>
        public void HardSetBtnValue(ECustomInputCode btn, bool value)
        {
            _btns.TryAdd(btn, false);
            _btns[btn] = value;
        }

        public override string ToString()
        {
            return $"APlayerDevice: {name} {path} {id} {playerIndex} {disableOrder}";
        }

        private void Log(ECustomInputCode btn, bool down)
        {
            // Codes with numeric values 0 to 2 log at Info and the rest at Debug. A negative value
            // wraps to a large unsigned number and goes to Debug.
            if ((uint) (int) btn <= 2u)
            {
                _log.Info($@"OnDeviceEvent Player:{playerIndex} Btn:{(int) btn} / {down}");
            }
            else
            {
                _log.Debug($@"OnDeviceEvent Player:{playerIndex} Btn:{(int) btn} / {down}");
            }
        }
    }
}

/*
 * Treats the keyboard as eight player devices with two keys each. After Load, LoadDeviceComplete
 * creates default slots when none were read. RefreshKeys then gives every unset or clashing
 * binding a free letter, and the list is published and saved to "keyboard.device". Each frame,
 * UpdateThis turns key presses and releases into button events on the slot that owns the key. The
 * "OnSaveDevices" and "OnChangeDeviceEnable" actions republish and save the list; they are
 * subscribed after Load and removed on destroy.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using ZalmeNo;
using static ZalmeNo.Settings;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class KeyboardDeviceManager : ADeviceManager
    {
        /// <summary>
        /// Letter keys A to Z in enum order, used as the pool for automatic bindings.
        /// </summary>
        private List<KeyCode> _defaultKeys = System.Enum.GetValues(typeof(KeyCode)).Cast<KeyCode>()
            .Where(k => k >= KeyCode.A && k <= KeyCode.Z).ToList();

        public override string DeviceFileName { get; set; } = "keyboard.device";

        protected override void Start()
        {
            base.Start();
            // Subscribed after base.Start, so the slots have already been loaded and given keys.
            GlobalModel.EventManager.AddAction("OnSaveDevices", OnSaveDevices);
            GlobalModel.EventManager.AddAction<int>("OnChangeDeviceEnable", OnChangeDeviceEnable);
        }

        protected override void Update()
        {
            base.Update();
            UpdateThis();
        }

        private void OnDestroy()
        {
            GlobalModel.EventManager.RemoveAction("OnSaveDevices", OnSaveDevices);
            GlobalModel.EventManager.RemoveAction<int>("OnChangeDeviceEnable", OnChangeDeviceEnable);
        }
        
        public void UpdateThis()
        {
            // The "DeviceAvailable" model flag, which counts as true when unset, gates all key
            // handling.
            if (!Model.GetBool("DeviceAvailable", true))
            {
                return;
            }

            playerDevices.ForEach((device) =>
            {
                if (device.DeviceKeyboardData.Keys == null)
                {
                    return;
                }

                // Each slot checks all of its own bindings, so a key shared by two slots would
                // fire for both; RefreshKeys removes such clashes for codes 0 and 1.
                foreach (var key in device.DeviceKeyboardData.Keys)
                {
                    if (Input.GetKeyDown(key.Value))
                    {
                        SendEvents(device, key.Key, true);
                    }

                    if (Input.GetKeyUp(key.Value))
                    {
                        SendEvents(device, key.Key, false);
                    }
                }
            });
        }

        public override void LoadDeviceComplete()
        {
            if (playerDevices.Count == 0)
            {
                // Creates eight slots. Each has DeviceId i so it counts as connected, a color made
                // by casting i, and both keys set to None so that RefreshKeys assigns letters.
                for (int i = 1; i <= 8; i++)
                {
                    playerDevices.Add(new APlayerDevice()
                    {
                        PlayerIndex = i,
                        Name = $"Device-{i}",
                        DeviceId = i,
                        DeviceKeyboardData = new DeviceKeyboardData
                        {
                            ColorType = (EPlayerColor)i,
                            Keys = new Dictionary<ECustomInputCode, KeyCode>()
                            {
                                {ECustomInputCode.FirstButton, KeyCode.None},
                                {ECustomInputCode.SecondButton, KeyCode.None},
                            }
                        }
                    });
                }
            }

            RefreshKeys();
            GlobalModel.Set("PlayersDevices", playerDevices);
        }
        
        private void OnChangeDeviceEnable(int playerIndex)
        {
            var device = playerDevices.FirstOrDefault(d => d.PlayerIndex == playerIndex);
            if(device != null)
            {
                // Toggles the connection: a disconnected slot becomes id 1 and a connected one
                // becomes -2. The list is saved even when no slot has that index.
                device.DeviceId = device.DeviceId < 0 ? 1 : -2;
            }

            OnSaveDevices();
        }

        private void OnSaveDevices()
        {
            GlobalModel.SilentSet("PlayersDevices", playerDevices);
            GlobalModel.Refresh("PlayersDevices");
            
            Save();
        }

        /// <summary>
        /// Example for eight fresh slots: slot 0 gets A and B, slot 1 gets C and D, and so on up to
        /// O and P for slot 7. When two slots share a letter, the slot checked first finds the
        /// clash and moves to the first free letter, and the later slot keeps the letter.
        /// </summary>
        private void RefreshKeys()
        {
            for (int i = 0; i < playerDevices.Count; i++)
            {
                var keys = playerDevices[i].DeviceKeyboardData;
                keys.Keys ??= new Dictionary<ECustomInputCode, KeyCode>();

                for (int j = 0; j < 2; j++)
                {
                    // Only input codes 0 and 1 get bindings, the same two codes that
                    // CheckSingleBtn compares.
                    var btn = (ECustomInputCode) (j == 0 ? 0 : 1);
                    playerDevices[i].DeviceKeyboardData.Keys.TryAdd(btn, KeyCode.None);
                    if (playerDevices[i].DeviceKeyboardData.Keys[btn] == KeyCode.None ||
                        CheckSingleBtn(playerDevices[i].DeviceKeyboardData.Keys[btn], i, j))
                    {
                        KeyCode newKeyCode = KeyCode.None;
                        int keyIndex = 0;
                        // Takes the first letter in the pool that no other binding uses.
                        do
                        {
                            newKeyCode = _defaultKeys[keyIndex];
                            keyIndex++;
                        } while (CheckSingleBtn(newKeyCode, i, j));

                        playerDevices[i].DeviceKeyboardData.Keys[btn] = newKeyCode;
                    }
                }
            }
            
            OnSaveDevices();
        }

        /// <summary>
        /// Returns true when any binding other than the one at (player, key) already uses btn.
        /// Slots without a map or without that entry are skipped.
        /// </summary>
        private bool CheckSingleBtn(KeyCode btn, int player, int key)
        {
            for (int i = 0; i < playerDevices.Count; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    var btnCode = (ECustomInputCode) (j == 0 ? 0 : 1);
                    if (playerDevices[i].DeviceKeyboardData.Keys == null ||
                        !playerDevices[i].DeviceKeyboardData.Keys.ContainsKey(btnCode)) 
                        continue;
                    if (i == player && key == j) continue;

                    if (playerDevices[i].DeviceKeyboardData.Keys[btnCode] == btn)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void SendEvents(APlayerDevice device, ECustomInputCode btn, bool down)
        {
            // Goes through the virtual OnDeviceEvent, so an override also applies to keyboard
            // input.
            OnDeviceEvent(device, btn, down);
        }
    }
}

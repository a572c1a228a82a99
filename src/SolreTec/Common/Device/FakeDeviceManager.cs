/*
 * Simulates up to eight devices for testing, driven by keyboard and mouse. Shift plus a digit key
 * plugs or unplugs a simulated device. UpdateFakeDevices, handed to OnRefresh in Awake, passes the
 * plugged devices to Refresh. A plain digit selects which player slot receives input, and mouse
 * buttons and the wheel become button events on that slot. Slots persist in their own
 * "fake.device" file.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using static ZalmeNo.Settings;
using ZalmeNo.Utils;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class FakeDeviceManager : ADeviceManager
    {
        /// <summary>
        /// Indexes playerDevices, not the simulated device list, so digit 3 selects the slot at
        /// position 2, which is player 3.
        /// </summary>
        private int _playerIndex = 0; //Device by Index

        public override string DeviceFileName { get; set; } = "fake.device";

        private class FakeDevice : CustomDevice
        {
            public bool Enable { get; set; }
            /// <summary>
            /// Derived from Id and Name, so it stays the same for each device. Id 3 gives "Location
            /// 3.Device-3", the value Refresh matches slots by.
            /// </summary>
            public override string Location => $"Location {Id}.{Name}";

        }
        
        /// <summary>
        /// Ids 1 to 8, all starting unplugged because Enable defaults to false.
        /// </summary>
        private List<FakeDevice> _fakeDevices = Enumerable.Range(1, 8).Select(i => new FakeDevice { Id = i, Name = $"Device-{i}" }).ToList();

        private void Awake()
        {
            OnRefresh(UpdateFakeDevices, 1.0f, 0.0f);
        }

        protected override void Update()
        {
            base.Update();
            OnUpdate();
        }

        private APlayerDevice GetDevice()
        {
            // Returns null when there are no slots or the selection points past the end, for
            // example digit 5 with only three slots.
            if (playerDevices.Count == 0 || _playerIndex == -1 || _playerIndex >= playerDevices.Count)
            {
                return null;
            }

            return playerDevices[_playerIndex];
        }
        
        public void UpdateFakeDevices()
        {
            var myList = _fakeDevices.Where(i => i.Enable).Select(i => (ICustomDevice)i).ToList();
            Refresh(myList);
        }

        public void OnUpdate()
        {
            if (!Model.GetBool("DeviceAvailable", true))
            {
                return;
            }

            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                for (int i = 1; i <= 8; i++)
                {
                    if (Input.GetKeyDown(i.ToString()))
                    {
                        _fakeDevices[i - 1].Enable = !_fakeDevices[i - 1].Enable;
                        _log.Debug($"Set active device {i - 1} ({_fakeDevices[i - 1].Name}) Enable:{_fakeDevices[i - 1].Enable}");
                    }
                }
            }
            else
            {
                for (int i = 1; i <= 8; i++)
                {
                    if (Input.GetKeyDown(i.ToString()))
                    {
                        _log.Debug($"SELECT Device {i - 1} ({_fakeDevices[i - 1].Name})");
                        _playerIndex = i - 1;
                    }
                }
            }

            var device = GetDevice();

            // A slot whose device was unplugged keeps its position but has DeviceId -1, so it gets
            // no input.
            if (device == null || !device.IsConnected)
            {
                return;
            }


            if (Input.GetMouseButtonDown(0))
            {
                OnDeviceEvent(device, ECustomInputCode.FirstButton , true);
            }

            if (Input.GetMouseButtonUp(0))
            {
                OnDeviceEvent(device, ECustomInputCode.FirstButton , false);
            }

            if (Input.GetMouseButtonDown(1))
            {
                OnDeviceEvent(device, ECustomInputCode.SecondButton , true);
            }

            if (Input.GetMouseButtonUp(1))
            {
                OnDeviceEvent(device, ECustomInputCode.SecondButton , false);
            }
            
            if (Input.GetAxisRaw("Mouse ScrollWheel") > 0.01f)
            {
                // A wheel step sends press and release in the same frame, giving one click per
                // frame once the axis passes the 0.01 threshold.
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveUp , true);
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveUp , false);
            }

            if (Input.GetAxisRaw("Mouse ScrollWheel") < -0.01f)
            {
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveDown , true);
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveDown , false);
            }
        }
    }
}

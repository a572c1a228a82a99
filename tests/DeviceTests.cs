/*
 * Boots DevicePlatformSelector with --test_devices, adds seat 1 and picks it with the keyboard,
 * then checks which OnP1DeviceBtn events a left click produces. Boot builds all host state for
 * each test, and Dispose deletes its temp data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolreTec.Common.Device;
using UnityEngine;
using Xunit;
using ZalmeNo;
using ZalmeNo.Model;

namespace Tests
{
    // The device path as the start joins it: --test_devices makes DevicePlatformSelector add FakeDeviceManager.
    [Collection("Unity")]
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// Every (button, pressed) pair raised for seat 1, in arrival order.
        /// </summary>
        private readonly List<(ECustomInputCode, bool)> _seat1 = new List<(ECustomInputCode, bool)>();
        private readonly string _data = Path.Combine(Path.GetTempPath(), "devtests-" + Guid.NewGuid().ToString("N"));

        private void Boot()
        {
            Host.Reset();
            Host.DataFolder = _data;
            Host.CommandLine = new[] { "x", "--test_devices" };
            Settings.Model = new SimpleModel();
            // Clears the selector's static flag so that it sets the devices up again in this test.
            DevicePlatformSelector.alreadyInit = false;
            new GameObject("Devices").AddComponent<DevicePlatformSelector>();
            Settings.Model.EventManager.AddAction<ECustomInputCode, bool>("OnP1DeviceBtn", (k, down) => _seat1.Add((k, down)));
            Frames(2);

            // Shift+1 adds seat 1.
            Host.SetKey(KeyCode.LeftShift, true);
            Host.SetKey(KeyCode.Alpha1, true);
            Frames(1);
            Host.SetKey(KeyCode.Alpha1, false);
            Host.SetKey(KeyCode.LeftShift, false);
            Frames(12); // the fake device list is refreshed every second

            // Twelve 0.1 s frames make 1.2 s, so seat 1 is listed before the plain 1 picks it.
            Host.SetKey(KeyCode.Alpha1, true);
            Frames(1);
            Host.SetKey(KeyCode.Alpha1, false);
            Frames(1);
        }

        public void Dispose()
        {
            Host.Reset();
            if (Directory.Exists(_data))
            {
                Directory.Delete(_data, true);
            }
        }

        private static void Frames(int n)
        {
            for (var i = 0; i < n; i++)
            {
                Host.Frame(0.1f);
            }
        }

        /// <summary>
        /// Holds the button down for one frame and releases it on the next, which yields one press
        /// and one release event.
        /// </summary>
        private void Click()
        {
            Host.SetMouseButton(0, true);
            Frames(1);
            Host.SetMouseButton(0, false);
            Frames(1);
        }

        [Fact]
        public void ShiftOneThenOneAndLeftClickPressesSeatOneFirstButton()
        {
            Boot();
            Click();
            Assert.Equal(new[] { (ECustomInputCode.FirstButton, true), (ECustomInputCode.FirstButton, false) }, _seat1);
        }

        [Fact]
        public void ClickIsDroppedWhileDevicesAreUnavailable()
        {
            Boot();
            // With DeviceAvailable false, the click must raise nothing for the seat.
            Settings.Model.Set("DeviceAvailable", false);
            Click();
            Assert.Empty(_seat1);
        }
    }
}

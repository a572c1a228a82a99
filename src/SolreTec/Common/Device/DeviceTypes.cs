/*
 * Shared input vocabulary: button codes and press modes, manager and device kinds, and seat
 * colours. ICustomDevice describes one physical device and the APlayerDevice it is bound to.
 * IMultiDeviceModule is the contract MultiDeviceManager drives: it initializes each module once,
 * polls its device list and input events, and disposes it. IPlayerDeviceSubscriber receives a
 * seat's device whenever it changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.Common.Device
{
    // FirstButton/SecondButton are cast from 0/1 (KeyboardDeviceManager) and DebugBtns sends button indices,
    // so the three player buttons come first; None stays outside the 0..2 range APlayerDevice logs at Info.
    public enum ECustomInputCode
    {
        None = -1,
        FirstButton = 0,
        SecondButton = 1,
        DoubleButton = 2,
        ScrollMoveDown = 3,
        ScrollMoveUp = 4,
        Select = 5,
        GREEN_SELECTOR1_LEFT = 6,
        GREEN_SELECTOR1_RIGHT = 7,
    }

    public enum EButtonMode
    {
        None,
        Down,
        Up,
    }

    /// <summary>
    /// Kinds of input manager; Multi and RewiredJs name the two managers in MultiDeviceManager.cs.
    /// </summary>
    public enum EInputManagerType
    {
        Mouse,
        Keyboard,
        Multi,
        RewiredJs,
        Fake,
    }

    public enum EDeviceType
    {
        Undefined,
        Joystick,
        Mouse,
    }

    /// <summary>
    /// None is 0, so an unset colour reads as None; the real colours run from 1 to 8.
    /// </summary>
    public enum EPlayerColor
    {
        None = 0,
        White = 1,
        Yellow = 2,
        Red = 3,
        Blue = 4,
        Violet = 5,
        Green = 6,
        Orange = 7,
        Cyan = 8,
    }

    public interface ICustomDevice
    {
        long Id { get; }
        string Name { get; }
        string Location { get; }
        /// <summary>
        /// This is settable, so a device can be bound to a seat or rebound later.
        /// </summary>
        APlayerDevice PlayerDevice { get; set; }
    }

    public interface IMultiDeviceModule : IDisposable
    {
        /// <summary>
        /// MultiDeviceManager calls this once in Awake and passes its own UpdateDeviceList as
        /// updateDevices. A module can call it back to ask for a device refresh.
        /// </summary>
        void InitInputState(GameObject go, UnityEngine.Events.UnityAction updateDevices);
        List<ICustomDevice> UpdateDeviceList();
        /// <summary>
        /// This may return null; MultiDeviceManager treats null as no events.
        /// </summary>
        List<DeviceInputEvent> UpdateInput();
    }

    public interface IPlayerDeviceSubscriber
    {
        void PlayerDeviceUpdate(APlayerDevice device);
    }
}

// Stand-in for Rewired (Rewired input), not the library itself: no joystick is ever connected.
using System;
using System.Collections.Generic;

namespace Rewired
{
    public class Controller
    {
        /// <summary>
        /// No element here gets a name or a value: name stays null, button values false and axis
        /// values 0, where Rewired reports the hardware's state.
        /// </summary>
        public class Element
        {
            public string name { get; }
        }

        public class Button : Element
        {
            public bool value { get; }
        }

        public class Axis : Element
        {
            public float value { get; }
        }

        public int id { get; }
        public string name { get; }
        public bool enabled { get; set; } = true;
        public string hardwareIdentifier { get; }
        public Guid hardwareTypeGuid { get; }
        public Guid deviceInstanceGuid { get; }
        public IList<Button> Buttons { get; } = new List<Button>();
    }

    public abstract class ControllerWithAxes : Controller
    {
        public IList<Axis> Axes { get; } = new List<Axis>();
    }

    public abstract class ControllerWithMap : ControllerWithAxes
    {
    }

    public sealed class Joystick : ControllerWithMap
    {
    }

    public sealed class Mouse : ControllerWithMap
    {
    }

    public class ControllerStatusChangedEventArgs : EventArgs
    {
        public Controller controller { get; }
        public int controllerId { get; }
        public string name { get; }
    }

    public class InputManager : UnityEngine.MonoBehaviour
    {
    }

    public static class ReInput
    {
        public static event Action<ControllerStatusChangedEventArgs> ControllerConnectedEvent;
        public static event Action<ControllerStatusChangedEventArgs> ControllerDisconnectedEvent;
        public static event Action<ControllerStatusChangedEventArgs> ControllerPreDisconnectEvent;

        public static ControllerHelper controllers { get; } = new ControllerHelper();

        public sealed class ControllerHelper
        {
            public IList<Joystick> Joysticks { get; } = Array.Empty<Joystick>();
            public Mouse Mouse { get; } = new Mouse();
        }
    }
}

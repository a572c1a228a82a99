/*
 * In test mode, makes each button in btns send press and release events. An EventTrigger gets
 * pointer-down and pointer-up entries that raise the device-button event for player Index, using
 * the button's array position as its input code. Outside test mode nothing is attached.
 */
using JetBrains.Annotations;
using SolreTec.Common.Device;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo;
using ZalmeNo.Base;
using static ZalmeNo.Settings;
using ZalmeNo.Utils;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RocketGame.Tests
{
    public class DebugBtns : MonoBehaviourExt, IIndexed
    {
        public Button[] btns;
        
        [UsedImplicitly]
        public int index = 0;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        
        [OnStart]
        public void StartThis()
        {
            if (!Cfg.TestMode)
                return;
            
            for (var i = 0; i <btns.Length; i++)
            {
                AddButtonEvent(btns[i], i);
            }
        }
        
        private void AddButtonEvent(Button target, int btn)
        {
            var targetDown = new EventTrigger.Entry {eventID = EventTriggerType.PointerDown};
            var targetUp = new EventTrigger.Entry {eventID = EventTriggerType.PointerUp};
            
            var events = target.gameObject.AddComponent<EventTrigger>();

            // Local functions capture btn, so each trigger reports its own button.
            void CallbackDown(BaseEventData _) => SendClickEvent(btn, true);
            void CallbackUp(BaseEventData _) => SendClickEvent(btn, false);
            
            events.triggers.Add(targetDown);
            events.triggers.Add(targetUp);
            targetDown.callback.AddListener(CallbackDown);
            targetUp.callback.AddListener(CallbackUp);
        }

        private void SendClickEvent(int btn, bool down)
        {
            Log.Debug($"DEBUG click {btn}, {down}");
            // Example: Index 2 and button 3 raise "OnP2DeviceBtn" with input code 3 and the down
            // flag.
            EventManager.Invoke($"OnP{Index}DeviceBtn", (ECustomInputCode)btn, down);
        }
    }
}

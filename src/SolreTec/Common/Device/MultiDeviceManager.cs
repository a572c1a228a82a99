/*
 * Merges input from several device modules into the seat handling of ADeviceManager. Modules are
 * created and initialized in Awake. Device-list refreshes are ignored until InitOk runs 0.1 s
 * after Start; after that, the list is rebuilt every 2 s, on the "OnUpdateDevicesList" event, or
 * when a module calls back. Each frame, the events from all modules are forwarded to the seat that
 * owns the device. OnDestroy unregisters the event and disposes the modules.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolreTec.Common.Device
{
    // Joins the Rewired joystick module and the RavingBots mouse module into one seat list.
    public class MultiDeviceManager : ADeviceManager
    {
        private List<IMultiDeviceModule> _modules;
        private bool _initOk;

        /// <summary>
        /// Subclasses override this to pick the modules; RewiredJsDeviceManager keeps only the
        /// joystick one.
        /// </summary>
        protected virtual List<IMultiDeviceModule> CreateModules()
        {
            return new List<IMultiDeviceModule> { new JoystickRewiredModule(), new MouseRavingBotsModule() };
        }

        protected void Awake()
        {
            _modules = CreateModules();
            _modules.ForEach(m => m.InitInputState(gameObject, UpdateDeviceList));
        }

        protected override void Start()
        {
            base.Start();
            Model.EventManager.AddAction("OnUpdateDevicesList", UpdateDeviceList);
            // The first refresh runs after 0.2 s and then every 2 s, so it falls after InitOk at
            // 0.1 s.
            OnRefresh(UpdateDeviceList, 2f, 0.2f);
            OnDelay(InitOk, 0.1f);
        }

        private void InitOk()
        {
            _initOk = true;
            // This first list rebuild is the earliest one that takes effect, because
            // UpdateDeviceList returns early before this point.
            UpdateDeviceList();
        }

        protected override void Update()
        {
            base.Update();
            // Input is also dropped while the "DeviceAvailable" setting is false; the setting is
            // true when unset.
            if (!_initOk || !ZalmeNo.Settings.Model.GetBool("DeviceAvailable", true))
            {
                return;
            }

            foreach (var e in _modules.SelectMany(m => m.UpdateInput() ?? new List<DeviceInputEvent>()))
            {
                var player = FindPlayer(e.DeviceId);
                // Events from devices that no seat owns, and events with no press mode, are
                // skipped.
                if (player == null || e.Mode == EButtonMode.None)
                {
                    continue;
                }

                var down = e.Mode == EButtonMode.Down;
                OnDeviceEvent(player, e.CustomInputCode, down);
                // A scroll step only arrives as Down, so a matching release is sent at once. For
                // example, one ScrollMoveUp Down event gives a press and then a release on the
                // same frame.
                if (down && (e.CustomInputCode == ECustomInputCode.ScrollMoveUp || e.CustomInputCode == ECustomInputCode.ScrollMoveDown))
                {
                    OnDeviceEvent(player, e.CustomInputCode, false);
                }
            }
        }

        protected void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnUpdateDevicesList", UpdateDeviceList);
            _modules.ForEach(m => m.Dispose());
        }

        private void UpdateDeviceList()
        {
            if (!_initOk)
            {
                return;
            }

            // All modules' devices go to Refresh as one list, in module order.
            Refresh(_modules.SelectMany(m => m.UpdateDeviceList()).ToList());
        }
    }

    // Joysticks only, through Rewired.
    public class RewiredJsDeviceManager : MultiDeviceManager
    {
        protected override List<IMultiDeviceModule> CreateModules()
        {
            return new List<IMultiDeviceModule> { new JoystickRewiredModule() };
        }
    }
}

/*
 * Drives one player's seat. When a device arrives with a new index, it rebuilds the player FSM and
 * registers it in the model list that AMainState forwards events to. It then pushes the index to
 * every IIndexed child and rebinds device button events to the new index. The FSM is updated every
 * frame and receives device buttons as OnDeviceEvent, which AStatePlayerBase handles for long
 * presses.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Path;
using UnityEngine;

namespace SolreTec.SingleGameCommon.Players
{
    public abstract class PlayerMain : MonoBehaviourExtBind
    {
        [SerializeField] private PlayerDisconnectMessage _disconnectMessage;

        private FSM _fsm;
        private List<IPlayerDeviceSubscriber> _playerDeviceSubscribers;

        public int Index => _indexCurrent;
        public PlayerDisconnectMessage DisconnectMessage => _disconnectMessage;
        public FSM Fsm => _fsm;

        /// <summary>
        /// Starts at -1, so Bind and Unbind do nothing until the first device update.
        /// </summary>
        private int _indexCurrent = -1;
        
        [OnAwake]
        protected void AwakeThis()
        {
            _playerDeviceSubscribers = GetComponentsInChildren<IPlayerDeviceSubscriber>(true).ToList();
            // GetComponentsInChildren already includes this object's own components, so Except
            // keeps them from being added twice.
            _playerDeviceSubscribers.AddRange(GetComponents<IPlayerDeviceSubscriber>().Except(_playerDeviceSubscribers));

            DisconnectMessage.SetDisconnect(false);
        }

        [OnUpdate]
        protected void UpdateFsm() => _fsm?.Update(Time.deltaTime);

        [OnDestroy]
        protected void DestroyThis() => Unbind();

        public virtual void UpdateDeviceData(int index, APlayerDevice device)
        {
            if (index != Index)
            {
                // Unbind runs before the index changes, so it removes the handler registered under
                // the old index.
                Unbind();
                InitFsm(index);
                _indexCurrent = index;
                SetIndexToComponents();
                _playerDeviceSubscribers?.ForEach(t => { t.PlayerDeviceUpdate(device); });
                Bind();
            }

            // Runs on every update, including those with an unchanged index, so the disconnect
            // message follows the device's connection state.
            DisconnectMessage.SetDisconnect(!device.IsConnected);
        }
        
        public virtual void SetBorderSettings(int all, int current) { }

        protected virtual void InitFsm(int playerIndex)
        {
            var fsms = Model.GetList("playerfsms", new List<FSM>());
            // The previous FSM is removed from the shared list before the new one is added, so
            // each PlayerMain keeps one entry there.
            fsms.Remove(_fsm);

            _fsm = null;
            _fsm = CreatePlayerFsm(playerIndex);
            _fsm.Name = $"Player{playerIndex}";
            
            fsms.Add(_fsm);
            
            Model.Set($"player_{playerIndex}_fsm", _fsm);
            Model.SilentSet("playerfsms", fsms);
            Model.Refresh("playerfsms");

            // The FSM is not started here; StartFsm, which enters Init, runs through Path.
            Path = CPath.Create().Action(StartFsm);
        }

        protected abstract FSM CreatePlayerFsm(int playerIndex);
        
        protected virtual void StartFsm() => _fsm.Start("Init");
        
        protected virtual void Unbind()
        {
            if (Index < 0)
                return;
            
            Model.EventManager.RemoveAction<ECustomInputCode, bool>($"OnP{Index}DeviceBtn", OnDeviceEvent);
        }

        protected virtual void Bind()
        {
            if (Index < 0)
                return;
            
            _disconnectMessage.Init(Index);
            Model.EventManager.AddAction<ECustomInputCode, bool>($"OnP{Index}DeviceBtn", OnDeviceEvent);
        }

        protected virtual void SetIndexToComponents()
        {
            // Includes components on this object itself; an AIndexedBinder given index 0 is not
            // bound.
            var indexed = GetComponentsInChildren(typeof(IIndexed));
            foreach (IIndexed idx in indexed)
            {
                idx.Index = Index;
            }
        }

        private void OnDeviceEvent(ECustomInputCode key, bool value) => _fsm.Invoke("OnDeviceEvent", key, value);
    }
}

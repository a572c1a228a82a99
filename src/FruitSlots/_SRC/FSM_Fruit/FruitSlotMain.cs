/*
 * Unity entry point for the shared table. On awake it builds a game model with MaxPlayerCount 5
 * and a state machine holding the fruit round states plus the common service states. On start it
 * launches that machine at Init and forwards every OnGameEvent to each FSM listed under
 * playerfsms, and each frame it ticks the machine. It also keeps a short list of recently
 * activated state ids and signals the machine when that list changes.
 */
using System.Collections.Generic;
using SolreTec;
using SolreTec.Common.GameComponents;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using UnityEngine;

namespace FruitSlots._SRC.FSM_Fruit
{
    public class FruitSlotMain : MonoBehaviourExtBind
    {
        [OnAwake]
        private void Init()
        {
            Dictionary<string, object> singleGameModel = new Dictionary<string, object>()
            {
                { "MaxPlayerCount", 5 },
            };
            
            // Settings.Model and Settings.Fsm are assigned before anything is stored or added,
            // because CreateFsm and the later callbacks reach them through Settings.
            Settings.Model = new GameModel(singleGameModel);
            Settings.Fsm = new FSM();
            Model.Set("StateActivatedList", _activatedStates);
            CreateFsm(Settings.Fsm);
        }
        
        protected virtual void CreateFsm(FSM  fsm)
        {
            fsm.Add(new SInitFruit());
            fsm.Add(new SReadyFruit());           
            fsm.Add(new SWaitRoundFruit());
            fsm.Add(new SPlayStartFruit());
            fsm.Add(new SPlayStopFruit());
            fsm.Add(new SWinFruit());
            CommonUtils.AddServiceStates(Settings.Fsm);
        }

        [OnStart]
        private void StartFsm()
        {
            Settings.Fsm.Start("Init");
            Cursor.visible = false;
            Settings.Model.EventManager.AddAction<PGameEvent>("OnGameEvent", SendFruitSlotEvent);
        }

        private void SendFruitSlotEvent(PGameEvent slotEvent)
        {
            Model.Get<List<FSM>>("playerfsms", new ()).ForEach(fsm =>
            {
                fsm.Invoke("OnGameEvent", slotEvent);
            });
        }
        
        [OnDestroy]
        private void DestroyThis()
        {
            // Removes the same handler that StartFsm added, so a destroyed component stops
            // receiving game events.
            Settings.Model.EventManager.RemoveAction<PGameEvent>("OnGameEvent", SendFruitSlotEvent);
        }

        [OnUpdate]
        private void UpdateFsm()
        {
            Settings.Fsm?.Update(Time.deltaTime);
        }

        [Bind]
        private void OnStateActivated(ulong stateId)
        {
            if (_activatedStates.Contains(stateId) == false)
            {
                // Trimming when the count is above three, before adding, caps the list at four
                // distinct ids: a fifth new id drops the oldest, leaving four.
                if (_activatedStates.Count > 3)
                {
                    _activatedStates.RemoveAt(0);
                }
                _activatedStates.Add(stateId);
                Model.Refresh("StateActivatedList");
                Settings.Fsm.Invoke("OnStateActivatedListChanged");
            }
        }

        private List<ulong> _activatedStates = new();
    }
}

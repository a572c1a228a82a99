/*
 * Betting phase for the table. It flags the field idle after ten seconds in this state, leaves for
 * WaitRound as soon as any player has a confirmed bet, and otherwise follows a pending reload
 * state name.
 */
using System;
using FruitSlots._SRC.Data;
using FruitSlots.InternalFruit;
using SolreTec;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Tools;

namespace FruitSlots._SRC.FSM_Fruit
{
    [State("Ready", false)]
    public class SReadyFruit : ASGameBaseFruit
    {
        public override EFruitGameStatus GameStatus => EFruitGameStatus.Bet;
        
        private DateTime _timeReadyStart;

        [Enter]
        public void EnterThis()
        {
            _timeReadyStart = DateTime.Now;
            CheckIdleActive();
        }
        
        /// <summary>
        /// Also reruns when the activated-state list changes, so the idle flag is refreshed without
        /// waiting for the next half-second tick.
        /// </summary>
        [Bind("OnStateActivatedListChanged")]
        [Loop(0.5f)]
        private void CheckIdleActive()
        {
            Model.Set("FieldIdleActive", DateTime.Now.Subtract(_timeReadyStart).TotalSeconds > 10);
        }
                
        [Loop(0.5f)]
        private void CheckUpdate()
        {
            if (GetPlayerBets().Count > 0)
            {
                Parent.Change("WaitRound");
                return;
            }
            
            string stateName = CommonUtils.GetReloadStateName();
            if(string.IsNullOrEmpty(stateName) == false)
            {
                Parent.Change(stateName);
            }
        }

        [Exit]
        private void ExitThis()
        {
            // Both flags are cleared on leaving, so FieldIdleActive is not left true after this
            // state.
            Model.Set("LastStateActivated", false);
            Model.Set("FieldIdleActive", false);
        }
    }
}

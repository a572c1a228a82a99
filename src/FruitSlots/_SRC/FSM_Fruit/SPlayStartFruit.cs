/*
 * Spin phase of a round. On entry it starts the reels and sends the affordable confirmed bets; the
 * reply becomes the winning state, and each winner's balance offset is set. Once a reply is held
 * and two seconds have passed, it stores that state as State and moves to PlayStop. A failed
 * request is retried after half a second through a path that UpdatePath ticks.
 */
using System;
using System.Linq;
using FruitSlots._SRC.Data;
using FruitSlots.InternalFruit;
using Google.Protobuf.Collections;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Path;
using ZalmeNo.Model;
using UniRx;

namespace FruitSlots._SRC.FSM_Fruit
{
    [State("PlayStart", false)]
    public class SPlayStartFruit : ASGameBaseFruit
    {
        private PInstantFruitSlotState _winState = null;
        private DateTime _timePlayStart;
        private CPath _path;
        public override EFruitGameStatus GameStatus => EFruitGameStatus.PlayStart;
        
        [Enter]
        public void EnterThis()
        {
            _winState = null;
            _timePlayStart = DateTime.Now;   
            
            Model.EventManager.Invoke("OnReelsStart");      
            
            SendPlayerBets();
        }
               
        [Loop(0.1f)]
        private void UpdatePath()
        {
            _path?.Update(0.1f);
        }

        [Loop(0.1f)]
        private void CheckComplete()
        {
            // Both conditions are needed: the reels run for at least 2000 ms even when the server
            // answers sooner.
            if(_winState != null && DateTime.Now.Subtract(_timePlayStart).TotalMilliseconds > 2000)
            {
                State = _winState;
                Parent.Change("PlayStop");
            }
        }

        private void SendPlayerBets()
        {
            PInstantFruitSlotGameRequest request = new PInstantFruitSlotGameRequest();
            ulong prevState = Model.Get<PInstantFruitSlotStates>("States")!.CurrentState.Id;
            // A bet is kept only if its summed BetCount fits within the balance divided by
            // BetCost. With BalanceReal 450 and BetCost 100, up to 4 counts pass and a bet of 5 is
            // dropped.
            request.PlaceBet.AddRange(GetPlayerBets().Where(b => b.Places.Sum(p => p.BetCount) <= (Model.GetLong($"P{b.PlaceId}BalanceReal", 0) / Model.GetInt("BetCost", 1))));
            foreach (PInstantFruitSlotBet bet in request.PlaceBet)
            {
                Model.Set($"P{bet.PlaceId}UpdateBalanceLock", true);
                bet.StateId = prevState;
            }
            FruitGameClient.Instance
                .Request(request)
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    _winState = res.InstantFruitSlot.States.PrevState;           
                    foreach (PInstantFruitSlotBet bet in _winState.Bets)
                    {
                        // A place's balance updates stay locked from sending until this reply. The
                        // win is then applied as a negative offset, and a hard refresh is fired.
                        Model.Set($"P{bet.PlaceId}BalanceOffset", -(long)bet.TotalWin);
                        Model.Set($"P{bet.PlaceId}UpdateBalanceLock", false);
                        Model.EventManager.Invoke($"OnP{bet.PlaceId}UpdateBalanceHard");
                    }
                }, err =>
                {
                    _path = CPath.Create().Wait(0.5f).Action(SendPlayerBets);
                    Log.Error(err);
                });
        }
    }
}

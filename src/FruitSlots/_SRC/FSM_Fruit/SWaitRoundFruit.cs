/*
 * Runs the betting countdown state: on entry it publishes a three-second timer and plays a
 * countdown sound, and on each Loop tick it counts down by one. If no bets remain, the state goes
 * back to Ready; otherwise it moves to PlayStart when the timer reaches zero. CheckRoundTime can
 * cap the remaining time, once per round, when every active player has placed a bet.
 */
using System.Collections.Generic;
using System.Linq;
using FruitSlots._SRC.Data;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using EFruitGameStatus = FruitSlots._SRC.Data.EFruitGameStatus;

namespace FruitSlots._SRC.FSM_Fruit
{
    [State("WaitRound")]
    public class SWaitRoundFruit : ASGameBaseFruit
    {
        public override EFruitGameStatus GameStatus { get { return EFruitGameStatus.Bet; } }

        private const int TimeRoundLong = 3;
        private const int TimeRoundShort = 3;

        private int _timeSec;
        private bool _isShortRound;

        [Enter]
        void EnterThis()
        {
            _timeSec = TimeRoundLong;
            _isShortRound = false;
            
            Model.Set("RoundTimerTime", _timeSec);
            Model.EventManager.Invoke("OnSoundManagerPlay", "countdown");
        }

        [Loop(1.0f, 1.0f)]
        void OnTimer()
        {
            _timeSec--;
            // Bets are checked again on every tick, so withdrawing all of them during the
            // countdown cancels the round and clears the shown timer.
            if (GetPlayerBets().Count == 0)
            {
                Parent.Change("Ready");
                Model.Set("RoundTimerTime", 0);
            }
            else
            {
                Model.Set("RoundTimerTime", _timeSec);
                if (_timeSec <= 0)
                {
                    Model.EventManager.Invoke("OnSoundManagerPlay", "countdown_final");
                    Parent.Change("PlayStart");
                }
                else
                {
                    Model.EventManager.Invoke("OnSoundManagerPlay", "countdown");
                }
            }
        }

        public void CheckRoundTime(List<PInstantFruitSlotBet> playerBets)
        {
            if (_isShortRound) return;

            // Checks places 1 to MaxPlayers whose P{index}PlayerActiveStatus flag is true; All
            // returns true when no place is active, so that case also marks the round short.
            bool isAllPlayersBet = Enumerable.Range(1, MaxPlayers)
                .Where(index => Model.GetBool($"P{index}PlayerActiveStatus", false))
                .All(index => playerBets.FirstOrDefault(b => b.PlaceId == index) != null);
            
            if (isAllPlayersBet)
            {
                _isShortRound = true;
                if (_timeSec > TimeRoundShort)
                {
                    _timeSec = TimeRoundShort;
                }
            }
        }
    }
}

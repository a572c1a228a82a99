/*
 * Take state after a confirmed cash-out: marks the player as winning, records when the state was
 * entered, and on exit may report a stats event keyed to the round value. A Bet round sends the
 * player to Ready.
 */
using System;
using SolreTec.Common.GameComponents.Stats;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using static ZalmeNo.Settings;
using RocketGame.FsmPlayer;

namespace RocketGame.FsmPlayer
{
    [State("Take")]
    public class STakeWin : AStatePlayerBaseRocket
    {
        public STakeWin(int playerIndex) : base(playerIndex) { }

        /// <summary>
        /// Reset on each entry and compared on exit to measure the time spent here.
        /// </summary>
        private DateTime _timeTake = DateTime.Now;
        [Enter]
        public void Enter()
        {
            Status = EPilotPlayerStateType.Win;
            _timeTake = DateTime.Now;
        }

        [Exit]
        public void ExitThis()
        {
            // An event is reported only when the exit comes less than 2 seconds after entry and
            // the round value is at least 200.
            if ((DateTime.Now - _timeTake).TotalSeconds < 2 && State.Value >=200)
            {
                Settings.GlobalModel.EventManager.Invoke("OnStatsEvent",PlayerIndex, GetEventTypeFromKf(State.Value));
            }
        }
        private StatsEventType GetEventTypeFromKf(ulong value)
        {
            // Thresholds are checked from the highest down and the first match wins: a value of
            // 750 fails every check from 100000 to 1000 and returns the x5 event, while values
            // from 200 to 499 reach the x2 default.
            if (value >=100000)
                return StatsEventType.rocket_take_timeout_x1000;
            if (value >=50000)
                return StatsEventType.rocket_take_timeout_x500;
            if (value >=10000)
                return StatsEventType.rocket_take_timeout_x100;
            if (value >=5000)
                return StatsEventType.rocket_take_timeout_x50;
            if (value >=1000)
                return StatsEventType.rocket_take_timeout_x10;
            if (value >=500)
                return StatsEventType.rocket_take_timeout_x5;
            
            return  StatsEventType.rocket_take_timeout_x2;
        }

        protected override void SetBetState()
        {
            Parent.Change("Ready");
        }
    }
}

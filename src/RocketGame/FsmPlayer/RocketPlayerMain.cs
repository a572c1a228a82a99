/*
 * Builds each player's state machine by registering eleven state objects, all given that player's
 * index. Border settings go to the base class first and then to the rocket player component.
 */
using RocketGame.UI.Players;
using SolreTec.SingleGameCommon.Players;
using ZalmeNo.FSM;
using UnityEngine;

namespace RocketGame.FsmPlayer
{
    public class RocketPlayerMain : PlayerMain
    {
        [SerializeField]
        private RocketPlayer _rocketPlayer;

        protected override FSM CreatePlayerFsm(int playerIndex)
        {
            // Each call builds a new machine, one per player index.
            var fsm = new FSM();

            fsm.Add(new SPInit(playerIndex));
            fsm.Add(new SPReady(playerIndex));
            fsm.Add(new SWait(playerIndex));
            fsm.Add(new SBetWait(playerIndex));
            fsm.Add(new SBet(playerIndex));
            fsm.Add(new SCancelBet(playerIndex));
            fsm.Add(new SPlay(playerIndex));
            fsm.Add(new STakeWait(playerIndex));
            fsm.Add(new STakeWin(playerIndex));
            fsm.Add(new SLose(playerIndex));
            fsm.Add(new SError(playerIndex));

            return fsm;
        }

        public override void SetBorderSettings(int all, int current)
        {
            base.SetBorderSettings(all, current);
            _rocketPlayer.SetBorderSettings(all, current);
        }
    }
}

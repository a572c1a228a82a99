/*
 * Player Lose state: marks the player as lost, logs a loss when there is no winning bet, and moves
 * on when the round changes.
 */
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Stats;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using RocketGame.FsmPlayer;

namespace RocketGame.FsmPlayer
{
    [State("Lose")]
    public class SLose : AStatePlayerBaseRocket
    {
        public SLose(int playerIndex) : base(playerIndex) { }

        [Enter]
        public void ShowLose()
        {
            Status = EPilotPlayerStateType.Lose;
            // A bet with a positive Win gets no loss logged; when the bet is null, the loss is
            // logged with the player's Bet amount.
            if (PilotBet == null || PilotBet.Win <= 0)
                Model.EventManager.Invoke("OnLogAction", PlayerIndex, BetStatus.Lose, State.Id,
                                          new PPilotBet {Bet = (ulong) Bet}, 0.5f);
        }

        /// <summary>
        /// A new Bet round makes the player ready to bet again, while Play or Lose rounds send them
        /// to Wait.
        /// </summary>
        protected override void SetBetState()
        {
            Parent.Change("Ready");
        }

        protected override void SetPlayState()
        {
            Parent.Change("Wait");
        }

        protected override void SetLoseState()
        {
            Parent.Change("Wait");
        }
    }
}

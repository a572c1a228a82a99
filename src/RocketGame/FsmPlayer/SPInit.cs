/*
 * First player state: resets the player's status and bet index, then polls the shared round state
 * and sends the player to Ready during Bet, or to Wait during Play or Win.
 */
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using RocketGame.FsmPlayer;

namespace RocketGame.FsmPlayer
{
    [State("Init")]
    public class SPInit : AStatePlayerBaseRocket
    {
        public SPInit(int playerIndex) : base(playerIndex) { }

        [One(0.05f)]
        private void SetStatus()
        {
            Status = EPilotPlayerStateType.Empty;
            // The bet choice starts again from the first index.
            BetIndex = 0;
        }

        [Loop(1)]
        public void OnStateChecker()
        {
            var state = Model.Get<PPilotState>("State");
            // With no round state yet there is nothing to route on, so the check runs again on the
            // next loop.
            if (state == null)
                return;
            // Any round state other than Bet, Play or Win leaves the player in Init until a later
            // check.
            switch (state.GameState)
            {
                case PEventGameState.Bet:
                    SetBetState();
                    break;
                case PEventGameState.Play:
                    SetPlayState();
                    break;
                // A Win round goes through SetLoseState, which in this state also leads to Wait.
                case PEventGameState.Win:
                    SetLoseState();
                    break;
            }
        }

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

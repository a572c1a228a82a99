/*
 * Base class for a player's rocket-game FSM states; it reads the shared game state and per-player
 * fields from the model. OnStateChanged passes a non-null state to StateChanged, then dispatches
 * the game phase to SetBetState, SetPlayState or SetLoseState, which subclasses override. A Win
 * game state maps to SetLoseState. CheckBetDegradation lowers the bet index when the balance
 * cannot cover the bet.
 */
using System;
using System.Linq;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using SolreTec.Common.SingleGames;

namespace RocketGame.FsmPlayer
{
    public abstract class AStatePlayerBaseRocket : AStatePlayerBase
    {
        public PPilotState State => Model.Get<PPilotState>("State", null);

        public EPilotPlayerStateType Status
        {
            get => Model.Get(Field("Status"), EPilotPlayerStateType.Empty);
            set => Model.Set(Field("Status"), value);
        }
        public PPilotBet PilotBet
        {
            get => Model.Get<PPilotBet>(Field("PilotBet"), null);
            set => Model.Set(Field("PilotBet"), value);
        }

        protected AStatePlayerBaseRocket(int playerIndex) : base(playerIndex)
        {
        }
        
        [Bind]
        public void OnStateChanged()
        {
            var status = State;
            
            // A missing state skips both the hook and the dispatch.
            if (status == null)
                return;
            
            StateChanged(status);

            switch (status.GameState)
            {
                case PEventGameState.Bet:
                    SetBetState();
                    break;
                case PEventGameState.Play:
                    SetPlayState();
                    break;
                case PEventGameState.Win:
                    SetLoseState();
                    break;
            }
        }
        
        protected virtual void SetBetState() {}
        protected virtual void SetPlayState() {}
        protected virtual void SetLoseState() {}
        
        public void CheckBetDegradation()
        {
            var balance = Model.GetLong(Field("Balance"), 0L);

            if (balance >= Bet)
                return;
            
            var bet = Model.Get<int[]>("BetArray", null);
            
            // Picks the largest bet the balance covers, or else the smallest bet; with bets {10,
            // 50, 100}, a balance of 60 gives 50 and a balance of 5 gives 10.
            var listTest = bet.Where(x => balance >= x).ToList();
            
            int item = listTest.Count == 0 
                       ? bet.Min() 
                       : listTest.Max();

            BetIndex = bet.ToList().IndexOf(item);
        }

        protected virtual void StateChanged(PPilotState state) { }
        
        protected virtual string ReturnState()
        {
            // Only the Bet phase reports Ready; every other phase reports Wait.
            return State.GameState switch
            {
                PEventGameState.Bet => "Ready",
                _ => "Wait"
            };
        }
    }
}

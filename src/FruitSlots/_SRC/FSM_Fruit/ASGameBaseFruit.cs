/*
 * Shared base for the table-wide game states. Each subclass names its GameStatus, and entering the
 * state copies that value into the model's GameStatus key, which notifies every player only when
 * the value actually changes. It also exposes the shared round State and collects the players'
 * confirmed bets by place number.
 */
using System.Collections.Generic;
using SolreTec.Common.SingleGames;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using FruitSlots._SRC.Data;
using FruitSlots.InternalFruit;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Tools;

namespace FruitSlots._SRC.FSM_Fruit
{
    public abstract class ASGameBaseFruit : AMainState
    {
        public abstract EFruitGameStatus GameStatus { get; }

        public PInstantFruitSlotState State
        {
            get => Model.Get<PInstantFruitSlotState>("State");
            set => Model.Set("State", value);
        }
        
        public EFruitGameStatus GameStatusModel
        {
            get => Model.Get("GameStatus", EFruitGameStatus.Unknown);
            set
            {
                // Skipping equal values means that re-entering a state with the same status does
                // not notify the players again.
                if (GameStatusModel == value)
                {
                    return;
                }
                Model.Set("GameStatus", value);
                InvokeAllPlayers("OnGameStatusChanged",value);
            }
        }

        protected int MaxPlayers => Model.GetInt("MaxPlayerCount", 5);

        [Enter]
        protected void SetStatus()
        {
            GameStatusModel = GameStatus;
        }
        
        public List<PInstantFruitSlotBet> GetPlayerBets()
        {
            List<PInstantFruitSlotBet> bets = new();
            // Places run from 1 to MaxPlayers. With the default of 5 and only P2 and P4 confirmed,
            // the list holds those two bets in place order.
            for (int i = 1; i <= MaxPlayers; ++i)
            {
                if(Model.Get($"P{i}LocalConfirmedPlayerBet", (PInstantFruitSlotBet)null) is { } bet)
                {
                    bets.Add(bet);
                }
            }

            return bets;
        }
    }
}

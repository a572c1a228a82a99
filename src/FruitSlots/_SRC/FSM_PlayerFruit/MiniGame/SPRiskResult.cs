/*
 * Reveal step of the double-up game. It takes the server's DoubleWin, applies it as a negative
 * balance offset and picks a card to show that agrees with the outcome, then branches to RiskWin
 * or RiskLose.
 */
using ZalmeNo.FSM;
using FruitSlots._SRC.Data;
using UnityEngine;

namespace FruitSlots._SRC.FSM_PlayerFruit.MiniGame
{
    [State("RiskResultHilo", false)]
    public class SPRiskResult : AStatePlayerBaseFruit
    {
        private long _win;
 
        public SPRiskResult(int playerIndex) : base(playerIndex)
        {
        }

        [Enter]
        private void PerformEnter()
        {         
            Model.Set(Field("BalanceOffset"), -Model.GetLong("DoubleWin"));
            _win = Model.GetLong("DoubleWin");
            bool isSmall = Model.Get<bool>(Field("IsSmallHilo"));
            // Unity's integer Random.Range excludes the top value, so cards run from 1 to 7 or
            // from 8 to 14. A win on small draws low, and a loss on small draws high.
            int anyCard = _win > 0 ? isSmall ? Random.Range(1, 8) : Random.Range(8, 15) : !isSmall ? Random.Range(1, 8) : Random.Range(8, 15);
            Model.EventManager.Invoke(Event("DoubleTargetValue"), anyCard);
        }

        [One(1f)]
        private void SetResult()
        {
            if (_win > 0)
            {
                SetWin();
            }
            else
            {
                SetLose();
            }
        }

        private void SetLose()
        {
            PlayerStatus = EFruitPlayerStatus.Lose;
            Win = 0;
            Parent.Change("RiskLose");
        }

        private void SetWin()
        {
            Parent.Change("RiskWin");
        }
    }
}

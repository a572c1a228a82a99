/*
 * Winning end of a double-up round: it sets the win to DoubleWin, shows it, and returns to
 * ReadyHilo, whose entry rebases the stake on this new win.
 */
using ZalmeNo.FSM;
using FruitSlots._SRC.Data;

namespace FruitSlots._SRC.FSM_PlayerFruit.MiniGame
{
    [State("RiskWin", false)]
    public class SPRiskWin  : AStatePlayerBaseFruit
    {
        public SPRiskWin(int playerIndex) : base(playerIndex)
        {
        }

        [Enter]
        private void PerformEnter()
        {
            PlayerStatus = EFruitPlayerStatus.Win;
            Win = Model.GetLong("DoubleWin");
            Model.EventManager.Invoke(Event("ShowWinMessage"), Win, 0.9f);
        }
        
        [One(2)]
        private void Change()
        {
            Parent.Change("ReadyHilo");
        }
    }
}

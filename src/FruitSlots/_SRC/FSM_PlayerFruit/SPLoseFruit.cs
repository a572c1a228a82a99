/*
 * Marks the player as having lost and shows a tooltip with zero count, the bet cost and zero win,
 * plus a lose message. It then polls GameStatus and returns to Ready once the next Bet phase
 * begins.
 */
using FruitSlots._SRC.Data;
using ZalmeNo.FSM;



namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("LoseState")]
    public class SPLoseFruit : AStatePlayerBaseFruit
    {
        public SPLoseFruit(int playerIndex)
            : base(playerIndex) { }

        [Enter]
        void Enter()
        {
            PlayerStatus = EFruitPlayerStatus.Lose;
            Model.EventManager.Invoke(Event("ShowTooltip"), 0, BetCost, 0, 0L);
            Model.EventManager.Invoke(Event("ShowLoseMessage"));
        }

        [Loop(0.2f)]
        void WaitBetState()
        {
            if (GameStatus == EFruitGameStatus.Bet)
            {
                Parent.Change("Ready");
            }
        }
    }
}

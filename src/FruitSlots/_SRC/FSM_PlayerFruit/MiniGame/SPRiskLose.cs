/*
 * Losing end of the risk game: it plays the lose sound, marks the player as lost, clears the risk
 * game flag and then returns the player to Ready.
 */
using ZalmeNo.FSM;
using FruitSlots._SRC.Data;

namespace FruitSlots._SRC.FSM_PlayerFruit.MiniGame
{
    [State("RiskLose", false)]
    public class SPRiskLose : AStatePlayerBaseFruit
    {
        public SPRiskLose(int playerIndex) : base(playerIndex)
        {
        }

        [Enter]
        private void Enter()
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", "tor_lose");
            PlayerStatus = EFruitPlayerStatus.Lose; 
            Model.Set(Field("RiskGameActive"), false);
        }

        [One(1)]
        private void Change()
        {
            Parent.Change("Ready");
        }
    }
}

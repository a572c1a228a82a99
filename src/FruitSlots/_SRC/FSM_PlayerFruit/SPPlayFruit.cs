/*
 * Round-in-progress state. On PlayStop it sets BalanceOffset from this player's TotalWin, or goes
 * to Ready if the player has no bet in the shared state. On Win it goes to WinState only when that
 * win is non-zero.
 */
using FruitSlots._SRC.Data;
using SolreTec.Common.Device;
using ZalmeNo.FSM;
using ZalmeNo.Model;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("Play")]
    public class SPPlayFruit : AStatePlayerBaseFruit
    {
        public SPPlayFruit(int playerIndex)
            : base(playerIndex)
        {
        }


        [Enter]
        void PerformEnter()
        {
            PlayerStatus = EFruitPlayerStatus.Play;
            Model.Set(Field("ShowWaitPlate"), false);

            // A PlayStop that is already current on entry is handled the same way as one reported
            // later.
            if (GameStatus == EFruitGameStatus.PlayStop)
                OnGameStatusChanged(EFruitGameStatus.PlayStop);
        }

        [Bind]
        public void OnGameStatusChanged(EFruitGameStatus state)
        {
            switch (state)
            {
                case EFruitGameStatus.PlayStop:
                    if (PlayerStateBet == null)
                    {
                        Parent.Change("Ready");
                        break;
                    }

                    // Replaces the stake offset set in Ready (minus bets times BetCost) with minus
                    // the round's TotalWin.
                    BalanceOffset = -(long)PlayerStateBet.TotalWin;
                    break;

                case EFruitGameStatus.Win:
                    // No bet or a zero TotalWin goes to Ready, so WinState is entered only with a
                    // non-null bet that has a win.
                    Parent.Change(
                        PlayerStateBet is null || PlayerStateBet.TotalWin == 0
                            ? "Ready"
                            : "WinState"
                    );
                    break;
            }
        }

        [Exit]
        void ExitThis()
        {
            PlayerLocalConfirmedBet = null;
        }
    }
}

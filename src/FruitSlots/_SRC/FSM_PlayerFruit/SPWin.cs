/*
 * Shows this player's win from the shared bet state: it sets Win, highlights the winning sectors
 * and shows a tooltip. A one-shot timer marks the display as complete. A polling loop returns to
 * Ready with WinHardStop once the game is back in Bet after that, or as soon as BalanceReal drops
 * below the win.
 */
using System.Linq;
using FruitSlots._SRC.Data;
using ZalmeNo.FSM;


namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("WinState")]
    public class SPWin : AStatePlayerBaseFruit
    {
        public SPWin(int playerIndex)
            : base(playerIndex) { }

        private bool _winComplete = false;
        private long _win;

        [Enter]
        void PerformEnter()
        {
            _winComplete = false;
            PlayerStatus = EFruitPlayerStatus.Win;

            var betState = PlayerStateBet;
            // Relies on PlayerStateBet being non-null; SPPlayFruit enters this state only with a
            // bet that has a non-zero TotalWin.
            _win = (long)betState.TotalWin;

            ShowWin();

            var winBets = betState.Places
                .Where(x => x.Win != 0)
                .ToArray();

            // With several winning places the tooltip gets count −1 and multiplier 0; a single
            // winner passes its own BetCount and Multi.
            if (winBets.Length > 1)
            {
                Model.EventManager.Invoke(Event("ShowTooltip"), -1, BetCost, 0, _win);
                return;
            }

            Model.EventManager.Invoke(
                Event("ShowTooltip"),
                (int)winBets[0].BetCount,
                BetCost,
                winBets[0].Multi,
                _win
            );
        }

        private void ShowWin()
        {
            Model.EventManager.Invoke(Event("WinShow"), PlayerStateBet);
            Win = (long)PlayerStateBet.TotalWin;

            // for highlight sectors
            ActiveSectors = PlayerStateBet.Places
                .Where(bet => bet.Win != 0)
                .Select(bet => bet.Symbol + 1)
                .ToList();

            Model.EventManager.Invoke(
                Event("OnPlayWinSector"),
                ActiveSectors
            );
        }

        [One(2.5f)]
        void Change()
        {
            _winComplete = true;
        }

        [Loop(0.2f)]
        void WaitBetState()
        {
            // && binds tighter than ||, so a low balance ends the win display even before the
            // timer completes.
            if (GameStatus == EFruitGameStatus.Bet && _winComplete
             || BalanceReal < _win)
            {
                Model.EventManager.Invoke(Event("WinHardStop"));
                Parent.Change("Ready");
            }
        }
    }
}

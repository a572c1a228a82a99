/*
 * Holding state for a player who pressed play while the round was not in the Bet phase. It shows
 * the same wait plate and highlights as BetReady but with PlayerIsReady false, and no bet is
 * confirmed yet. When the game returns to Bet it moves to BetReady, which confirms the bets.
 * Releasing DoubleButton returns to Ready.
 */
using System.Linq;
using FruitSlots._SRC.Data;
using SolreTec.Common.Device;
using ZalmeNo.FSM;
using ZalmeNo.Model;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("BetRoundNext")]
    public class SPBetRoundNext : AStatePlayerBaseFruit
    {
        public SPBetRoundNext(int playerIndex)
            : base(playerIndex) { }

        [Enter]
        void EnterThis()
        {
            PlayerStatus = EFruitPlayerStatus.Wait;
            SelectSector = CancelSector;
            ActiveSectors = PlayerBets
                .Select(p => GetSectorFromFruitType(p.Key))
                .Union(new[] { CancelSector }).ToList();

            ChangeSectorActive(CancelSector, true);

            Model.Set(Field("ShowWaitPlate"), true);
            // False here, unlike BetReady, because these bets are not yet confirmed for the round.
            Model.Set(Field("PlayerIsReady"), false);
        }

        [Exit]
        void ExitThis()
        {
            ChangeSectorActive(CancelSector, false);
        }

        [Bind]
        public void OnGameStatusChanged(EFruitGameStatus state)
        {
            // Only the Bet status moves on; other statuses keep the player waiting.
            if (state is EFruitGameStatus.Bet)
            {
                Parent.Change("BetReady");
            }
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            if (!value && key is ECustomInputCode.DoubleButton)
            {
                Model.EventManager.Invoke("OnSoundManagerPlay", new[] { "btn_any" });
                PlayerLocalConfirmedBet = null;
                Parent.Change("Ready");
            }
        }
    }
}

/*
 * Waiting state entered after the player confirms bets while the round accepts bets. It turns
 * PlayerBets into a local confirmed bet, shows the wait plate and marks the player ready. It moves
 * to Play once the game reports PlayStart or PlayStop. Releasing DoubleButton drops the confirmed
 * bet and returns to Ready.
 */
using System.Linq;
using FruitSlots._SRC.Data;
using SolreTec.Common.Device;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("BetReady")]
    public class SPBetReadyFruit : AStatePlayerBaseFruit
    {
        public SPBetReadyFruit(int playerIndex)
            : base(playerIndex) { }

        [Enter]
        void PerformEnter()
        {
            // Reads PlayerBets, which Ready has already created.
            ConfirmLocalBet();

            PlayerStatus = EFruitPlayerStatus.Wait;
            SelectSector = CancelSector;

            // Highlights the fruits that carry bets plus the cancel sector; Union drops
            // duplicates.
            ActiveSectors = PlayerBets
                .Select(p => GetSectorFromFruitType(p.Key))
                .Union(new[] { CancelSector }).ToList();

            // CancelSector is already in the list, so this call only refreshes it.
            ChangeSectorActive(CancelSector, true);


            Model.Set(Field("ShowWaitPlate"), true);
            Model.Set(Field("PlayerIsReady"), true);
        }

        [Exit]
        void ExitThis()
        {
            ChangeSectorActive(CancelSector, false);
        }

        [Bind]
        public void OnGameStatusChanged(EFruitGameStatus state)
        {
            if (state is EFruitGameStatus.PlayStart or EFruitGameStatus.PlayStop)
            {
                Parent.Change("Play");
            }
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            // Acts on release only (value false).
            if (!value && key is ECustomInputCode.DoubleButton)
            {
                Model.EventManager.Invoke("OnSoundManagerPlay", new[] { "btn_any" });
                PlayerLocalConfirmedBet = null;
                Parent.Change("Ready");
            }
        }

        /// <summary>
        /// Each bet place gets a zero-based symbol. Example: Bell is sector 4, so it becomes Symbol
        /// 3 with its count as BetCount.
        /// </summary>
        private void ConfirmLocalBet()
        {
            PlayerLocalConfirmedBet = new PInstantFruitSlotBet { PlaceId = (uint)PlayerIndex };

            var betsPlaces = PlayerBets.Select(kv => new PInstantFruitSlotBetPlace
            {
                BetCount = (uint)kv.Value,
                Symbol = GetSectorFromFruitType(kv.Key) - 1
            }).ToArray();

            PlayerLocalConfirmedBet.Places.AddRange(betsPlaces);
        }
    }
}

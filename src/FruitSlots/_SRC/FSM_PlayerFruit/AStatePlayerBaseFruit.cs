/*
 * Holds the per-player fruit-slot state shared by every player state below: the static sector
 * tables, properties that read and write model values, and helpers for sector-to-fruit mapping,
 * errors and the active-sector list. Values such as SelectSector, PlayerBets, Win and PlayerStatus
 * are stored under keys built by Field, while State, GameStatus and BetCost are read under bare
 * names. States hand data to each other only through these model values. An error is raised by
 * storing the return state in NextErrorState and then changing to Error, which reads that key
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FruitSlots._SRC.Data;
using SolreTec.Common.SingleGames;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    public abstract class AStatePlayerBaseFruit : AStatePlayerBase
    {
        public AStatePlayerBaseFruit(int playerIndex)
            : base(playerIndex) { }

        /// <summary>
        /// Fruit bet sectors; each maps to one fruit through GetFruitTypeFromSector.
        /// </summary>
        public static readonly int[] BetSectors = { 1, 2, 3, 4, 5, 6, 7, 8 };

        /// <summary>
        /// Fruit sectors followed by the game buttons, in selection order; SPReadyFruit uses this
        /// order when it skips 101 after sector 8.
        /// </summary>
        public static readonly int[] AllGameSectors =  { 1, 2, 3, 4, 5, 6, 7, 8, 101, 102 };

        public static readonly int[] RiskSectors =  { 111, 112, 113, 114, 115 };

        /// <summary>
        /// In SPReadyFruit, 101 clears all bets and 102 plays.
        /// </summary>
        public static readonly int[] GameButtonsSectors = { 101, 102 };

        /// <summary>
        /// Selected and made active while a player waits in BetReady or BetRoundNext.
        /// </summary>
        public static readonly int CancelSector = 120;

        /// <summary>
        /// Null when the model has no state; PlayerStateBet checks for that.
        /// </summary>
        public PInstantFruitSlotState State =>
            Model.Get<PInstantFruitSlotState>(nameof(State), null);

        public EFruitGameStatus GameStatus =>
            Model.Get(nameof(GameStatus), EFruitGameStatus.Unknown);


        /// <summary>
        /// Falls back to 1 and is the divisor in OnWinOffset, UpdateActivePlayer and the
        /// play-button check.
        /// </summary>
        public int BetCost =>
            Model.GetInt(nameof(BetCost), 1);

        protected int SelectSector
        {
            get => Model.GetInt(Field(nameof(SelectSector)), 0);
            set => Model.Set(Field(nameof(SelectSector)), value);
        }


        /// <summary>
        /// Stored under "LastSelectSector", not the property name. It is set before a balance error
        /// so that Ready can restore the selection when it is entered again.
        /// </summary>
        protected int LastSelectSectorCache
        {
            get => Model.GetInt(Field("LastSelectSector"), 0);
            set => Model.Set(Field("LastSelectSector"), value);
        }

        protected List<int> ActiveSectors
        {
            get => Model.GetList(Field(nameof(ActiveSectors)), new List<int>());
            set => Model.Set(Field(nameof(ActiveSectors)), value);
        }



        /// <summary>
        /// Null until Ready first enters. SPReadyFruit keeps each count in 0..99 and removes fruits
        /// whose count falls to 0.
        /// </summary>
        protected Dictionary<EFruitsType, int> PlayerBets
        {
            get => Model.Get<Dictionary<EFruitsType, int>>(Field(nameof(PlayerBets)), null);
            set => Model.Set(Field(nameof(PlayerBets)), value);
        }

        public EFruitPlayerStatus PlayerStatus
        {
            get => Model.Get(Field(nameof(PlayerStatus)), EFruitPlayerStatus.Unknown);
            set => Model.Set(Field(nameof(PlayerStatus)), value);
        }

        public long Win
        {
            get => Model.GetLong(Field(nameof(Win)), 0);
            set => Model.Set(Field(nameof(Win)), value);
        }


        /// <summary>
        /// First bet in the shared State whose PlaceId equals PlayerIndex; null when there is no
        /// State, no bets, or no match.
        /// </summary>
        protected PInstantFruitSlotBet PlayerStateBet =>
            State != null
            && State.Bets.Count > 0
                ? State.Bets
                    .FirstOrDefault(bet => bet.PlaceId == PlayerIndex)
                : null;

        /// <summary>
        /// Built on entering BetReady and set to null on cancel, on Ready entry and on leaving
        /// Play.
        /// </summary>
        protected PInstantFruitSlotBet PlayerLocalConfirmedBet
        {
            get => Model.Get<PInstantFruitSlotBet>(Field("LocalConfirmedPlayerBet"), null);
            set => Model.Set(Field("LocalConfirmedPlayerBet"), value);
        }




        // common field
        private DateTime LastInputTime
        {
            get => Model.Get(Field(nameof(LastInputTime)), default(DateTime));
            set => Model.Set(Field(nameof(LastInputTime)), value);
        }

        /// <summary>
        /// Removes the remainder Win % BetCost along with the offset, then clamps at 0. Example:
        /// Win 25, BetCost 10, offset 10 gives offset 15 and Win 10. The adjusted offset is what
        /// AfterOnWinOffset receives.
        /// </summary>
        [Bind]
        protected void OnWinOffset(long offset)
        {
            if (Win % BetCost != 0)
                offset += Win % BetCost;
            Win = Math.Max(0, Win - offset);
            Model.EventManager.Invoke(Event("WinBetChanged"), Win);
            AfterOnWinOffset(offset);
        }

        [Loop(0.5f)]
        protected void UpdateActivePlayer()
        {
            // Active only if input came within the last 20 seconds and the balance covers at least
            // one bet. Integer division is used, so BalanceReal 9 with BetCost 10 gives 0 and the
            // player is inactive.
            Model.Set(
                Field("PlayerActiveStatus"),
                DateTime.Now.Subtract(LastInputTime).TotalSeconds < 20
                && (BalanceReal / BetCost) > 0
            );
        }

        /// <summary>
        /// Both presses and releases reset the timer, and the active flag is recomputed right away
        /// instead of waiting for the loop.
        /// </summary>
        [Bind("OnDeviceEvent")]
        protected void CheckLastInput(SolreTec.Common.Device.ECustomInputCode key, bool value)
        {
            LastInputTime = DateTime.Now;
            UpdateActivePlayer();
        }

        protected virtual void AfterOnWinOffset(long offset) { }

        protected void GoToBalanceError(string nextState = "Ready")
        {
            GoToError(ZalmeNo.Text.Text.Get("app.error.balance"), nextState);
        }

        protected void GoToError(string errorMsg, string backState = "Ready")
        {
            // NextErrorState is set before the change so that SPErrorFruit can read it when it
            // leaves.
            Model.Set("NextErrorState", backState);
            Model.Set(Field("Error"), errorMsg);
            Parent.Change("Error");
        }

        /// <summary>
        /// Any other sector, including 101 and 102, falls back to Cherry.
        /// </summary>
        protected EFruitsType GetFruitTypeFromSector(int sector)
            => sector switch
                {
                    1 => EFruitsType.Cherry,
                    2 => EFruitsType.Orange,
                    3 => EFruitsType.Banana,
                    4 => EFruitsType.Bell,
                    5 => EFruitsType.Watermelon,
                    6 => EFruitsType.Grapes,
                    7 => EFruitsType.Triple,
                    8 => EFruitsType.Bar,
                    _ => EFruitsType.Cherry,
                };

        /// <summary>
        /// Inverse of GetFruitTypeFromSector; an unknown fruit gives 0. Bet places use Symbol =
        /// sector − 1, so Cherry is symbol 0 and Bar is 7.
        /// </summary>
        protected int GetSectorFromFruitType(EFruitsType fruit)
            => fruit switch
                {
                    EFruitsType.Cherry => 1,
                    EFruitsType.Orange => 2,
                    EFruitsType.Banana => 3,
                    EFruitsType.Bell => 4,
                    EFruitsType.Watermelon => 5,
                    EFruitsType.Grapes => 6,
                    EFruitsType.Triple => 7,
                    EFruitsType.Bar => 8,
                    _ => 0,
                };

        /// <summary>
        /// Adding skips duplicates and removing an absent sector does nothing. Refresh runs in both
        /// cases, so even an unchanged list notifies listeners.
        /// </summary>
        protected void ChangeSectorActive(int sector, bool active)
        {
            if (active)
            {
                if (!ActiveSectors.Contains(sector))
                    ActiveSectors.Add(sector);

            }
            else
                ActiveSectors.Remove(sector);

            Model.Refresh(Field(nameof(ActiveSectors)));
        }





        [Enter]
        protected void EnterDebug()
        {
        }
    }
}

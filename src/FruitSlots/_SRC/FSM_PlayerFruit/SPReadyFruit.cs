/*
 * Main betting state for one player. Scrolling moves the selection across sectors, and releasing
 * the first or second button raises or lowers the bet on the selected fruit; held buttons repeat
 * with a growing step. Sector 101 clears the bets and 102 plays them. Every change goes through
 * ChangeBets, which refreshes the total count, the selectable and active sectors and the
 * play-button animation. Play checks the balance, sets BalanceOffset to minus the stake, and moves
 * to BetReady or BetRoundNext. A shortfall caches the selection and goes to Error.
 */
using System;
using System.Linq;
using FruitSlots._SRC.Data;
using SolreTec.Common.Device;
using ZalmeNo.FSM;
using ZalmeNo.Model;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("Ready")]
    public class SPReadyFruit : ASPBaseFruitInput
    {
        public SPReadyFruit(int playerIndex)
            : base(playerIndex) { }

        [Enter]
        protected void EnterThis()
        {
            // Resets round results and flags left over from the previous round.
            PlayerLocalConfirmedBet = null;
            BalanceOffset = 0L;
            PlayerStatus = EFruitPlayerStatus.Ready;

            Model.EventManager.Invoke(Event("SetDoubleValue"), 0);
            Model.Set(Field("WinOffsetBlock"), false);
            Model.EventManager.Invoke(Event("WinBetChanged"), 0);
            Model.Set(Field("ShowWaitPlate"), false);
            Model.Set(Field("RiskGameActive"), false);

            // Created only on first entry, so bets placed in earlier rounds are kept.
            PlayerBets ??= new();
            UpdateSectors();

            // Returning from a balance error restores the sector that was selected before it.
            if (LastSelectSectorCache > 0)
            {
                SelectBySector(LastSelectSectorCache, CurrentSelectIndex, true);
                LastSelectSectorCache = 0;
            }
            else
            {
                // Bets carried over select the play button (102); otherwise the first fruit
                // (sector 1) is selected.
                SelectBySector(PlayerBets.Sum(b => b.Value) > 0 ? 102 : 1, 0, true);
            }

            CheckBetsAndSetPlayBtnAnim();
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            if (!CheckAvailableInput())
                return;

            // Bets change on button release, not on press.
            if (!value)
            {
                switch (key)
                {
                    case ECustomInputCode.FirstButton:
                        // A release is ignored while the other button is long-pressed, so holding
                        // both does not make the two cancel out.
                        if (LongPresses[ECustomInputCode.SecondButton].IsPressed)
                            break;
                        Click(SelectSector, 1);
                        break;

                    case ECustomInputCode.SecondButton:
                        if (LongPresses[ECustomInputCode.FirstButton].IsPressed)
                            break;
                        Click(SelectSector, -1);
                        break;

                    case ECustomInputCode.DoubleButton:
                        break;

                    // UpdateSectors runs only when MoveScroll returns true.
                    case ECustomInputCode.ScrollMoveDown or ECustomInputCode.ScrollMoveUp:
                        if (MoveScroll(key, value))
                            UpdateSectors();
                        break;
                }
            }
        }

        [Bind]
        public void OnGameStatusChanged(EFruitGameStatus status)
        {
            UpdateSectors();
        }

        /// <summary>
        /// Repeats bets while a button is held. If both are held, the second button's negative step
        /// overrides the first. Example: first button past the 2500 threshold gives +2 on each
        /// tick.
        /// </summary>
        [Loop(0.25f)]
        void CheckLongPresses()
        {
            int add = 0;
            if (LongPresses[ECustomInputCode.FirstButton].IsPressed)
                add = GetRateFromLongPress(ECustomInputCode.FirstButton);

            if (LongPresses[ECustomInputCode.SecondButton].IsPressed)
                add = -GetRateFromLongPress(ECustomInputCode.SecondButton);

            if (add != 0)
                Click(SelectSector, add);
        }

        /// <summary>
        /// Thresholds are checked from longest to shortest, so the step grows 1, then 2, then 4 as
        /// the hold goes on; below 400 it is 0.
        /// </summary>
        private int GetRateFromLongPress(ECustomInputCode code)
        {
            int add = 0;

            if (!LongPresses[code].IsPressed)
                return add;

            if (LongPresses[code].CheckPressTime(5000))
                add = 4;
            else if (LongPresses[code].CheckPressTime(2500))
                add = 2;
            else if (LongPresses[code].CheckPressTime(400))
                add = 1;

            return add;
        }

        /// <summary>
        /// Moving forward from sector 8 lands on Play instead of Clear. Example with
        /// AllGameSectors: sector 8 is index 7, and a request for index 8 (sector 101) returns 9
        /// (sector 102). This does not apply when the current index is the last one.
        /// </summary>
        protected override int NewSelectIndexHandle(int index)
        {
            if (index > 0
                && SelectableSectors[CurrentSelectIndex % SelectableSectors.Length] == 8
                && CurrentSelectIndex != SelectableSectors.Length - 1
                && SelectableSectors[index] == 101
            )
                return index + 1;

            return index;
        }

        /// <summary>
        /// With no bets only fruit sectors can be selected. With bets, 101 and 102 are added and
        /// made active. The current fruit sector is also marked active. Then the selection is
        /// synced to CurrentSector, or reselected if it already matches.
        /// </summary>
        protected void UpdateSectors()
        {
            var baseSectors = new System.Collections.Generic.List<int>();
            if (PlayerBets.Sum(b => b.Value) > 0)
            {
                SelectableSectors = AllGameSectors;
                baseSectors = GameButtonsSectors.ToList();
            }
            else
            {
                SelectableSectors = BetSectors;
            }

            if (BetSectors.Contains(CurrentSector))
                baseSectors.Add(CurrentSector);

            ActiveSectors = baseSectors;

            if (SelectSector > 0)
            {
                if (CurrentSector != SelectSector)
                    SetActiveToSelected(CurrentSector);
                else
                    SelectBySector(SelectSector, CurrentSelectIndex, true);
            }

            CheckBetsAndSetPlayBtnAnim();
        }

        /// <summary>
        /// ClickSector is raised and the input time set for every click before the sector is
        /// dispatched.
        /// </summary>
        private void Click(int sectorId, int valueAdd)
        {
            Model.EventManager.Invoke(Event("ClickSector"), sectorId);
            SetInputTime();
            switch (sectorId)
            {
                case 101:
                    ClearBets();
                    Model.EventManager.Invoke("OnSoundManagerPlay", new[] { "btn_any" });
                    break;

                case 102:
                    Play();
                    break;

                default:
                    AddBet(sectorId, valueAdd);
                    break;
            }
        }

        private void ClearBets()
        {
            PlayerBets.Clear();
            // Moves the selection back to sector 1 before ChangeBets rebuilds the sectors, because
            // 101 and 102 stop being selectable once the bets are empty.
            SelectBySector(1, 0, true);
            ChangeBets();

            Model.EventManager.Invoke("OnBetsClear", PlayerIndex);
        }

        private void Play()
        {
            // Does nothing unless Play is active and at least one bet is placed.
            if (!ActiveSectors.Contains(102)
                || PlayerBets.Select(b => b.Value).Sum() == 0)
                return;

            Model.EventManager.Invoke("OnSoundManagerPlay", new[] { "btn_any" });

            if (!CheckAvailableBalance((int)GetTotalBet(0)))
            {
                LastSelectSectorCache = SelectSector;
                GoToBalanceError();
                return;
            }

            // Example: bets 3 and 2 with BetCost 10 give BalanceOffset −50.
            BalanceOffset = -PlayerBets.Sum(b => b.Value) * BetCost;

            // Only the Bet status goes to BetReady; every other status waits in BetRoundNext.
            switch (GameStatus)
            {
                case EFruitGameStatus.Bet:
                    Parent.Change("BetReady");
                    break;

                case EFruitGameStatus.Play:
                case EFruitGameStatus.PlayStop:
                case EFruitGameStatus.Win:
                case EFruitGameStatus.End:
                default:
                    Parent.Change("BetRoundNext");
                    break;
            }
        }

        private void AddBet(int id, int add)
        {
            EFruitsType fruit = GetFruitTypeFromSector(id);
            // Makes sure the fruit has an entry so CheckChangeBet can index it.
            PlayerBets.TryAdd(fruit, 0);

            add = CheckChangeBet(fruit, add);

            // A zero step means the limit was reached, so long presses are reset and holding stops
            // repeating.
            if (add == 0)
            {
                ResetLongPresses();
                return;
            }

            Model.EventManager.Invoke("OnSoundManagerPlay", new[] { "btn_any" });

            // The balance is checked only when the bet rises, against the total after the step.
            if (add > 0 && !CheckAvailableBalance((int)GetTotalBet(add)))
            {
                ResetLongPresses();
                LastSelectSectorCache = SelectSector;
                GoToBalanceError();
                return;
            }

            PlayerBets[fruit] = Math.Clamp(PlayerBets[fruit] + add, 0, 99);

            ChangeBets();

            Model.EventManager.Invoke("OnBetsChanged", PlayerIndex, fruit, PlayerBets[fruit]);

            Model.Set(Field("TotalBetCount"), PlayerBets.Sum(x => x.Value));

            // Zero entries are removed so that PlayerBets lists only fruits with bets, which
            // BetReady uses to build places and highlights.
            if (PlayerBets[fruit] == 0)
                PlayerBets.Remove(fruit);

        }

        /// <summary>
        /// Cuts the step so the count stays within 0..99. Example: 97 with +4 gives +2, and 1 with
        /// −2 gives −1; at a limit it gives 0.
        /// </summary>
        private int CheckChangeBet(EFruitsType fruit, int add)
        {
            if (add > 0)
            {
                if (PlayerBets[fruit] >= 99)
                    return 0;

                if (PlayerBets[fruit] + add > 99)
                    return 99 - PlayerBets[fruit];

                return add;
            }

            if (PlayerBets[fruit] <= 0) return 0;
            if (PlayerBets[fruit] + add < 0) return -PlayerBets[fruit];

            return add;
        }

        private void ChangeBets()
        {
            Model.Refresh(Field(nameof(PlayerBets)));
            UpdateTotalBets();
            UpdateSectors();
            CheckBetsAndSetPlayBtnAnim();
        }

        private void UpdateTotalBets()
        {
            Model.Set(Field("TotalBetCount"), PlayerBets.Sum(x => x.Value));
        }

        /// <summary>
        /// Uses the stored TotalBetCount, not PlayerBets. Example: count 5, add 2, BetCost 10 gives
        /// 70.
        /// </summary>
        private long GetTotalBet(int add)
            => (Model.GetInt(Field("TotalBetCount"), 0) + add) * BetCost;

        /// <summary>
        /// Animates Play when there are bets, Play is not already selected, and BalanceReal /
        /// BetCost is at least the bet count. Example: balance 45, BetCost 10, 5 bets gives 4 &lt;
        /// 5, so the animation is off.
        /// </summary>
        [Loop(0.5f)]
        private void CheckBetsAndSetPlayBtnAnim()
        {
            int totalBets = PlayerBets.Sum(b => b.Value);
            Model.Set(
                Field("PlayButtonAnim"),
                totalBets > 0
                && SelectSector != 102
                && !(BalanceReal / BetCost < totalBets)
            );
        }
    }
}

/*
 * Decision screen of the double-up game, registered as ReadyHilo. The player moves over sectors
 * and clicks them. Sector 111 halves and 112 doubles the stake relative to the win held on entry;
 * 113 and 114 stake it on small or big and move to WaitRiskHilo; 115 takes the win and returns to
 * Ready. Locked sectors are recomputed after every change, and the state returns to Ready once the
 * balance no longer covers a bet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using ZalmeNo.FSM;
using FruitSlots._SRC.Data;
using SolreTec.SingleGameCommon.Players;
using ZalmeNo.Model;
using ZalmeNo.Types;

namespace FruitSlots._SRC.FSM_PlayerFruit.MiniGame
{
    [State("ReadyHilo", false)]
    public class SPRiskReady : ASPBaseFruitInput 
    {
        private double _multi;
        private long _startWinBets;
        
        public SPRiskReady(int playerIndex) : base(playerIndex)
        {
        }

        [Enter]
        protected void EnterThis()
        {
            // Re-enabling win offsets here undoes the block that WaitRiskHilo sets when a round
            // comes back to this state.
            Model.Set(Field("WinOffsetBlock"), false);
            PlayerStatus = EFruitPlayerStatus.Ready;
            ResetStartValues();
            Model.Set(Field("RiskGameActive"), true);
            UpdateSectors();
            // The cursor starts on sector 115, which Click maps to Take.
            SelectBySector(115);
        }

        [Exit]
        private void ExitThis()
        { 
            SelectSector = 0;
        }

        [Loop(0.1f)]
        private void CheckBalance()
        {
            if(BalanceReal <= BetCost)
            {
                Parent.Change("Ready");
                return;
            }
        }

        protected void UpdateSectors()
        {
            List<int> lockedSectors = new List<int>();
            // Halving is locked once the result would be one bet or less. For example,
            // _startWinBets 4 at _multi 0.5 gives 1, so 111 is locked.
            if ((double)_startWinBets * _multi * 0.5f <= 1)
            {
                lockedSectors.Add(111);
            }
            // Doubling is locked when twice the current stake would cost more than the balance.
            // For example, 5 bets at _multi 1 with BetCost 10 need 100, which is locked with
            // BalanceReal 90.
            if ((double)_startWinBets * _multi * 2 * BetCost > BalanceReal)
            {
                lockedSectors.Add(112);
            }
            SelectableSectors = RiskSectors;
            ActiveSectors = RiskSectors.Except(lockedSectors).ToArray().ToList();
            if (lockedSectors.Contains(SelectSector) == false)
            {
                SetActiveToSelected(SelectSector);
            }
        }

        protected override void AfterOnWinOffset(long offset)
        {
            base.AfterOnWinOffset(offset);
            UpdateSectors();
            // A balance below one bet after a win offset ends the risk game by taking the win.
            if (BalanceReal < BetCost)
            {
                Take();
            }
        }

        private void ResetStartValues()
        {
            _multi = 1;
            // Integer division fixes the base in whole bets: Win 250 with BetCost 100 gives 2.
            // Halving or doubling always scales this base, not the last stake.
            _startWinBets = Win / BetCost;
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            if (!CheckAvailableInput())
                return;
            // Actions fire only on release, when value is false.
            if (value == false)
            {
                switch (key)
                {
                    case ECustomInputCode.Select:
                        Click(CurrentSector);
                        SetInputTime();
                        break;
                    case ECustomInputCode.GREEN_SELECTOR1_LEFT:
                    case ECustomInputCode.GREEN_SELECTOR1_RIGHT:
                        if (MoveScroll(key, value))
                        UpdateSectors();
                        break;
                }
            }
        }

        private void Click(int buttonId)
        {
            if (ActiveSectors.Contains(buttonId) == false)
            {
                return;
            }
            
            Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
            switch (buttonId)
            {
                case 111:
                    ChangeBet(0.5f);
                    break;
                case 112:
                    ChangeBet(2);
                    break;
                case 113:
                    ActiveSectors = new() { 113 };
                    Ready(true);
                    break;
                case 114:
                    ActiveSectors = new() { 114 };
                    Ready(false);
                    break;
                case 115:
                    Take();
                    break;
            }
        }

        private void ChangeBet(float rate)
        {
            double newMulti = _multi * rate;
            var newWin = (long)(_startWinBets * newMulti);
            // The new stake is truncated to whole bets and rejected below one. For example, a base
            // of 3 halved gives 1.5, which is kept as 1.
            if (newWin < 1 || !CheckAvailableBalance((int)newWin * BetCost, "BalanceReal", "ReadyHilo", true))
            {
                return;
            }
            _multi = newMulti;
            Win = newWin * BetCost;
            Model.Set(Field("BalanceOffset"), -Win);
            Model.EventManager.Invoke(Event("WinBetChanged"), Win);  
            UpdateSectors();
        }
        
        private void Ready(bool isSmall)
        {
            Model.Set(Field("IsSmallHilo"), isSmall);
            Parent.Change("WaitRiskHilo");
        }

        private void Take()
        {
            Model.EventManager.Invoke(Event("SetDoubleValue"), 0);
            Win = 0;
            Model.Set(Field("BalanceOffset"), 0L);
            Parent.Change("Ready");
        }
    }
}

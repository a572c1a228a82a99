/*
 * Waiting step of the double-up game. It blocks win offsets and balance updates, then sends the
 * current win, clamped to the real balance, as this place's double bet. It moves on when the
 * server answers.
 */
using System;
using ZalmeNo.FSM;
using FruitSlots._SRC.Data;
using FruitSlots.InternalFruit;
using SolreTec.SingleGameCommon.Players;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using Constants = ZalmeNo.Tools.Constants;
using UniRx;
using UnityEngine;

namespace FruitSlots._SRC.FSM_PlayerFruit.MiniGame
{
    [State("WaitRiskHilo", false)]
    public class SPRiskWait : AStatePlayerBaseFruit
    {
        private bool _isSmall;

        public SPRiskWait(int playerIndex) : base(playerIndex)
        {
        }

        [Enter]
        private void PerformEnter()
        {
            Model.Set(Field("WinOffsetBlock"), true);
            Model.Set(Field("UpdateBalanceLock"), true);
            FruitGameClient.Instance.Request(
                    new PDoubleGameRequest { Bet = new PDoubleGameBet { Bet = (ulong)Math.Clamp(Win, 0, BalanceReal), PlaceId = (uint)PlayerIndex } }, null, PlayerIndex)
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // A reply with no bet counts as a win of 0, which RiskResultHilo treats as a
                    // loss.
                    long win = (long?)res.Double.Bet?.Win ?? 0;
                    Model.Set(Field("BalanceOffset"),  -win);
                    Model.Set("DoubleWin", win);
                    
                    Parent.Change("RiskResultHilo");
                }, err =>
                {
                    if (err is GameTcpException<PDoubleGameStatus> e)
                    {
                        var doubleStatus = e.Status;
                        // These statuses end the risk game at Ready. Any other failure returns to
                        // ReadyHilo, where the choice is offered again.
                        if (doubleStatus is PDoubleGameStatus.BetTooSmall or PDoubleGameStatus.BetTooLarge or PDoubleGameStatus.Cancelled)
                        {
                            Parent.Change("Ready");
                            return;
                        }
                    }
                        
                    Parent.Change("ReadyHilo");
                });
        }

        [Exit]
        private void ExitThis()
        {
            // Only the balance lock is released here; WinOffsetBlock stays set until ReadyHilo
            // clears it on entry.
            Model.Set(Field("UpdateBalanceLock"), false);
        }
    }
}

/*
 * Per-player seat controller. It builds each player's state machine from the base fruit states and
 * the risk mini-game states, starts it at Init, and forwards game status changes and this seat's
 * win offsets into that machine. Every change to this player's PlayerStatus is pushed to the
 * status subscribers collected on awake. Enabling or disabling the seat sets up or disables its
 * tooltip and publishes visibility under P{Index}PlayerVisible with an OnChangePlayerVisible
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolreTec;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using SolreTec.Common.Device;
using SolreTec.SingleGameCommon.Players;
using ZalmeNo.Model;
using ZalmeNo.Tools;
using FruitSlots._SRC.FSM_PlayerFruit.MiniGame;
using FruitSlots._SRC.Data;
using UnityEngine.Serialization;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    public class FruitsPlayerMain : PlayerMain
    {
        [SerializeField] private RectTransform winTarget;
        [SerializeField] private TooltipsList _tooltipsList;
        
        private List<IFruitPlayerStatusSubscriber> _statusSubscribers;

        [OnAwake]
        protected void GetStateSubscribes()
        {
            // Inactive children are included, so subscribers on hidden objects still receive
            // status changes.
            _statusSubscribers = GetComponentsInChildren<IFruitPlayerStatusSubscriber>(true).ToList();
            _statusSubscribers.AddRange(GetComponents<IFruitPlayerStatusSubscriber>());
            DisconnectMessage.SetDisconnect(false);
        }

        protected override FSM CreatePlayerFsm(int playerIndex)
        {
            FSM fsm = new FSM();
            fsm.Add(new SPInitFruit(playerIndex));
            fsm.Add(new SPReadyFruit(playerIndex)); 
            fsm.Add(new SPErrorFruit(playerIndex));
            fsm.Add(new SPBetReadyFruit(playerIndex));
            fsm.Add(new SPBetRoundNext(playerIndex));
            fsm.Add(new SPPlayFruit(playerIndex));
            fsm.Add(new SPLoseFruit(playerIndex));
            fsm.Add(new SPWin(playerIndex));
            
            // The risk mini-game states register under their own names, such as ReadyHilo,
            // WaitRiskHilo and RiskResultHilo, which they use to pass control among themselves.
            fsm.Add(new SPRiskReady(playerIndex));
            fsm.Add(new SPRiskWait(playerIndex));
            fsm.Add(new SPRiskResult(playerIndex));
            fsm.Add(new SPRiskLose(playerIndex));
            fsm.Add(new SPRiskWin(playerIndex));
            
            fsm.Start("Init");
            return fsm;
        }
        
        protected override void SetIndexToComponents()
        {
            base.SetIndexToComponents();
            ActivateTooltip();
        }

        protected override void Bind()
        {
            base.Bind();
            // Each subscription made in Bind is removed in Unbind with the same key and delegate.
            // Both keys carry this seat's Index, so each seat listens only to its own fields.
            Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(Index, "PlayerStatus")), OnPlayerStatusChanged);
            Model.EventManager.AddAction<long>(CommonUtils.Event(Index, "WinOffset"), WinOffset);
        }
        
        protected override void Unbind()
        {
            base.Unbind();
            Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(Index, "PlayerStatus")), OnPlayerStatusChanged);
            Model.EventManager.RemoveAction<long>(CommonUtils.Event(Index, "WinOffset"), WinOffset);
        }
        
        [Bind]
        private void OnGameStatusChanged(EFruitGameStatus fruitGameStatus)
        {
            // Receives the InvokeAllPlayers notification sent by ASGameBaseFruit when the table
            // status changes, and relays it to this player's FSM.
            Fsm.Invoke("OnGameStatusChanged", fruitGameStatus);
        }

        private void WinOffset(long offset)
        {
            Fsm.Invoke("OnWinOffset", offset);
        }

        private void OnPlayerStatusChanged()
        {
            EFruitPlayerStatus status = Model.Get(CommonUtils.Field(Index, "PlayerStatus"), EFruitPlayerStatus.Unknown);
            _statusSubscribers.ForEach(s => { s.SetPlayerStatus(status); });
        }
        
        [OnEnable]
        private void ActivateTooltip()
        {
            // Seats with Index 0 or below get no tooltip. This method runs both on enable and from
            // SetIndexToComponents, so either order of those calls reaches it.
            if (Index <= 0)
                return;
            TooltipController ttInfo = _tooltipsList.GetTooltip(Index);
            ttInfo.Initialize(Index, winTarget);
            _tooltipsList.RefreshList();
            Model.Set($"P{Index}PlayerVisible", true);
            Model.EventManager.Invoke("OnChangePlayerVisible", Index, true);
        }

        [OnDisable]
        private void DisableThis()
        {
            _tooltipsList.GetTooltip(Index).Disable();
            _tooltipsList.RefreshList();
            Model.Set($"P{Index}PlayerVisible", false);
            Model.EventManager.Invoke("OnChangePlayerVisible", Index, false);
        }
    }
}

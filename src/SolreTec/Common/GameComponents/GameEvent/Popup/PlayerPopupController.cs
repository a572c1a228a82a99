/*
 * Queues per-player game event popups and shows them one at a time. Messages come in through Show,
 * either called directly or from OnGameEvent when _bindOnGameEvent is set. Show places each
 * message in the queue according to its type. StartPopup dequeues one only when the Path is idle
 * and no popup object is active, then shows the matching popup, raises OnLogEvent and plays its
 * sound. Popups deactivate themselves when their animation ends, which frees the controller for
 * the next message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using SolreTec.Common.GameComponents.Stats;
using SolreTec.Common.Tools.Indexing;
using SolreTec.Common.Tools.Indexing.Localization;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Text;
using UnityEngine;
using Text = ZalmeNo.Text.Text;
using Vector3 = UnityEngine.Vector3;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    public class PlayerPopupController : MonoBehaviourLight, IIndexed
    {
        [SerializeField]
        private float _scaleMinimum = .85f;

        [SerializeField]
        private List<APlayerPopup> popups;

        /// <summary>
        /// Pending messages in display order; Show and RefreshSameCashEvents replace this queue
        /// rather than editing it in place.
        /// </summary>
        private Queue<PopupMessage> _popups = new Queue<PopupMessage>();

        [SerializeField]
        private bool _bindOnGameEvent;
        public int Index { get; set; }

        private void Awake()
        {
            Path = CPath.Create();
            // StartPopup is handed to OnRefresh with 0.1 second arguments; its guards make extra
            // calls do nothing while a popup is visible or the queue is empty.
            OnRefresh(StartPopup, .1f, .1f);
        }

        private void Start()
        {
            popups.ForEach(p => p.gameObject.SetActive(false));
            if (_bindOnGameEvent)
            {
                Model.EventManager.AddAction<PGameEvent>("OnGameEvent", OnGameEvent);
            }
        }

        private void OnDestroy()
        {
            if (_bindOnGameEvent)
            {
                Model.EventManager.RemoveAction<PGameEvent>("OnGameEvent", OnGameEvent);
            }
        }

        public void Show(EGameEventType type, string title, long value, string sound = null)
        {
            // Types not listed here are not queued, although StartPopup still runs below.
            switch (type)
            {
                case EGameEventType.Jackpot:
                    // A jackpot jumps to the head of the queue: the queue is rebuilt with it first
                    // and the earlier messages after it, in their old order.
                    var tempPopup = _popups.ToList();
                    _popups = new Queue<PopupMessage>();
                    _popups.Enqueue(new PopupMessage(type, title, value, sound));
                    foreach (var popup in tempPopup)
                    {
                        _popups.Enqueue(popup);
                    }

                    break;
                case EGameEventType.CashIn:
                case EGameEventType.CashOut:
                    _popups.Enqueue(new PopupMessage(type, title, value, sound));
                    RefreshSameCashEvents();
                    break;
                case EGameEventType.FinalBonus:
                    _popups.Enqueue(new PopupMessage(type, title, value, sound));
                    break;
            }

            if (!Path.IsPlaying)
            {
                StartPopup();
            }
        }

        public void StartPopup()
        {
            if (_popups.Count == 0)
                return;

            if (Path.IsPlaying)
                return;

            // A popup still visible from the previous message blocks the next one, so popups never
            // overlap.
            if (popups.Any(p => p.gameObject.activeSelf))
                return;

            var data = _popups.Dequeue();

            Path.Action(() =>
            {
                transform.localScale = GetScaleFactor();
                // The first popup whose PopupType matches is shown; if none matches, the message
                // is still logged and its sound played.
                popups.FirstOrDefault(p => p.PopupType == data.TypePopup)?.Show(data.Title,
                    GameUtils.GetFormattedValueString(data.Value), Index);

                var stateId = Model.GetLong("StateId");
                switch (data.TypePopup)
                {
                    case EGameEventType.CashIn:
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.CashIn, stateId, data.Value);
                        break;
                    case EGameEventType.Jackpot:
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.Jackpot, stateId, data.Value);
                        break;
                    case EGameEventType.FinalBonus:
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.FinalBonus, stateId, data.Value);
                        break;
                    case EGameEventType.CashOut:
                        // CashOut amounts are queued as positive values, so the sign is restored
                        // for the log: a cash-out of 30 is logged as -30.
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.CashOut, stateId, -data.Value);
                        break;
                }

                if (!string.IsNullOrEmpty(data.Sound))
                {
                    Settings.Invoke("OnSoundManagerPlay", data.Sound);
                }
            });
        }

        private void OnGameEvent(PGameEvent ev)
        {
            // Only parts whose Place equals Index are handled, so one event can queue a balance
            // popup, a jackpot and a final bonus, in that order.
            if (ev.Balance != null && ev.Balance.Place == Index)
            {
                long value = ev.Balance.Amount;
                // A zero balance change shows nothing; a negative one becomes a CashOut carrying
                // the absolute amount.
                if (value > 0)
                {
                    Show(EGameEventType.CashIn, Text.Get("app.game.cash_in"), ev.Balance.Amount, "cash_in");
                }
                else if (value < 0)
                {
                    Show(EGameEventType.CashOut, Text.Get("app.game.cash_out"), Math.Abs(ev.Balance.Amount), "cash_out");
                }
            }

            if (ev.Jackpot != null && ev.Jackpot.Place == Index)
            {
                var jp = ev.Jackpot;
                Show(EGameEventType.Jackpot, jp.Jackpot.JackpotName, jp.Amount, "jackpot");
            }

            if (ev.FinalBonus != null && ev.FinalBonus.Place == Index)
            {
                var eFb = ev.FinalBonus;
                Show(EGameEventType.FinalBonus, Text.Get("app.game.final_bonus"), eFb.Amount, "final_bonus");
            }
        }

        /// <summary>
        /// Nets all queued cash messages into one. Example: CashIn 100, Jackpot, CashOut 30 gives a
        /// sum of 70; the first CashIn is reused with value 70, and the new queue is Jackpot, then
        /// CashIn 70. The merged message goes behind every non-cash message and is dropped when the
        /// sum is 0.
        /// </summary>
        private void RefreshSameCashEvents()
        {
            var messages = _popups.ToList();
            if (messages.Count(p => p.TypePopup == EGameEventType.CashIn || p.TypePopup == EGameEventType.CashOut) > 1)
            {
                long sum = 0;
                messages.ForEach(p =>
                {
                    if (p.TypePopup == EGameEventType.CashIn)
                    {
                        sum += p.Value;
                        return;
                    }

                    if (p.TypePopup == EGameEventType.CashOut)
                        sum -= p.Value;
                });

                // The sign of the sum decides which kind survives, and the first message of that
                // kind has its Value overwritten.
                var res = messages.First(p => p.TypePopup == (sum >= 0 ? EGameEventType.CashIn : EGameEventType.CashOut));
                res.Value = Math.Abs(sum);

                _popups = new Queue<PopupMessage>
                (
                    messages.Where(p => p.TypePopup != EGameEventType.CashIn && p.TypePopup != EGameEventType.CashOut)
                );

                if (res.Value != 0)
                    _popups.Enqueue(res);
            }
        }

        private class PopupMessage
        {
            public EGameEventType TypePopup { get; }
            public string Title { get; }
            public long Value { get; set; }
            public string Sound { get; }

            public PopupMessage(EGameEventType typePopup, string title, long value, string sound)
            {
                Title = title;
                Value = value;
                Sound = sound;
                TypePopup = typePopup;
            }
        }

        /// <summary>
        /// Shrinks the popup as the smaller of PlayersCount and MaxPlayerCount rises from 5 to 8,
        /// clamped outside that range. Example: a count of 6 gives t = (6-8)/(5-8) ≈ 0.67 and a
        /// scale of 0.85 + 0.15 × 0.67 ≈ 0.95 with the default minimum. A count of 8 or more gives
        /// the minimum, and 5 or fewer gives 1.
        /// </summary>
        private Vector3 GetScaleFactor()
        {
            var maxPlayersCount = Mathf.Min(Model.GetInt("PlayersCount", 5), Model.GetInt("MaxPlayerCount", 8));
            var t = Mathf.InverseLerp(8, 5, maxPlayersCount);
            var s = Mathf.Lerp(_scaleMinimum, 1f, t);
            return Vector3.one * s;
        }
    }
}

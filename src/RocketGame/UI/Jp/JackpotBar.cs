/*
 * Drives the jackpot strip. UpdateList reads the Model's "Jackpots" list, orders it, puts keyed
 * jackpots in the middle, and hands the result to the pooled JackpotItem list. A pilot event
 * carrying a jackpot win finds the matching item, plays the "jp" sound and starts its win
 * sequence. It also stamps _lockTime, which drops list refreshes for five seconds. While the bar
 * is enabled, a coroutine plays glow animations in a wave across the active items and back. Hide
 * and Show flip both the GameObject and the Model flag "JackpotPanelActive", and hiding also stops
 * the glow through OnDisable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RocketGame.Systems;
using RocketGame.Tools;
using SolreTec;
using SolreTec.Systems;
using ZalmeNo;
using ZalmeNo.Audio;
using ZalmeNo.Audio.Controller;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Tools.Lists;
using UnityEngine;
using UnityEngine.UI;
using Log = ZalmeNo.Log;

namespace RocketGame.UI.Jp
{
    public class JackpotBar : ItemsListPoolReactive<JackpotItem, PEventJackpot>
    {
        [SerializeField]
        private RectTransform _emptySpaceForCenter;
        /// <summary>
        /// The layout spacer is shown only when fewer than this many jackpots are listed. With the
        /// default 6, four jackpots show it and six hide it.
        /// </summary>
        [SerializeField]
        private int _itemsForDisableCenter = 6;
        [SerializeField]
        private float _shineTimeDelayRate = 1.8f;
        [SerializeField]
        private float _glowDelay = .3f;
        [SerializeField]
        private float _glowBetweenWaveBack = .3f;
        [SerializeField]
        private float _glowPause = 1f;

        public bool testCJP = false;
        /// <summary>
        /// Time of the last jackpot win. Refreshes within five seconds of it are skipped.
        /// </summary>
        private DateTime _lockTime = DateTime.Now;

        protected override string Field => "Jackpots";

        protected override void Start()
        {
            base.Start();

            // Set ten seconds in the past, so the first list update isn't caught by the
            // five-second block that the initializer's DateTime.Now would cause.
            _lockTime = DateTime.Now.Subtract(TimeSpan.FromSeconds(10));
            
            Model.EventManager.AddAction<PPilotEvent>(nameof(OnPilotEvent), OnPilotEvent);
        }

        private void OnEnable()
        {
            StartCoroutine(AnimGlow());
        }

        private void OnDisable()
        {
            StopAllCoroutines();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            
            Model.EventManager.RemoveAction<PPilotEvent>(nameof(OnPilotEvent), OnPilotEvent);
        }

        protected override void UpdateList()
        {
            var jps = Model.Get<List<PEventJackpot>>(Field, null);

            // An empty or missing list hides the bar.
            if (jps == null || jps.Count == 0)
            {
                Hide();
                return;
            }

            // Ordering is applied only when some jackpot sets Order. OrderBy is stable, so equal
            // orders keep their incoming sequence, and an all-zero list keeps its original order.
            if (jps.Any(j => j.Order != 0))
            {
                jps = jps.OrderBy(jp => jp.Order).ToList();
            }

            var jpsOnside = jps.Where(j => !string.IsNullOrEmpty(j.JpKey)).ToList();
            jps = jps.Where(j => string.IsNullOrEmpty(j.JpKey)).ToList();

            // Keyed jackpots go into the middle of the plain ones, in their current order. Plain
            // [A, B, C, D, E] with keyed [K1, K2] gives index 2 and the list [A, B, K1, K2, C, D,
            // E].
            var index = jps.Count / 2;
            for (var i = 0; i < jpsOnside.Count; i++)
            {
                jps.Insert(index + i, jpsOnside[i]);
            }

            // Shows the bar again only if some pooled item is still active. It doesn't show it
            // otherwise.
            var active = GetListUI.Any(i => i.gameObject.activeSelf);
            if (active)
            {
                Show();
            }

            // Updates arriving within five seconds of a win are discarded, not queued. The next
            // update after that window applies in full.
            var block = DateTime.Now - _lockTime < TimeSpan.FromSeconds(5);
            if (block)
            {
                return;
            }

            var anyMinBet = jps.Any(i => i.MinBet != 0);
            Model.Set("MinBetPanelActive", anyMinBet);

            RefreshList(jps);

            // A large sibling index puts the spacer after the items.
            _emptySpaceForCenter.SetSiblingIndex(999);
            _emptySpaceForCenter.gameObject.SetActive(jps.Count < _itemsForDisableCenter);
        }

        public void Hide()
        {
            Model.Set("JackpotPanelActive", false);
            gameObject.SetActive(false);
        }

        public void Show()
        {
            Model.Set("JackpotPanelActive", true);
            gameObject.SetActive(true);
        }

        protected virtual void OnPilotEvent(PPilotEvent ev)
        {
            if (ev.JackpotEvent == null)
            {
                return;
            }

            // Items are matched by the JackpotId that SetData copied from the jackpot data.
            var item = GetListUI.Find(i => i.JackpotId == ev.JackpotEvent.Jackpot.JackpotId);
            if (item == null)
            {
                Log.Error($"Jackpot with index {ev.JackpotEvent.Jackpot.JackpotId} not found");
                return;
            }

            _lockTime = DateTime.Now;
            // The "jp" sound is stopped before it is played again.
            Settings.Invoke("OnSoundManagerStop", "jp");
            Settings.Invoke("OnSoundManagerPlay", "jp");
            item.SetWin(ev.JackpotEvent.Amount, (long)ev.JackpotEvent.Jackpot.JackpotId);
        }

        /// <summary>
        /// One cycle is a forward pass over active items, a short pause, a backward pass when more
        /// than one item is active, then a longer pause. With three active items and default
        /// timings that is 0.9 + 0.3 + 0.9 + 1 = 3.1 seconds.
        /// </summary>
        private IEnumerator AnimGlow()
        {
            while (true)
            {
                for (var i = 0; i < GetListUI.Count; i++)
                {
                    if (GetListUI[i].GameObject.activeSelf)
                    {
                        // GlowAnim is null outside the Ready state. A winning item skips its glow
                        // but still takes its delay slot, which keeps the wave spacing even.
                        if (GetListUI[i].GlowAnim != null)
                        {
                            GetListUI[i].GlowAnim.Play();
                        }

                        yield return new WaitForSeconds(_glowDelay);
                    }
                }


                yield return new WaitForSeconds(_glowBetweenWaveBack);
                var count = GetListUI.Count(obj => obj.GameObject.activeSelf);
                if (count > 1)
                {
                    for (var i = GetListUI.Count - 1; i >= 0; i--)
                    {
                        if (GetListUI[i].GameObject.activeSelf)
                        {
                            if (GetListUI[i].GlowAnim != null)
                            {
                                GetListUI[i].GlowAnim.Play();
                            }

                            yield return new WaitForSeconds(_glowDelay);
                        }
                    }
                }

                yield return new WaitForSeconds(_glowPause);
            }
        }
    }

    /// <summary>
    /// An immutable pair of message and flag, both set only through the constructor.
    /// </summary>
    public class JackpotMinBetData
    {
        public string Msg { get; private set; }
        public bool ActiveJp { get; private set; }

        public JackpotMinBetData(string kfMsg, bool activeJp)
        {
            Msg = kfMsg;
            ActiveJp = activeJp;
        }
    }
}

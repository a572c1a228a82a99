/*
 * Spawns payout figures when the bound man-drop event fires. A drop with a device whose player has
 * a registered anchor becomes a player figure that flies to that seat immediately. Every other
 * drop is queued and released one at a time as a bot figure flying to the shared anchor. Releases
 * are spaced by delaySpawn and happen only in the Play state, or before any state exists. Entering
 * the bet state discards the queue, and all figures are scaled down as the player count grows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Base;
using ZalmeNo.Model;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Internal.Proto.QuadaNia;
using Rocket.State;
using Rocket.State.Props;
using RocketGame.UI.State;
using SolreTec.Common.Device;
using ZalmeNo;
using UnityEngine;

namespace RocketGame.Drop {
    public class RocketDropSystem : ARocketStateBehaviour {

        /// <summary>
        /// Bot and player figure prefabs are indexed by the RocketSkin setting, so each array needs
        /// an entry for every skin index.
        /// </summary>
        [SerializeField] private RocketDrop[] botSkins;
        [SerializeField] private RocketDropPlayer[] playerSkins;
        
        [SerializeField] private Transform manPlayerContainer;
        [SerializeField] private Transform manContainer;
        [SerializeField] private Transform manDropPoint;
        [SerializeField] private Transform anchorOtherDrops;
        [SerializeField] private float delaySpawn = 0.05f;
        
        /// <summary>
        /// Scale used at 8 or more players; 5 or fewer players get full scale.
        /// </summary>
        [SerializeField] private float _scaleMinimum =0.8f;

        /// <summary>
        /// True while the delaySpawn gap after a bot spawn has not yet elapsed.
        /// </summary>
        private bool _delay;
        
        private Queue<DropData> _queue = new Queue<DropData>();
        
        
        [OnStart]
        private void StartThis()
        {
            _queue = new Queue<DropData>();
        }
        
        [Bind]
        private void OnManDrop(ulong value, string cur, APlayerDevice device = null) {
            if (device!=null)
            {
                // The anchor is looked up by player index; index 2 reads "P2Anchor". When it is
                // not set, the drop falls through to the bot queue.
                var anchor = ZalmeNo.Settings.Model.Get($"P{device.PlayerIndex}Anchor", (Transform)null);
                var skinIndex = ZalmeNo.Settings.Model.GetInt("RocketSkin", 0);
                var drop = playerSkins[skinIndex];
                if (anchor != null)
                {
                    var man =  Instantiate(drop, manDropPoint.position, Quaternion.identity, manPlayerContainer);
                    man.transform.localScale = GetScaleFactor();
                    man.SetValue((long)value, cur);
                    man.SetSkin(device);
                    man.SetMove(anchor);
                    return;
                }
            }
            
            // Drops without a device, or without a seat anchor, share the bot queue.
            _queue.Enqueue(new DropData {Value = (long) value, Cur = cur});
            ApplySpawn();
        }

        private void ApplySpawn()
        {
            // A drop arriving during the gap stays queued; the pending step drains it.
            if (_delay || _queue.Count <=0)
            {
                return;
            }

            // Outside Play the item stays queued. ApplySpawn is only called again when the next
            // drop arrives.
            if (StateCurrent!= null && StateCurrent.GameState != PEventGameState.Play)
            {
                return;
            }
            // The flag is set before spawning, so nothing else spawns until the delay step clears
            // it.
            _delay = true;
            var dropData = _queue.Dequeue();
                
            var skinIndex = ZalmeNo.Settings.Model.GetInt("RocketSkin", 0);
            var drop = botSkins[skinIndex];
            var man =  Instantiate(drop, manDropPoint.position, Quaternion.identity, manContainer);
            man.transform.localScale = GetScaleFactor();
            man.SetValue(dropData.Value, dropData.Cur); 
            man.SetMove(anchorOtherDrops);
            Log.Debug($"<color=red>Drop value:</color> {dropData.Value} {dropData.Cur}");
            // Each step clears the flag and recurses, draining the queue one item per delaySpawn.
            // With three items and 0.05 s, they spawn at 0, 0.05 and 0.10 s.
            Path = CPath.Create().Wait(delaySpawn).Action(() =>
            {
                _delay = false;
                ApplySpawn();
            });
        }

        protected override void SetBetStatus()
        {
            // Replaces Path with an empty one and drops any queued values, so no queued value from
            // the previous round is spawned during betting.
            Path = CPath.Create();
            _delay = false;
            _queue = new Queue<DropData>();
        }

        protected override void SetPlayStatus()
        {            
        }

        protected override void SetLoseStatus()
        {
        }
        
        private Vector3 GetScaleFactor()
        {
            // The player count is mapped so that 5 gives 1 and 8 gives 0. For example, 6 players
            // gives 0.667, so the scale is 0.8 + 0.2·0.667 ≈ 0.93. When PlayersCount is unset, 5
            // is assumed.
            return Vector3.one *
                   Mathf.Lerp(_scaleMinimum, 1, Mathf.InverseLerp(8, 5,Model.GetInt("PlayersCount", 5)));
        }
        
        private class DropData {
            public long Value;
            public string Cur;
        }
    }
}

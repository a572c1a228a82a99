/*
 * Shows a level badge for the current multiplier during flight: a label, one of the gradient
 * objects, and a popup animation with a sound when the level rises. Nine levels are defined, with
 * thresholds in the units returned by KfSrv, and StartThis derives each level's upper bound from
 * the next threshold. ApplyState moves the level up based on the bound state's Value, and the Bet
 * phase resets it to level 0.
 */
using System;
using System.Collections.Generic;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Tools.Anims.VFX;
using ZalmeNo.Utils;
using UnityEngine;

namespace RocketGame.UI.State
{
    public class KfStatus : ARocketStateBehaviour
    {
        private class KfStatusData
        {
            /// <summary>
            /// An index into gradients, or -1 for no gradient object.
            /// </summary>
            public int Level;
            public int Gradient;
            public ulong Kf;
            public ulong MaxKf;
        }
        [SerializeField] private GameObject[] gradients;
        [SerializeField] private TMPro.TMP_Text tLabel;
        [SerializeField] private LandeDex upStateAnim;
        
        private List<KfStatusData> _statusDatas;
        private KfStatusData _currentKfStatus;
        private int _nextKf;
        private int _level;

        public KfStatus()
        {
            _statusDatas = new List<KfStatusData>()
            {
                new ()
                {
                    Level = 0,
                    Gradient = -1,
                    Kf = 0,
                },
                new ()
                {
                    Level = 1,
                    Gradient = 0,
                    Kf = 3.0f.KfSrv(),
                },
                new ()
                {
                    Level = 2,
                    Gradient = 1,
                    Kf = 6.0f.KfSrv(),
                },
                new ()
                {
                    Level = 3,
                    Gradient = 1,
                    Kf = 12.0f.KfSrv(),
                },
                new ()
                {
                    Level = 4,
                    Gradient = 2,
                    Kf = 20.0f.KfSrv(),
                },
                new ()
                {
                    Level = 5,
                    Gradient = 2,
                    Kf = 50.0f.KfSrv(),
                },
                new ()
                {
                    Level = 6,
                    Gradient = 2,
                    Kf = 100.0f.KfSrv(),
                },
                new ()
                {
                    Level = 7,
                    Gradient = 2,
                    Kf = 200.0f.KfSrv(),
                },
                new ()
                {
                    Level = 8,
                    Gradient = 2,
                    Kf = 500.0f.KfSrv(),
                }
            };
            _nextKf = -1;
            // Starts at -1 so the first refresh always applies; going from -1 to level 0 shows no
            // animation or sound.
            _level = -1;
        }

        [OnStart]
        void StartThis()
        {
            SetKfStatusData(0);
            for (int i = 0; i < _statusDatas.Count; i++)
            {
                // Each level ends where the next one begins; the last level gets 9999999 as its
                // bound.
                _statusDatas[i].MaxKf = i + 1 < _statusDatas.Count ? _statusDatas[i + 1].Kf : 9999999;
            }
        }

        protected override void SetBetStatus()
        {
            SetKfStatusData(0);
        }

        protected override void SetPlayStatus()
        {
        }

        protected override void SetLoseStatus()
        {
        }

        protected override void ApplyState(PPilotState state)
        {
            base.ApplyState(state);
            if (state.GameState != PEventGameState.Play) return;
            // Advances one level per state update, so a jump across several thresholds climbs over
            // successive updates. At level 1, a Value above level 3's threshold gives level 2 now
            // and level 3 on the next update.
            if (state.Value >= _currentKfStatus.MaxKf)
            {
                SetKfStatusData(_currentKfStatus.Level + 1);
            }
        }

        void SetKfStatusData(int index)
        {
            // An index past the table stays on the top level, so reaching the top level's bound
            // causes no change.
            if (index >= _statusDatas.Count)
            {
                index = _statusDatas.Count - 1;
            }

            _currentKfStatus = _statusDatas[index];
            RefreshLevel();
        }

        void RefreshLevel()
        {
            // If the level is unchanged, nothing is touched, so repeated updates replay nothing.
            if (_level == _currentKfStatus.Level) return;

            // Only rises above level 0 animate; dropping back to level 0 at Bet is silent.
            if (_currentKfStatus.Level > _level && _currentKfStatus.Level > 0)
            {
                upStateAnim.Play();
                // The sound depends on the gradient group, so levels sharing a gradient share a
                // sound.
                switch (_currentKfStatus.Gradient)
                {
                    case 0:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "popup_good");
                        break;
                    case 1:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "popup_awesome");
                        break;
                    case 2:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "popup_outstanding");
                        break;
                }
            }

            _level = _currentKfStatus.Level;

            // The label key is built from the level number; level 0 gets an empty label.
            tLabel.text = _level > 0 ? $"app.game.kf_status.level_{_level}".TextLocalization() : "";

            // All gradients are switched off before the one for this level is enabled.
            gradients.ForEach(g => g.SetActive(false));

            if (_currentKfStatus.Gradient >= 0)
            {
                gradients[_currentKfStatus.Gradient].SetActive(true);
            }
        }
    }
}

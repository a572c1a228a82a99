/*
 * Plays one player's win presentation. OnShowWin sets the total text and starts the sum animation
 * for each place with a nonzero win. It then builds a path that waits, shows the fader and sum
 * animation with a sound, waits again, and hides them as the coins play. Update advances this path
 * by deltaTime times a shared speed factor; WinStop raises that factor to _fastSpeed, and
 * WinHardStop replaces a running path with an empty one. Every speed change is applied to both
 * animations and to the coin particles.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;

namespace FruitSlots._SRC.Player
{
    public class FruitPlayerWin : AIndexedBinder
    {
        [SerializeField] private LandeDex _faderAnim;
        [SerializeField] private LandeDex _winSumAnim;
        [SerializeField] private TMP_Text _winSum;
        [SerializeField] private List<FruitWinSectorSum> _sumSectorsData;
        [SerializeField] private ParticleSystem _coinsEffect;
        [SerializeField] private float _fastSpeed = 3f;

        [SerializeField] private float _showWinDelay = 0.75f;
        [SerializeField] private float _showWinTime = 0.5f;

        /// <summary>
        /// Keyed by symbol id and built in Start, so duplicate symbols in the list make
        /// ToDictionary throw, and a place whose symbol has no entry throws KeyNotFoundException in
        /// OnShowWin.
        /// </summary>
        private Dictionary<int, FruitWinSectorSum> SumSectors { get; set; } = null!;
        private long _currentWin;

        private float _currentSpeed = 1f;
        private CPath? _path;

        private void Start()
        {
            SumSectors = _sumSectorsData.ToDictionary(s => s.Symbol, s => s);
        }

        protected override void Update()
        {
            base.Update();
            // Scaled time: at speed 3, one real second advances the path by three seconds, so the
            // 0.75 s delay passes in 0.25 s.
            _path?.Update(Time.deltaTime * _currentSpeed);
        }

        protected override void Bind()
        {
            base.Bind();
            Model.EventManager.AddAction<PInstantFruitSlotBet>(CommonUtils.Event(Index, "WinShow"), OnShowWin);
            Model.EventManager.AddAction(CommonUtils.Event(Index, "WinHardStop"), OnWinHardStop);
            Model.EventManager.AddAction(CommonUtils.Event(Index, "WinStop"), OnWinStop);
        }

        protected override void Unbind()
        {
            base.Unbind();
            Model.EventManager.RemoveAction<PInstantFruitSlotBet>(CommonUtils.Event(Index, "WinShow"), OnShowWin);
            Model.EventManager.RemoveAction(CommonUtils.Event(Index, "WinHardStop"), OnWinHardStop);
            Model.EventManager.RemoveAction(CommonUtils.Event(Index, "WinStop"), OnWinStop);
        }

        private void TestShowWin()
        {
            var win = new PInstantFruitSlotBet
            {
                TotalBet = 100,
                TotalWin = 1000
            };

            win.Places.Add(new[]
            {
                new PInstantFruitSlotBetPlace
                {
                    Symbol = 2,
                    Win = 100
                }, new PInstantFruitSlotBetPlace
                {
                    Symbol = 4,
                    Win = 200
                }, new PInstantFruitSlotBetPlace
                {
                    Symbol = 1,
                    Win = 500
                }
            });  
            
            OnShowWin(win);
        }

        private void OnShowWin(PInstantFruitSlotBet win)
        {
            // Resets the speed to normal, since an earlier WinStop may have left it fast.
            UpdateSpeeds(1f);
            SetWin((long)win.TotalWin);
            // Places with a zero win are skipped.
            foreach (var place in win.Places.Where(p => p.Win != 0))
                SumSectors[place.Symbol].Play(place.Win);
            _path = CPath.Create().Wait(_showWinDelay).Action(() =>
            {
                _faderAnim.Play();
                Model.EventManager.Invoke("OnSoundManagerPlay", "sum_appear");
                _winSumAnim.Play();
            }).Wait(_showWinTime).Action(() =>
            {
                _faderAnim.Stop();
                _winSumAnim.Stop();
                Model.EventManager.Invoke("OnSoundManagerPlay", "coins");
                _coinsEffect.Play();
            });
        }

        private void OnWinHardStop()
        {
            // Only acts while the path is still playing. The two animations are stopped here
            // because the final actions of the replaced path will no longer run; the coin effect
            // is left alone.
            if (_path is { IsPlaying: true })
            {
                _faderAnim.Stop();
                _winSumAnim.Stop();
                _path = CPath.Create();
            }
        }

        private void OnWinStop()
        {
            UpdateSpeeds(_fastSpeed);
        }

        private void UpdateSpeeds(float speed)
        {
            _currentSpeed = speed;
            
            _faderAnim.SpeedRate = speed;
            _winSumAnim.SpeedRate = speed;

            // The main module returned by ParticleSystem is a struct whose setters write through
            // to the system, so assigning to the local copy still takes effect.
            var mainModuel = _coinsEffect.main;
            mainModuel.simulationSpeed = speed;
        }

        private void HardSet(long value)
        {
            Path = null;
            Model.EventManager.Invoke("OnSoundManagerStop", "balance_count");
            SetWin(value);
        }

        private void SetWin(long value)
        {
            _currentWin = value;
            // Puts a plus sign in front of the formatted total.
            _winSum.text = "+" + GameUtils.FormatValue(_currentWin);
        }
    }
}

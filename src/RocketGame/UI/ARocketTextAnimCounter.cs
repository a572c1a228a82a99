/*
 * Abstract animated counter that moves the shown number from its current value to a goal over
 * time. Each step is formatted with GameUtils.GetFormattedValueString and a stored currency
 * format. The counter state and the inherited Path are shared: SetTextAnim, SetHardText and
 * ResetText each assign a fresh Path, and SetAfterPath appends to the existing one. Subclasses
 * supply text, color and transform access, which the scale-pulse and color-flash animations drive.
 */
using System;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Text;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.VFX.TMPBlink;

namespace RocketGame.UI
{
    public abstract class ARocketTextAnimCounter : MonoBehaviourExt
    {
        /// <summary>
        /// False from the start of a count until its final action writes the goal value.
        /// </summary>
        public bool AnimDone { get; private set; } = true;
        public Color colorAnim = Color.white;

        private string _currencyFormat = "";
        private long _currentValue;
        private long _goalValue;
        private CPath _colorPath;
        
        private Transform _textTransform;

        protected abstract void SetText(string text);
        protected abstract void SetColor(Color clr);
        protected abstract Color GetColor();
        protected abstract Transform GetTextTransform();

        [OnStart]
        protected void StartThis()
        {
            AnimDone = true;
            _textTransform = GetTextTransform();
        }

        /// <summary>
        /// currency is stored only when given, so later calls without it keep the previous format.
        /// </summary>
        public void SetTextAnim(float time, long to, string currency = null, float delay = 0)
        {
            if (currency != null)
            {
                _currencyFormat = currency;
            }

            // A call with the goal already set is ignored, even while the count toward it is still
            // running, so repeated calls don't restart it.
            if (_goalValue == to)
            {
                return;
            }

            AnimDone = false;
            _goalValue = to;

            Path = CPath.Create();
            // The count starts from _currentValue, which may be partway through an interrupted
            // count. For example, from 40 to 100 over 2 seconds it passes about 70 at 1 second,
            // and each float step is truncated to long.
            EasingPath.EasingLinear(Path.Wait(delay), time, _currentValue, to, f =>
            {
                _currentValue = (long) f;
                SetText(SolreTec.GameUtils.GetFormattedValueString(_currentValue, _currencyFormat));
            }).Action(() =>
            {
                // The final action writes the exact goal, because truncation can leave the last
                // step short of it.
                SetText(SolreTec.GameUtils.GetFormattedValueString(_goalValue, _currencyFormat));
                AnimDone = true;
            });
        }

        public void ScaleAnim(float timeIn, float timeOut, float wait, float scale = 1.2f)
        {
            // Scale sequence, innermost first: bounce from 1 to scale over timeIn, then three
            // steps of wait*0.33 each swinging between scale and 1.1×scale, then back to 1 over
            // timeOut. With scale 1.2 it goes 1 → 1.2 → 1.32 → 1.2 → 1.32 → 1, with z kept at 1.
            EasingPath.EasingLinear(EasingPath.EasingLinear(
                EasingPath.EasingLinear(
                    EasingPath.EasingLinear(
                        EasingPath.EasingBounceEaseIn(CreateNewPath(), timeIn, 1, scale, f =>
                            {
                                _textTransform.localScale = new Vector3(f, f, 1f);
                            }),
                        wait * 0.33f, scale, scale * 1.1f, f =>
                        {
                            _textTransform.localScale = new Vector3(f, f, 1f);
                        }),
                    wait * 0.33f, scale * 1.1f, scale, f =>
                    {
                        _textTransform.localScale = new Vector3(f, f, 1f);
                    }),
                wait * 0.33f, scale, scale * 1.1f, f =>
                {
                    _textTransform.localScale = new Vector3(f, f, 1f);
                }), timeOut, scale * 1.1f, 1, f =>
            {
                _textTransform.localScale = new Vector3(f, f, 1f);
            });
        }

        public void ColorAnim(float time)
        {
            var start = Color.white;
            
            // The previous flash path is cleared so that two flashes don't write the color at
            // once.
            _colorPath?.Clear();
            // start is read through GetColor when the path begins, not when ColorAnim is called.
            // The flash eases toward colorAnim over 40% of time, holds for 20%, then eases back
            // over 40%; for example, time 1 gives 0.4 s, 0.2 s and 0.4 s.
            _colorPath = EasingPath.EasingCircEaseIn(
                EasingPath.EasingCubicEaseOut(CreateNewPath().Action(() => start = GetColor()), time * 0.4f, 0, 1,
                    f =>
                    {
                        SetColor(Color.Lerp(start, colorAnim, f));
                    }).Wait(time*0.2f), time * 0.4f, 1, 0,
                f => { SetColor(Color.Lerp(start, colorAnim, f)); });
        }

        public void ResetText()
        {
            // Zeroing both values makes the next SetTextAnim count up from 0, and it won't be
            // skipped by the equal-goal check unless its goal is 0.
            _goalValue = 0;
            _currentValue = 0;
            SetText("");
            Path = CPath.Create();
        }

        public void SetFormat(string currency)
        {
            _currencyFormat = currency;
        }

        public void SetHardText(long to)
        {
            Path = CPath.Create();
            _currentValue = to;
            _goalValue = to;
            SetText(SolreTec.GameUtils.GetFormattedValueString(_currentValue, _currencyFormat));
        }

        /// <summary>
        /// If a path exists, the hard set is queued after its current steps; otherwise it is
        /// applied at once.
        /// </summary>
        public void SetAfterPath(long to)
        {
            if (Path == null)
            {
                SetHardText(to);
                return;
            }

            Path.Action(() => SetHardText(to));
        }
    }
}

/*
 * Shows the main multiplier during flight, easing the displayed number toward each new Value over
 * one tick. Every displayed step is published to the model as "MainKfView", which RocketGrab
 * reads. The tick length comes from the model, the Bet phase resets and hides the number, and the
 * Win phase shows the final Value at once.
 */
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;

namespace RocketGame.UI.State
{
    public class MainKf : ARocketStateBehaviour
    {
        [SerializeField] private float _mSpaceRate = 0.66f;
        [SerializeField] private TMPro.TMP_Text _tbKf;
        [SerializeField] private LandeDex _changePosWithStatus;
        [SerializeField] private LandeDex _openKf;
        
        private float _tickTime = 0.1f;
        private long _currentTargetValue = 100;
        private long _currentValue = 100;
        private bool _posChanged;

        private long CurrentValue
        {
            get => _currentValue;
            set
            {
                _currentValue = value;
                // Each write also goes to the model, so readers of "MainKfView" follow the
                // animation step by step.
                Model.Set("MainKfView", value);
            }
        }

        [OnStart]
        protected void StartInit()
        {
            SetTextKf("");
            // Set to zero so the first Play value never matches the target and always starts an
            // easing.
            _currentTargetValue = 0;
        }

        [Model.Bind("OnTickTimeChanged")]
        public void OnTickTimeChanged()
        {
            // Converts milliseconds to seconds; a missing TickTime gives 200 ms, which becomes 0.2
            // s.
            _tickTime = Model.GetLong("TickTime", 200) / 1000f;
        }

        protected override void ApplyState(PPilotState state)
        {
            base.ApplyState(state);
            if (state.GameState != PEventGameState.Play) return;
            // The position animation plays once per round, when Value first reaches 300;
            // SetBetStatus re-arms it.
            if (!_posChanged && state.Value >= 300)
            {
                _posChanged = true;
                _changePosWithStatus.Play();
            }

            TickIntervals((long) state.Value);
        }

        private void TickIntervals(long targetValue)
        {
            if (_currentTargetValue == targetValue) return;
            _currentTargetValue = targetValue;
            var kfNormalize = CurrentValue;
            // Replaces the running easing, so a new target starts from the number currently shown
            // rather than from the old target.
            Path = EasingPath.EasingLinear(CPath.Create(), _tickTime, kfNormalize, targetValue,
                f =>
                {
                    // The shown value never drops below 100.
                    CurrentValue = System.Math.Max((long)f, 100);
                    SetTextKf($"app.values.format.kf".TextLocalization(CurrentValue));
                });
        }

        protected override void SetBetStatus()
        {
            CurrentValue = 100;
            Path = null;
            SetTextKf("");
            _posChanged = false;
            _changePosWithStatus.ResetThis();
            _openKf.ResetThis();
        }

        protected override void SetPlayStatus()
        {
            _openKf.Play();
        }

        protected override void SetLoseStatus()
        {
            Path = null;
            SetTextKf($"app.values.format.kf".TextLocalization((long) StateCurrent.Value));
        }

        void SetTextKf(string text)
        {
            var v = !string.IsNullOrEmpty(text);

            _tbKf.gameObject.SetActive(v);
            if (v)
            {
                // Monospace wraps every run except the dot. With font size 50 and rate 0.66,
                // "2.50" gets a width of about 33 per digit, while the dot keeps its normal width.
                var tempText = text.Replace(".", $"</mspace>.<mspace={(_tbKf.fontSize * _mSpaceRate)}>");
                tempText = $"<mspace={(_tbKf.fontSize * _mSpaceRate)}>{tempText}</mspace>";

                _tbKf.text = tempText;
            }
        }
    }
}

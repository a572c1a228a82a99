/*
 * Tints a UI Image by evaluating its gradient at a progress value in 0..1. Progress updates take
 * effect only between Run and Stop. ResetThis restores the gradient's starting colour keys and the
 * colour at 0.
 */
using RocketGame.Events;
using ZalmeNo.Model;

using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.Bg {
    public class BackgroundCloud : MonoBehaviour, IObjectProgress {

        [SerializeField] protected Gradient m_Gradient;

        protected Image m_Body;

        protected bool _isStart;

        protected Gradient _defaultGradient;

        private void Awake() {
            Init();
        }

        private void Init() {
            m_Body = GetComponent<Image>();
            // Copies the colour keys as they are at Awake, so ResetThis can restore them if
            // m_Gradient's keys are changed later.
            _defaultGradient = new Gradient() {colorKeys = {}};
            _defaultGradient.colorKeys = m_Gradient.colorKeys;
            SetRate(0);
        }

        /// <summary>
        /// Before Run, or after Stop, progress values are ignored and the current colour is kept.
        /// </summary>
        public void SetProgress(float globalProgress)
        {
            if (!_isStart)
            {
                return;
            }
            SetRate(globalProgress);
        }

        public void Run()
        {
            _isStart = true;
        }

        public void Stop()
        {
            _isStart = false;
        }

        public void ResetThis()
        {
            m_Gradient.colorKeys = _defaultGradient.colorKeys;
            SetRate(0);
        }

        private void SetRate(float value)
        {
            m_Body.color = m_Gradient.Evaluate(value);
        }
    }
}

/*
 * Animates the rocket game's background from a single rate value that climbs with time during play
 * and eases back to zero on stop. The rate drives three things: a clamped progress passed to every
 * child IObjectProgress, a speed from m_SpeedCurve that fades the clouds in and scrolls the fog,
 * and a multiplier from m_MultipleCurve. The multiplier's ratio to m_MaxMultiplier picks gradient
 * colors for the body and fog and for the shared BackgroundColor model value. State hooks from the
 * base class switch the children and this component between running, stopping and resetting.
 */
using System.Linq;
using ZalmeNo.Base;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Anims;
using UnityEngine;
using UnityEngine.UI;
using RocketGame.UI.State;

namespace RocketGame.Bg
{
    public class RocketBackground : ARocketStateBehaviour, IMultiplierable
    {
        [SerializeField] public Vector2[] _directions;

        [SerializeField] public Vector2 _directionOffsetFog;

        [SerializeField] private float _maxStarsMoveSpeed;

        [SerializeField] [Range(0f, 5f)] private float _starsOffsetMoveSpeed;
        [SerializeField] protected AnimationCurve m_SpeedCurve;

        [SerializeField] protected AnimationCurve m_MultipleCurve;

        [SerializeField] protected float m_MaxMultiplier = 32f;

        [SerializeField] protected Gradient m_Gradient;
        [SerializeField] protected Gradient m_GradientLight;
        [SerializeField] protected Gradient m_FogGradient;

        [SerializeField] protected Image m_Body;
        [SerializeField] protected Image m_CloudTop;
        [SerializeField] protected Image m_CloudBottom;

        [SerializeField] protected Image m_Fog;

        [SerializeField] protected Image _test;

        [Header("Lose")] [SerializeField] private float timeStop;
        [SerializeField] private EEasingType easingStop;

        private bool _isRun;
        private float _multiplierRatio;
        private float _rate;
        private float _speed;

        private Vector2 _textureOffset;

        public Vector2 Direction { get; set; }

        protected float _multiplier;

        public float Multiplier
        {
            get => _multiplier;
            set
            {
                _multiplier = value;
                SetMultiplierRatio(_multiplier / m_MaxMultiplier);
            }
        }

        private System.Collections.Generic.List<IObjectProgress> _speedObjects;
        
        [OnAwake]
        protected void Init()
        {
            // Stop clears _isRun first, so the SetSpeed call after it returns without touching the
            // materials.
            Stop();
            SetSpeed(0f);

            // Child progress objects are collected once, here.
            _speedObjects = GetComponentsInChildren<IObjectProgress>().ToList();
        }

        [OnUpdate]
        private void Animate()
        {
            // The rate rises by one per second of play and stops growing at m_MaxMultiplier; with
            // 32, it tops out after 32 seconds.
            if (!_isRun || _rate >= m_MaxMultiplier) return;

            SetRate(_rate + Time.deltaTime);
        }

        protected override void SetBetStatus()
        {
            _speedObjects.ForEach(obj =>
            {
                obj.Stop();
                obj.ResetThis();
            });

            _speed = 0f;

            // Bet resets the fog offset and color and hides both clouds directly, since SetSpeed
            // and SetMultiplierRatio ignore calls while not running.
            m_Fog.material.mainTextureOffset = new Vector2(0.32f, 0f);
            m_Fog.material.SetColor("_Main_Color", m_FogGradient.Evaluate(0f));
            
            m_CloudTop.material.SetFloat("_Alpha", 0);
            m_CloudBottom.material.SetFloat("_Alpha", 0);

            Stop();
        }
        
        protected override void SetPlayStatus()
        {
            Run();
        }

        protected override void SetLoseStatus()
        {
            _speedObjects.ForEach(obj =>
            {
                obj.Stop();
            });
            Stop();
        }

        private void Run()
        {
            // Clearing Path discards the ease-out created by Stop before play resumes.
            Path = null;

            _speedObjects.ForEach(obj =>
            {
                obj.Run();
            });
            
            _isRun = true;
        }

        private void Stop()
        {
            // The current rate is captured so the eased callback lerps from it to zero; starting
            // from 10, the rate is 5 at f = 0.5.
            var rateCurrent = _rate;
            _isRun = false;

            Path = CPath.Create();
            EasingTools.GetEasingFunc(easingStop)(Path, timeStop, 0f, 1f, f => { SetRate(Mathf.Lerp(rateCurrent, 0f, f)); });
        }

        private void SetRate(float rate)
        {
            _rate = rate;
            _speedObjects.ForEach(obj =>
            {
                // Children see the rate as a 0..1 fraction of m_MaxMultiplier; rate 8 of 32 gives
                // 0.25.
                obj.SetProgress(Mathf.Clamp01(rate / m_MaxMultiplier));
            });
            
            SetSpeed(m_SpeedCurve.Evaluate(_rate));
            Multiplier = m_MultipleCurve.Evaluate(_rate);
        }

        private void SetSpeed(float value)
        {
            // While stopped, the rate still updates the children and Multiplier, but the clouds,
            // fog and body colors stay as they are.
            if (!_isRun) return;

            _speed = value;

            // Clouds reach full alpha once speed reaches 2/3, because 1.5 × speed is clamped to 1.
            m_CloudTop.material.SetFloat("_Alpha", Mathf.Clamp(1.5f * _speed, 0f, 1f));
            m_CloudBottom.material.SetFloat("_Alpha", Mathf.Clamp(1.5f * _speed, 0f, 1f));

            // The fog offset grows by speed times direction per second, independent of frame rate.
            m_Fog.material.mainTextureOffset += _speed * _directionOffsetFog * Time.deltaTime;
        }

        private void SetMultiplierRatio(float value)
        {
            if (!_isRun) return;
            
            _multiplierRatio = value;
            
            m_Body.material.SetColor("_GradTopLeftCol", m_Gradient.Evaluate(_multiplierRatio));
            m_Body.material.SetColor("_GradTopRightCol", m_Gradient.Evaluate(_multiplierRatio));
            // The bottom-left corner uses the light gradient, brightened by one eighth of white.
            m_Body.material.SetColor("_GradBotLeftCol", m_GradientLight.Evaluate(_multiplierRatio) + Color.white / 8);
            m_Body.material.SetColor("_GradBotRightCol", m_Gradient.Evaluate(_multiplierRatio));

            m_Fog.material.SetColor("_Main_Color", m_FogGradient.Evaluate(_multiplierRatio));

            Model.Set("BackgroundColor", m_GradientLight.Evaluate(_multiplierRatio));
            m_Fog.material.SetColor("_Main_Color", m_FogGradient.Evaluate(_multiplierRatio));
        }

        [OnDestroy]
        private void CustomOnDestroy()
        {
            SetBetStatus();
        }
    }
}

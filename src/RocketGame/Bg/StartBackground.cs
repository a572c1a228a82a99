/*
 * Scrubs the start animation by hand: the Animator runs at speed zero, and each SetAnim call jumps
 * it to a normalized time read from m_TimeCurve at the current rate. During play, the rate
 * advances by speedPlayRate times a speed scale until it reaches the time of the curve's last key.
 * Lose eases the speed scale to zero. Bet eases the rate back to zero and restarts the child fade
 * objects.
 */
using System.Linq;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using UnityEngine;
using UnityEngine.UI;
using RocketGame.UI.State;
using EasingTools = ZalmeNo.Tools.Anims.EasingTools;

namespace RocketGame.Bg
{
    public class StartBackground : ARocketStateBehaviour
    {
        [Header("Play")]
        [SerializeField] private float speedPlayRate = 1f;

        [SerializeField] private Gradient m_Gradient;
        [SerializeField] private Image[] m_FillImages;
        [SerializeField] private AnimationCurve m_TimeCurve;
        private StartedBGObject[] _startedBgObjects;
        
        [Header("Lose")]
        [SerializeField] private float timeStop;
        [SerializeField] private EEasingType easingStop;
        
        [Header("Reset")]
        [SerializeField] private float timeToStart;
        [SerializeField] private EEasingType easingReset;

        private bool _isRun;
    
        private Animator _animatorBg;
    
        private float _speedScale = 1f;
        
        private float _rate;

        private float _ratePlayMax = 10f;

        [OnAwake]
        private void Init()
        {
            _animatorBg = GetComponent<Animator>();
            _startedBgObjects = GetComponentsInChildren<StartedBGObject>();
            // Speed zero keeps the Animator from advancing on its own, so only SetAnim sets the
            // pose.
            _animatorBg.speed = 0f;
        }

        [OnStart]
        private void StartThis()
        {
            // The last key's time bounds the rate, so the curve is sampled only across its defined
            // span.
            _ratePlayMax = m_TimeCurve.keys.Last().time;
            SetAnim(0f);
        }

        [OnUpdate]
        private void UpdateThis()
        {
            if (!_isRun || _rate > _ratePlayMax) return;
            
            SetAnim(_rate + (speedPlayRate * _speedScale * Time.deltaTime));
        }

        protected override void SetBetStatus()
        {
            _isRun = false;
            MoveToStartPos();
            foreach (var obj in _startedBgObjects)
            {
                obj.Restart();
            }
        }
        
        protected override void SetPlayStatus()
        {
            Run();
            foreach (var obj in _startedBgObjects)
            {
                obj.Run();
            }
        }
        
        protected override void SetLoseStatus()
        {
            Stop();
        }

        private void SetAnim(float value)
        {
            // Clamping keeps the rate within 0.._ratePlayMax even when an update step overshoots
            // the end.
            _rate = Mathf.Clamp(value, 0f, _ratePlayMax);

            _animatorBg.Play(0, 0, m_TimeCurve.Evaluate(_rate));
        }


        private void Run()
        {
            _isRun = true;
            _speedScale = 1f;

            foreach (var image in m_FillImages)
            {
                image.color = m_Gradient.Evaluate(0f);
            }
        }

        private void Stop()
        {
            var speedCurrent = 1f;

            Path = CPath.Create();
            
            // This runs as the path's first step, so the ease starts from the speed scale present
            // at that moment rather than from 1.
            Path.Action(() => { speedCurrent = _speedScale; });
            EasingTools.GetEasingFunc(easingStop)(Path, timeStop, 0f, 1f, f => { _speedScale = Mathf.Lerp(speedCurrent, 0f, f); }).Action(() => { _isRun = false; });
        }

        private void MoveToStartPos()
        {
            var currentRate = _rate;
            _speedScale = 0f;
            // Turning _isRun off keeps UpdateThis from advancing the rate against the reset ease.
            _isRun = false;

            Path = CPath.Create();
            EasingTools.GetEasingFunc(easingReset)(Path, timeToStart, 0f, 1f, f => { SetAnim(Mathf.Lerp(currentRate, 0f, f)); });
        }
    }
}

/*
 * Moves a UI element from its starting anchored position toward a target point over a timed path,
 * shrinking it on the way, and fires a named event on arrival. Run starts the move. Stop eases a
 * rate multiplier from 1 to 0 over _stoppingDuration, and Update feeds the moving path time scaled
 * by it, so the motion slows to a halt. ResetThis drops both paths and restores the position and
 * scale saved in Awake. SetProgress only stores the value.
 */
using System;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Anims;
using UnityEngine;

namespace RocketGame.Bg
{
    public class CurvedMover : MonoBehaviour, IObjectProgress
    {
        [SerializeField] private RectTransform _targetPoint;
        [SerializeField] private AnimationCurve _animationCurve;
        [SerializeField] private EEasingType _easingType;
        [SerializeField] private float _duration;
        [SerializeField] private string _callbackName;

        [SerializeField] private float _stoppingDuration = 2f;
        [SerializeField] private float _targetScaleOffset = 0.5f;

        private CPath _stoppingPath;
        private CPath _movingPath;
        
        private RectTransform _rectTransform;
        private Vector2 _defaultPosition;
        private Vector2 _defaultScale;
        private float _globalProgress;
        private float _stoppingRate = 1f;
        
        private void Awake()
        {
            _rectTransform = GetComponent<RectTransform>();
            _defaultPosition = _rectTransform.anchoredPosition;
            _defaultScale = transform.localScale;
            _movingPath = CPath.Create();
        }

        private void Update()
        {
            // Scaling the delta by _stoppingRate slows the moving path while the stopping path
            // runs; at rate 0 it advances no further.
            _movingPath?.Update(Time.deltaTime * _stoppingRate);
            _stoppingPath?.Update(Time.deltaTime);
        }

        public void SetProgress(float globalProgress)
        {
            _globalProgress = globalProgress;
        }

        public void Run()
        {
            Move();
        }

        public void Stop()
        {
            _stoppingPath = CPath.Create();
            EasingPath.EasingLinear(_stoppingPath, _stoppingDuration, 1f, 0f,
                t => { _stoppingRate = t; });
        }

        public void ResetThis()
        {
            // Nulling the paths halts both updates, and only the next Run creates a new
            // _movingPath.
            _movingPath = null;
            _stoppingPath = null;
            _stoppingRate = 1f;
            _rectTransform.anchoredPosition = _defaultPosition;
            transform.localScale = _defaultScale;
        }

        private void Move()
        {
            _movingPath = CPath.Create();
            EasingTools.GetEasingFunc(_easingType).Invoke(_movingPath, _duration, 0f, 1f,
                    t =>
                    {
                        var moveX = Mathf.Lerp(
                            _defaultPosition.x, _targetPoint.anchoredPosition.x, t);
                        // X follows t linearly, while Y goes through the curve unclamped, so curve
                        // values outside 0..1 overshoot or undershoot the target height.
                        var moveY = Mathf.LerpUnclamped(
                            _defaultPosition.y, _targetPoint.anchoredPosition.y, _animationCurve.Evaluate(t));
                        _rectTransform.anchoredPosition = new Vector2(moveX, moveY);

                        // Scale shrinks linearly to _targetScaleOffset times the default; with 0.5
                        // the element ends at half size.
                        transform.localScale = 
                            Vector2.Lerp(_defaultScale, _defaultScale * _targetScaleOffset, t);
                    })
                .Action(() =>
                {
                    EventManager.Invoke(_callbackName ?? "");
                });
        }
    }
}

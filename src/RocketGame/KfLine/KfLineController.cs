/*
 * Scrolls a fixed pool of multiplier labels down a looping column while a round plays, and feeds
 * them values through one shared KfLineDataHolder. Init lays the items out and gives each one a
 * phase offset. UpdateThis moves a shared rate forward by speed times deltaTime, and each item
 * takes a new value from the holder whenever its own rate passes a whole number. UpdateThis also
 * puts a new value, computed by CalcKf from the round's elapsed time, into the holder after every
 * _startSteps takes, but only while Play states keep arriving within _timeFromLastStateMax ms.
 * Play, Stop and SetBetStatus reset this state when the game state changes.
 */
using System;
using System.Collections.Generic;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Switcher;
using ZalmeNo.Utils;
using UnityEngine;

namespace RocketGame.KfLine
{
    public class KfLineController : UI.State.ARocketStateBehaviour
    {
        [SerializeField] private KfLineItem _proto;
        [SerializeField] private RectTransform _container;
        [SerializeField] private RectTransform _targetRocket;
        [SerializeField] private float _sizeItemY = 50f;
        [SerializeField] private Gradient _colorItemsLifetime;
        [SerializeField] private Gradient _extraAlphaGradient;
        [SerializeField] private float _speedForce = 1f;
        [SerializeField] private AnimationCurve _scaleCurve;
        [SerializeField] private AnimationCurve _accelCurve;
        [SerializeField] private int _count = 8;
        [SerializeField] private long _timeFromLastStateMax = 300;
        [SerializeField] private float _maxItemDistance = 5;
        [SerializeField] private float _scaleRate = 1f;
        [SerializeField] private float _timeAcceleration = 1f;
        [SerializeField] private int _startSteps = 7;

        /// <summary>
        /// Rebuilt in AwakeThis with _count clones of _proto; the layout in Init divides by Count -
        /// 1.
        /// </summary>
        private List<KfLineItem> _items = new List<KfLineItem>();
        private KfLineDataHolder _dataHolder;
        private float _currentRate;
        private float _speedRate;
        private float _nextValueTime;
        private long _lastStateUpdateTime;
        private float _currentAlphaRate;
        private CPath _pathAccel;
        private int _nextStepsSpawn;
        private long _startTime;
        private long _currentTime;
        private float _timeOffsetRealRate;

        /// <summary>
        /// World Y of the container's bottom (x) and top (y), taken from the first two
        /// GetWorldCorners entries; CalcKf uses it to place the rocket between top and bottom.
        /// </summary>
        private Vector2 _rangePosContainer;

        #region --- AWAKE ---

        [OnAwake]
        private void AwakeThis()
        {
            _items = new List<KfLineItem>();
            for (var i = 0; i < _count; i++)
            {
                _items.Add(Instantiate(_proto, _container,false));
            }
        }

        #endregion

        [OnStart]
        public void Init()
        {
            _dataHolder = new KfLineDataHolder();
            var coreners = new Vector3[4];
            _container.GetWorldCorners(coreners);
            _rangePosContainer = new Vector2(coreners[0].y, coreners[1].y);
            // Spare height is shared out among the gaps between items, with a floor of 0. Example:
            // container 500 high, 8 items of 50 gives (500 - 400) / 7 ≈ 14.3, so fullSize = 500
            // times the proto's Y scale.
            var margin = Mathf.Max(0, (_container.rect.size.y - _sizeItemY * _items.Count) / (_items.Count - 1));
            var fullSize = (_sizeItemY * _items.Count + margin * (_items.Count - 1)) * _proto.transform.localScale.y;
            var moveRange = new Vector2(fullSize * 0.5f, -fullSize * 0.5f);
            for (var i = 0; i < _items.Count; i++)
            {
                _items[i].name = $"KfProgressItem_{i}";
                // Offsets of (i + 0.5) / Count spread the items evenly over one cycle: with 8
                // items they are 0.0625, 0.1875 … 0.9375.
                _items[i].Init(i, moveRange, (i + 0.5f)/_items.Count, _dataHolder);
            }
            SetPos(_currentRate);
        }
        
        private void SetPos(float rate)
        {
            _currentRate = rate;
            foreach (var item in _items)
            {
                item.MoveTo(rate);
            }
        }
        
        #region --- UPDATE ---

        /// <summary>
        /// Keeps _currentTime moving by 50 ms every 0.05 s between server states; ApplyState
        /// overwrites it with the server's time.
        /// </summary>
        [ZalmeNo.Base.OnRefresh(.05f)]
        private void UpdateCurrentTime()
        {
            _currentTime += 50;
        }
        
        [ZalmeNo.Base.OnUpdate]
        private void UpdateThis()
        {
            if (_speedRate > 0)
            {
                // A speed of 1 times _speedForce moves the rate by 1 per second, which is one full
                // sweep of the column.
                SetPos(_currentRate + _speedRate * _speedForce * Time.deltaTime);
                SetPosSelected(_targetRocket.position.y);
            }

            // A new value is due once items have taken _nextStepsSpawn values since the holder was
            // last cleared.
            if (_startTime > 0 && _dataHolder.RequestCount >= _nextStepsSpawn)
            {
                
                // If no Play state has come within _timeFromLastStateMax ms, the spawn is pushed
                // back by one take. Items taken meanwhile get -1.
                if (_currentTime - _lastStateUpdateTime > _timeFromLastStateMax)
                {
                    _nextStepsSpawn++;
                    return;
                }
                
                // With _startSteps 7, a value lands on every 7th item taken, so labels appear 7
                // rows apart.
                _nextStepsSpawn += _startSteps;
                _dataHolder.SetData(CalcKf(_currentTime));
            }
        }

        #endregion
        
        private void Play()
        {
            // Fades the labels in over 0.3 s; SetPosSelected multiplies every label color by
            // _currentAlphaRate.
            Path = EasingPath.EasingLinear(CPath.Create(), .3f, _currentAlphaRate, 1f, f => { _currentAlphaRate = f; });

            // -1 empties the holder and resets RequestCount to 0.
            _dataHolder.SetData(-1);

            _startTime = StateCurrent.StartTime;
            _currentTime = StateCurrent.CurrentTime;

            _currentRate = 0;
            _speedRate = 1;
            
            var itemIndexStart = _items.Count / 2;

            // Each item takes one value from the holder, so RequestCount ends equal to the item
            // count. Example: 8 items, _startSteps 7, middle index 4: item 4 shows 1.00x. Index 4
            // - 7 never matches, so no CalcKf label is placed.
            for (var i = _items.Count - 1; i >= 0; i--)
            {
                var item = _items[i];
                item.ResetItem(0);
                if (i == itemIndexStart)
                {
                    _dataHolder.SetData(100);
                }
                if (i == itemIndexStart - _startSteps)
                {
                    _dataHolder.SetData(CalcKf(_currentTime));
                }
                item.SetData(_dataHolder.GetData());
            }

            // Example: 4 + 7 * 2 = 18, so the next value comes after 10 more takes beyond the 8
            // just made.
            _nextStepsSpawn = itemIndexStart + _startSteps * 2;

            _pathAccel?.Clear();
            _pathAccel = CreateNewPath();
            // Speed follows _accelCurve from its value at 0 to its value at 1 over
            // _timeAcceleration seconds.
            EasingPath.EasingLinear(_pathAccel, _timeAcceleration, 0, 1f,
                f => { _speedRate = _accelCurve.Evaluate(f); });
        }

        private void Stop()
        {
            _pathAccel?.Clear();
            _pathAccel = CreateNewPath();
            EasingPath.EasingCircEaseOut(_pathAccel, .5f, _speedRate, 0, f => { _speedRate = f; });

            // A non-positive _startTime stops UpdateThis from queuing new values.
            _startTime = -1;
            _speedRate = 0;
        }

        private int CalcKf(long time)
        {
            // The rocket's place in the container is 0 at the top and 1 at the bottom. Dividing it
            // by the scroll speed turns it into seconds of scrolling, which is added to the
            // elapsed round time.
            var moveTime = Mathf.InverseLerp(_rangePosContainer.y, _rangePosContainer.x, _targetRocket.position.y) / (_speedRate * _speedForce);
            var timeRate = ((time - _startTime) / 1000d + moveTime);
            // Returns the multiplier in hundredths as 100 + a·t²/2·100. Example: t = 10 s, a =
            // 0.05 gives 100 + 250 = 350, shown as 3.50x.
            return (int)(100 + _multiAccel * timeRate * timeRate * 100 / 2);
        }
        
        private float _multiAccel = .05f;
        
        public void SetPosSelected(float posAnchorY)
        {
            foreach (var item in _items)
            {
                // distanceRate is 1 when an item sits at the anchor's height and 0 at
                // _maxItemDistance world units away or more.
                var distanceRate = Mathf.Clamp01(Mathf.InverseLerp(_maxItemDistance, 0f,
                    Math.Abs(item.RectTransformThis.position.y - posAnchorY)));
                var color = _colorItemsLifetime.Evaluate(distanceRate);
                var extraAlphaColor = _extraAlphaGradient.Evaluate(item.CurrentRate % 1);
                
                // Alpha is limited by the extra gradient, sampled at the item's fractional cycle
                // position. The whole color is then scaled by the fade-in rate.
                item.SetColor(color.SetA(Mathf.Min(color.a,extraAlphaColor.a)) * _currentAlphaRate);
                item.SetScale(_scaleCurve.Evaluate(distanceRate) * _scaleRate);
            }
        }

        protected override void ApplyState(ZalmeNo.Internal.Proto.QuadaNia.PPilotState state)
        {
            base.ApplyState(state);
            _currentTime = state.CurrentTime;
            if (state.GameState == ZalmeNo.Internal.Proto.QuadaNia.PEventGameState.Play)
            {
                // Only Play states refresh the time UpdateThis uses to detect stale data.
                _lastStateUpdateTime = _currentTime;
            }
        }

        protected override void SetBetStatus()
        {
            // A threshold of 0 and zero alpha hide every label until Play resets them.
            _nextStepsSpawn = 0;
            _currentAlphaRate = 0;
            SetPosSelected(_targetRocket.position.y);
        }

        protected override void SetPlayStatus()
        {
            _container.gameObject.SetActive(true);
            Play();
        }

        protected override void SetLoseStatus()
        {
            Stop();
        }
    }
}

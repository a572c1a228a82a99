/*
 * Bet-phase rocket animation that moves the rocket horizontally instead of vertically. It fires
 * the start effect only when the fly-out begins, not when betting starts. The rocket image's scale
 * is saved at start and restored on Stop.
 */
using System;
using UnityEngine;

namespace RocketGame.Preparing
{
    public class BetStateWithDelayedEffect: RocketBetState
    {
        
        #region ---FIELDS---
        
        [SerializeField] protected float _moveSpeedRate;
        [SerializeField] protected RectTransform _rocketImage;
        
        protected Vector2 _defaultScale;

        #endregion

        #region ---Life cycle---
        
        [ZalmeNo.Base.OnStart]
        protected override void StartThis()
        {
            // Saved before base.StartThis because that calls Stop, and this class's Stop writes
            // _defaultScale back to the image.
            _defaultScale = _rocketImage.localScale;
            
            base.StartThis();
        }
        
        #endregion
        
        
        protected override void Run(float timeToPlay)
        {
            Path = ZalmeNo.Path.EasingPath.EasingCircEaseIn(ZalmeNo.Path.CPath.Create()
                    .Wait(Mathf.Max(0, timeToPlay - timeFlyOutStart))
                    .Action(() =>
                    {
                        if (startFire != null)
                        {
                            startFire.transform.SetParent(transform, true);
                            PlayStartFire();
                        }
                    }), timeFlyOutDuration, 0, 1f, SetPos)
            .Action(() => { container.SetActive(false); });
        }
        
        protected override void Stop()
        {
            _rocketImage.localScale = _defaultScale;
            
            base.Stop();
        }

        protected override void SetStartState()
        {
            // Unlike the base version, the fire is not started here; Run starts it when the
            // fly-out begins.
            SetPos(0f);
            container.SetActive(true);
        }
        
        
        protected override void SetPos(float value)
        {
            // X anchor is value times _moveSpeedRate; both anchors keep anchorMin's Y. Example:
            // value 0.5, rate 2 gives x = 1.
            rocket.anchorMin = new Vector2(Vector2.right.x * value * _moveSpeedRate, rocket.anchorMin.y);
            rocket.anchorMax = new Vector2(Vector2.right.x * value * _moveSpeedRate, rocket.anchorMin.y);
        }
    }
}

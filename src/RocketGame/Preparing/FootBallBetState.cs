/*
 * Bet-phase animation that, after the wait, slides the rocket sideways at a linear pace with no
 * fire effect, then hides the container.
 */
using UnityEngine;

namespace RocketGame.Preparing
{
    public class FootBallBetState : BetStateWithDelayedEffect
    {
        
        #region ---METHODS---

        protected override void Run(float timeToPlay)
        {
            // Waits until timeFlyOutStart seconds before the round starts, then moves over
            // timeFlyOutDuration seconds.
            Path = ZalmeNo.Path.EasingPath.EasingLinear(ZalmeNo.Path.CPath.Create()
                .Wait(Mathf.Max(0, timeToPlay - timeFlyOutStart)),
                    timeFlyOutDuration, 0, 1f, SetPos)
                .Action(() => { container.SetActive(false); });
        }

        protected override void SetPos(float value)
        {
            rocket.anchorMin = new Vector2(Vector2.right.x * value * _moveSpeedRate, rocket.anchorMin.y);
            rocket.anchorMax = new Vector2(Vector2.right.x * value * _moveSpeedRate, rocket.anchorMin.y);
        }
        
        #endregion
    }
}

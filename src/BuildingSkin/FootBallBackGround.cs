/*
 * Plays an Animator-driven background. Enabling it resets it to its idle animation. DoAction
 * switches to the action animation and raises the shared transfer event at two points on timers.
 * With a duration of 3 and an offset of 1, the event fires true at 2 s; at 3 s the callback runs,
 * then the event fires false.
 */
using System;
using System.Collections;
using ZalmeNo;
using UnityEngine;

namespace BuildingSkin
{
    public class FootBallBackGround : BackGroundBase
    {
        [SerializeField] private float _offsetForStartBackGroundTransferAnimation;
        [SerializeField] private string _actionAnimationName = "FootBallAnimation";
        [SerializeField] private string _defaultAnimationName = "DefaultAnimationName";
        [SerializeField] private Animator _animator;

        /// <summary>
        /// This method creates two different cooldowns
        /// "StartBackGroundTransferAnimation" - time for start animation
        /// and _durationBackGroundAnimation - time for perform callback
        /// </summary>
        /// <param name="callback">This action is invoked after "_durationBackGroundAnimation" cooldown is over</param>
        public override void DoAction(Action callback)
        {
            // Cancels timers from an earlier call so that a stale callback or event cannot fire
            // during this animation.
            StopAllCoroutines();
            // A zero transition time switches the state at once.
            _animator.CrossFade(_actionAnimationName, 0);
            StartCoroutine(Timer(_durationBackGroundAnimation - _offsetForStartBackGroundTransferAnimation,
                () => { Settings.Model.EventManager.Invoke("StartBackGroundTransferAnimation", true); }));
            StartCoroutine(Timer(_durationBackGroundAnimation, () =>
            {
                callback?.Invoke();
                Settings.Model.EventManager.Invoke("StartBackGroundTransferAnimation", false);
            }));
        }

        public override void EnableBackGround(bool status)
        {
            gameObject.SetActive(status);
            
            // The animator's object is toggled along with the root, and on enable it restarts from
            // the default state.
            if (status)
            {
                _animator.gameObject.SetActive(true);
                _animator.CrossFade(_defaultAnimationName, 0);
            }
            else
            {
                _animator.gameObject.SetActive(false);
            }
        }

        private IEnumerator Timer(float duration, Action callback)
        {
            yield return new WaitForSeconds(duration);
            callback?.Invoke();
        }
    }
}

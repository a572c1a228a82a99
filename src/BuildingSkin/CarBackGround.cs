using System;
using System.Collections;
using ZalmeNo;
using UnityEngine;

namespace BuildingSkin
{
    public class CarBackGround : BackGroundBase
    {
        [SerializeField] private float _offsetForStartBackGroundTransferAnimation;

        /// <summary>
        /// This method creates two different cooldowns
        /// "StartBackGroundTransferAnimation" - time for start animation
        /// and _durationBackGroundAnimation - time for perform callback
        /// </summary>
        /// <param name="callback">This action is invoked after "_durationBackGroundAnimation" is over</param>
        public override void DoAction(Action callback)
        {
            StopAllCoroutines();
            StartCoroutine(Timer(_durationBackGroundAnimation - _offsetForStartBackGroundTransferAnimation,
                () => { Settings.Model.EventManager.Invoke("StartBackGroundTransferAnimation", true); }));
            StartCoroutine(Timer(_durationBackGroundAnimation, () =>
            {
                callback?.Invoke();
                Settings.Model.EventManager.Invoke("StartBackGroundTransferAnimation", false);
            }));
        }
        
        private IEnumerator Timer(float duration, Action callback)
        {
            yield return new WaitForSeconds(duration);
            callback?.Invoke();
        }
    }
}

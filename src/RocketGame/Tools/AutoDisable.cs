/*
 * Each time the GameObject is enabled, a CPath waits time seconds and then deactivates it, so
 * re-enabling restarts the countdown.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class AutoDisable : MonoBehaviourLight
    {
        public float time = 1;

        private void OnEnable()
        {
            Path = CPath.Create();
            Path.Wait(time).Action(() => gameObject.SetActive(false));
        }
    }
}

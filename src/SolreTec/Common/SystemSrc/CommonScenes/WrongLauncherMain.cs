/*
 * Screen ScreenSettingsMain opens when the launch argument is missing; it quits the application 60
 * seconds after waking.
 */
using JetBrains.Annotations;
using ZalmeNo.Base;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    public class WrongLauncherMain : MonoBehaviourLight
    {
        void Awake()
        {
            OnDelay(Exit, 60f);
        }

        [UsedImplicitly]
        public void Exit()
        {
            Application.Quit();
        }
    }
}

/*
 * Registers StartLauncher with the base class's OnRefresh scheduler on Awake; StartLauncher logs
 * that an update is beginning and quits the application.
 */
using ZalmeNo;
using ZalmeNo.Base;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.Tools
{
    public class Relauncher : MonoBehaviourLight
    {
        private void Awake()
        {
            OnRefresh(StartLauncher, 1, 0.5f);
        }

        public void StartLauncher()
        {
            Log.Info("Update begin, app is closing...");
            Application.Quit();
        }
    }
}

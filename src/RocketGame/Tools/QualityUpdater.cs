/*
 * Polls the quality type every timeUpdate seconds on a looping CPath. It raises "OnUpdateQuality"
 * only when the type differs from the last value seen.
 */
using System;
using ZalmeNo.Base;
using ZalmeNo.Model;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class QualityUpdater : MonoBehaviourLight
    {
        public float timeUpdate = .5f;
        /// <summary>
        /// Starts at the enum's default value, so the first poll raises the event only if the
        /// current type differs from that default.
        /// </summary>
        private EQualityType _currentQuality;

        void Start()
        {
            Path = CPath.CreateLoop().Wait(timeUpdate).Action(UpdateQuality);
        }

        private void UpdateQuality()
        {
            if (QualityTools.GetCurrentQualityType() == _currentQuality)
            {
                return;
            }

            _currentQuality = QualityTools.GetCurrentQualityType();
            Model.EventManager.Invoke("OnUpdateQuality");
        }
    }
}

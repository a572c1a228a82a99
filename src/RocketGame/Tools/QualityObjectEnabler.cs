/*
 * Turns a list of objects on when the current quality type is in qualitiesToEnable, and off or
 * destroyed otherwise. It applies once in Awake and again on each "OnUpdateQuality" event. It
 * listens for that event from Start until OnDestroy.
 */
using System.Collections.Generic;
using ZalmeNo.Base;
using ZalmeNo.Model;
using UnityEngine;

namespace RocketGame.Tools
{
    public class QualityObjectEnabler : MonoBehaviourLight
    {
        public List<EQualityType> qualitiesToEnable; 
        public List<GameObject> objects;
        public bool destroyObjs;

        private void Awake()
        {
            ApplyQuality();
        }

        private void Start()
        {
            Model.EventManager.AddAction("OnUpdateQuality", ApplyQuality);
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnUpdateQuality", ApplyQuality);
        }

        private void ApplyQuality()
        {
            if (qualitiesToEnable.Contains(QualityTools.GetCurrentQualityType()))
            {
                foreach (var o in objects)
                {
                    o.SetActive(true);
                }
            }
            else
            {
                // With destroyObjs set, the objects and this component are destroyed, so they
                // can't come back if quality later matches. Without it they are only deactivated
                // and get re-enabled on a later match.
                foreach (var o in objects)
                {
                    if (destroyObjs)
                    {
                        Destroy(o);
                    }
                    else
                    {
                        o.SetActive(false);
                    }
                }

                if (destroyObjs)
                {
                    Destroy(this);
                }
            }
        }
    }
}

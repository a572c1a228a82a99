/*
 * About half a second after Awake, via OnDelay, stores the assigned camera in the Model under
 * "CanvasUpdateCamera" for other code to read.
 */
using SolreTec.Systems.CanvasProtect;
using ZalmeNo.Base;
using ZalmeNo.Model;
using UnityEngine;

namespace RocketGame.Tools
{
    public class CameraUpdateSelector : MonoBehaviourLight
    {
        public Camera cameraUpdate;
        
        private void Awake()
        {
            OnDelay(StartThis, .5f);
        }

        private void StartThis()
        {
            Model.Set("CanvasUpdateCamera", cameraUpdate);
        }
    }
}

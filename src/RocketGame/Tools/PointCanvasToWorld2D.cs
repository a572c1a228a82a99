/*
 * Turns this UI element's position into a world point by projecting it to screen space and back.
 * It uses the parent canvas's camera, or Camera.main when there is no canvas or the canvas has no
 * world camera.
 */
using SolreTec.Systems.CanvasProtect;
using ZalmeNo.Base;
using ZalmeNo.Utils;
using UnityEngine;

namespace RocketGame.Tools
{
    public class PointCanvasToWorld2D : MonoBehaviour
    {
        private Camera _cameraMain;

        void Start()
        {
            _cameraMain = GetComponentInParent<Canvas>()?.worldCamera ?? Camera.main;
        }

        public Vector3 GetPos(float? z = null)
        {
            // The screen point is a Vector2, so its z is 0 and the result sits at zero distance
            // from the camera. Pass z to place it at a chosen depth.
            Vector3 worldPoint = _cameraMain.ScreenToWorldPoint(RectTransformUtility.WorldToScreenPoint(_cameraMain, transform.position));
            if (z != null)
            {
                worldPoint = worldPoint.SetZ(z.Value);
            }
            return worldPoint;
        }
    }
}

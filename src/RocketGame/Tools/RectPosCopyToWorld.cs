/*
 * Keeps a world-space target on a UI anchor. A coroutine started in Start repeatedly asks a
 * PointCanvasToWorld2D for its world position and moves the target there. It adds an offset scaled
 * by the screen aspect ratio relative to 16:9.
 */
using System.Collections;
using UnityEngine;

namespace RocketGame.Tools
{
    public class RectPosCopyToWorld : MonoBehaviour
    {
        public Transform target;
        public PointCanvasToWorld2D pointCanvasToWorld2D;
        public float updateTime;
        public Vector3 offset;
        public bool IsActive { get; set; } = true;
        private float _screenSizeRate;

        void Start()
        {
            // Computed once. 1920x1080 gives 1.0 and 2400x1080 gives 1.25, and offset is
            // multiplied by that factor.
            _screenSizeRate = (float)Screen.width / (float)Screen.height / (16f/9f);
            StartCoroutine(OnSetPosCycle());
        }

        private void SetPos()
        {
            // The target keeps its own z.
            target.position = pointCanvasToWorld2D.GetPos(target.position.z) + (offset * _screenSizeRate);
        }

        private IEnumerator OnSetPosCycle()
        {
            while (true)
            {
                // A zero or negative updateTime updates every frame. The value is read on each
                // loop, so a change applies from the next wait.
                if (updateTime <= 0)
                {
                    yield return null;
                }
                else
                {
                    yield return new WaitForSeconds(updateTime);
                }

                // IsActive pauses the copying without stopping the coroutine.
                if (IsActive)
                {
                    SetPos();
                }
            }
        }
    }
}

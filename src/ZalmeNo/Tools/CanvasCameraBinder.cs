/*
 * Sets Camera.main on the canvas whenever the canvas has no camera, checking every physics step,
 * so a camera that is replaced later gets picked up.
 */
using UnityEngine;

namespace ZalmeNo.Tools
{
    [RequireComponent(typeof(Canvas))]
    public class CanvasCameraBinder : MonoBehaviour
    {
        private Canvas _canvas;

        private void Awake()
        {
            _canvas = GetComponent<Canvas>();
        }
        private void FixedUpdate()
        {
            if (_canvas.worldCamera != null)
                return;

            _canvas.worldCamera = Camera.main;
        }
    }
}

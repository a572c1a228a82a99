/*
 * Scrolls a material's _OffsetUvX and _OffsetUvY floats every frame along offsetDir at speed units
 * per second, wrapping each axis within its own range. StartOffset and StopOffset ease speed
 * linearly on a CPath, so scrolling speeds up and slows down over time. OnDestroy writes both
 * floats back to 0 on the same material.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class OffsetMaterial : MonoBehaviourLight
    {
        private static readonly int OffsetUvX = Shader.PropertyToID("_OffsetUvX");
        private static readonly int OffsetUvY = Shader.PropertyToID("_OffsetUvY");
        public Material material;
        public Vector2 offsetDir;
        public Vector2 rangeOffsetX = new Vector2(0, 1);
        public Vector2 rangeOffsetY = new Vector2(0, 1);
        public float speed;

        void Start()
        {
            // Only the inspector value is normalized. Directions passed to StartOffset or
            // SetDirection are used as given, so their length scales the scroll speed.
            offsetDir.Normalize();
        }

        protected override void Update()
        {
            base.Update();
            UpdateThis();
        }

        private void OnDestroy()
        {
            material.SetFloat(OffsetUvX, 0);
            material.SetFloat(OffsetUvY, 0);
        }

        private void UpdateThis()
        {
            OffsetAxis(OffsetUvX, offsetDir.x, rangeOffsetX);
            OffsetAxis(OffsetUvY, offsetDir.y, rangeOffsetY);
        }

        /// <summary>
        /// Wraps by one range width. With range (0, 1), 1.05 becomes 0.05 and -0.02 becomes 0.98.
        /// </summary>
        private void OffsetAxis(int floatName, float offset, Vector2 range)
        {
            var value = material.GetFloat(floatName) + offset * speed * Time.deltaTime;
            if (value > range.y)
            {
                value = value - range.y + range.x;
            }
            else if (value < range.x)
            {
                value = value - range.x + range.y;
            }

            material.SetFloat(floatName, value);
        }

        public void StartOffset(float time, float maxSpeed, Vector2 offset)
        {
            offsetDir = offset;
            // Eases from the current speed, so a call made during a stop continues from where the
            // speed is instead of jumping.
            Path = EasingPath.EasingLinear(CPath.Create(), time, speed, maxSpeed, (f) => speed = f);
        }

        public void StopOffset(float time)
        {
            Path = EasingPath.EasingLinear(CPath.Create(), time, speed, 0, (f) => speed = f);
        }

        public void SetDirection(Vector2 dir)
        {
            offsetDir = dir;
        }
    }
}

/*
 * Animates float properties on this object's renderer material over time, using a path that waits,
 * reads the property's current value and then eases from it to a target.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;


namespace ZalmeNo.Tools.Anims.Allin1
{
    public class ShaderAnimCustom : MonoBehaviourLight
    {
        public const string MOTION_BLUR_DISTANCE = "_MotionBlurDist";

        public Material Material { get; set; }


        private void Awake()
        {
            Material = GetComponent<Renderer>()?.material;

            if (Material == null)
            {
                Log.Error("Material not found in object " + gameObject.name);
            }
        }

        public void AnimFloat(string property, float time, float delay, float value,
            EasingTools.EasingFunction easing = null, bool mainThread = true)
        {
            // Without a material found in Awake, every animation call returns here and does
            // nothing.
            if (Material == null) return;

            // With mainThread true the new path is also stored in the shared Path field.
            var path = mainThread ? Path = CPath.Create() : CreateNewPath(false);

            var current = 0f;

            // The start value is read after the delay, not at call time, so the blend begins from
            // whatever the property holds when the animation actually starts.
            path
                .Wait(delay)
                .Action(() => { current = Material.GetFloat(property); });

            (easing ?? EasingPath.EasingLinear)(path, time, 0, 1, f =>
            {
                // The easing drives f from 0 to 1, and Lerp maps it onto the property: with
                // current 2 and value 10, f 0.25 gives 4.
                SetFloat(property, Mathf.Lerp(current, value, f));
            });
        }

        public void SetFloat(string property, float value)
        {
            Material.SetFloat(property, value);
        }
    }
}

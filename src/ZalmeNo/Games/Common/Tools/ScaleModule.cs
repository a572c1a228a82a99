/*
 * Tweens the local scale along a CPath. ScaleTo appends to the current path unless isExact is set
 * or no path exists, and SetScaleHard drops the path and jumps straight to the value.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using UnityEngine;

namespace ZalmeNo.Games.Common.Tools
{
    public class ScaleModule : MonoBehaviourLight
    {
        private Transform _transformCache;

        private void Awake()
        {
            _transformCache = transform;
        }

        public void ScaleTo(float time, Vector3 scale, EEasingType easing = EEasingType.Linear, bool isExact = false)
        {
            Vector3 scaleCache = Vector3.zero;

            if (isExact || Path == null)
                Path = CPath.Create();
            
            // The scale is read when this step runs, so an appended tween starts from the scale
            // the earlier steps reached.
            Path.Action(() => scaleCache = _transformCache.localScale);

            EasingTools.GetEasingFunc(easing)
                       .Invoke(Path, time, 0, 1, f => _transformCache.localScale =  Vector3.Lerp(scaleCache, scale, f));
        }

        public void SetScaleHard(Vector3 scale)
        {
            Path = null;
            _transformCache.localScale = scale;
        }
    }
}

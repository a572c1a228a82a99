/*
 * Tweens a color through a CPath using an AColorSetter, taken from the inspector or from the same
 * object. Subclasses change how each tweened color is applied by overriding the protected
 * SetColor.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using UnityEngine;

namespace ZalmeNo.Games.Common.Tools
{
    public class ColorModule : MonoBehaviourLight
    {
        [SerializeField]
        protected AColorSetter colorSetter;

        protected void Awake()
        {
            if (colorSetter == null)
                colorSetter = GetComponent<AColorSetter>();
        }

        public void SetColor(float time, Color color, EEasingType easing = EEasingType.Linear, bool createNewPath = true)
        {
            Color colorCache = Color.white;

            if (createNewPath || Path == null)
                Path = CPath.Create();
            
            // The start color is read when the path reaches this step, so a tween appended to a
            // running path starts from where the earlier steps left it.
            Path.Action(() => colorCache = GetColor());

            EasingTools.GetEasingFunc(easing)
                       .Invoke(Path, time, 0, 1, f => SetColor(Color.Lerp(colorCache, color, f)));
        }

        public Color GetColor()
        {
            return colorSetter.GetColor();
        }

        protected virtual void SetColor(Color color)
        {
            colorSetter.SetColor(color);
        }
    }
}

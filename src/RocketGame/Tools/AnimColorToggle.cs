/*
 * Adds a two-color toggle on top of AnimColorSetter. By default it fades over 0.3 seconds between
 * opaque white and white at half alpha.
 */
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class AnimColorToggle : AnimColorSetter
    {
        public float timeAnim = .3f;
        public Color disableColor = new Color(1, 1, 1, .5f);
        public Color activeColor = new Color(1, 1, 1, 1);

        public void SetColorActive(bool active)
        {
            SetColor(timeAnim, active ? activeColor : disableColor);
        }
    }
}

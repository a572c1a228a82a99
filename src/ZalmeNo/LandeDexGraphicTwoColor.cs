/*
 * Drives a UI Graphic's colour from the blend factor that the LandeDexBlend base passes to
 * SetValues. SetValues needs Init to have run first, because _graphic is set only there. With
 * onlyAlpha, only alpha is lerped and passed to SetA on the current colour. Lerp clamps f, so f
 * outside 0 to 1 gives the end colours.
 */
using ZalmeNo.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo
{
    [RequireComponent(typeof(Graphic))]
    public class LandeDexGraphicTwoColor : LandeDexBlend
    {
        [SerializeField] private Color colorStart;
        [SerializeField] private Color colorEnd;
        [SerializeField] private bool onlyAlpha;

        private Graphic _graphic;

        protected override void SetValues(float f)
        {
            _graphic.color = onlyAlpha
                ? _graphic.color.SetA(Mathf.Lerp(colorStart.a, colorEnd.a, f))
                : Color.Lerp(colorStart, colorEnd, f);
        }

        protected override void Init()
        {
            _graphic = GetComponent<Graphic>();
        }
    }
}

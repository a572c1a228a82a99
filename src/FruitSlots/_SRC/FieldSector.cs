/*
 * Drives the look of one slot-field cell. It uses the sprites, colors and animation curves in
 * sectorConfig and a glow material that belongs only to this cell. Each public method starts a
 * timed easing on Path to animate glow, shine, icon scale and colors. These methods are a reset to
 * the idle look, a short highlight, an idle highlight, and a win display. Several of them also
 * swap frame and background sprites. The chosen sprites depend on currentType, which marks the
 * lucky blue and lucky purple kinds, and on IsLucky, which keeps a lucky background after a
 * highlight.
 */
using SolreTec;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using ZalmeNo.Path;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace FruitSlots._SRC
{
    public class FieldSector : MonoBehaviourLight
    {
        [SerializeField] private Image icon;
        [SerializeField] private Image frame;
        [SerializeField] private Image background;
        [SerializeField] private Animator animator;
        /// <summary>
        /// Image whose material carries the _Glow, _ShineColor and _ShineLocation values animated
        /// below.
        /// </summary>
        [SerializeField] private Image _bgGlow;

        [SerializeField] private SectorConfig sectorConfig;

        /// <summary>
        /// When true, a finished highlight restores only the frame and keeps the current background
        /// sprite.
        /// </summary>
        public bool IsLucky;
        
        private Material _material;
        public EFruitsType currentType;
        
        private Vector3 _targetScale;

        private void Start()
        {
            // Copies the shared material, so changing glow or shine on this cell does not change
            // every other Image that uses the same material.
            _material = new Material(_bgGlow.material);
            _bgGlow.material = _material;
        }

        /// <summary>
        /// Only true starts the idle highlight. Passing false leaves the current animation running.
        /// </summary>
        public void SetHighlight(bool value)
        {
            if(value)
                HighlightDirty();
        }

        public void ResetThis()
        {
            // Clears any running easing before starting the reset easing.
            Path?.Clear();
            animator.SetBool("IsWin", false);
            frame.sprite = sectorConfig.NormalFrame;

            // The scale is captured once, so the 0.2 s easing runs from where the icon actually is
            // to _targetScale.
            var initScale = icon.transform.localScale;

            Path = EasingPath.EasingLinear(new CPath(), 0.2f, 0, 1,
                t => icon.transform.localScale = Vector3.Lerp(initScale, _targetScale, t));
            
            // Shine color and glow go back to the start (t = 0) of their curves.
            _material.SetColor("_ShineColor",
                sectorConfig.ShineColor.Evaluate(0));
            
            _material.SetFloat("_Glow",
                sectorConfig.HighlightGlowEffect.Evaluate(0));

            switch (currentType)
            {
                case EFruitsType.LuckyBlue:
                    background.sprite =
                        sectorConfig.BlueLuckyBack;
                    break;
                case EFruitsType.LuckyPurple:
                    background.sprite =
                        sectorConfig.PurpleLuckyBack;
                    break;
                default:
                    background.sprite =
                        sectorConfig.NormalBackground;
                    break;
            }
        }

        void HighlightDirty()
        {
            // Runs t from 0 to 2 over HighlightIdleTime, so the idle glow curve is sampled on a
            // 0..2 range rather than 0..1.
            Path = EasingPath.EasingLinear(new CPath(),
                    sectorConfig.HighlightIdleTime, 0, 2,
                    t =>
                    {
                        _material.SetFloat("_Glow",
                            sectorConfig.HighlightIdleGlowEffect.Evaluate(t));
                    }
                )
                .Action(() =>
                {
                    frame.sprite =
                        sectorConfig.NormalFrame;
                    
                    if (IsLucky)
                        return;
                    
                    background.sprite =
                        sectorConfig.NormalBackground;
                });
        }

        /// <summary>
        /// With no argument, the duration comes from sectorConfig.Time. For example,
        /// Highlight(0.5f) runs the same glow pulse and icon-scale pulse in half a second.
        /// </summary>
        public void Highlight(float? time = null)
        {
            Path = EasingPath.EasingLinear(
                        new CPath(), 
                        time ?? sectorConfig.Time,
                        0, 1, t =>
                {
                    _material.SetFloat("_Glow",
                        sectorConfig.HighlightGlowEffect.Evaluate(t));

                    icon.transform.localScale =
                        _targetScale * sectorConfig.IconScale.Evaluate(t);
                })
                .Action(() =>
                {
                    frame.sprite =
                        sectorConfig.NormalFrame;

                    if (IsLucky)
                        return;

                    background.sprite =
                        sectorConfig.NormalBackground;
                });
        }

        /// <summary>
        /// Shows the win look. It sets the win frame and a win background chosen by type. Only the
        /// default type sets the animator's IsWin flag. Lucky types get their own win backgrounds
        /// instead.
        /// </summary>
        public void Forever()
        {
            frame.sprite =
                sectorConfig.WinFrame;
            switch (currentType)
            {
                case EFruitsType.LuckyBlue:
                    background.sprite =
                        sectorConfig.BlueLuckyWin;
                    break;
                case EFruitsType.LuckyPurple:
                    background.sprite =
                        sectorConfig.PurpleLuckyWin;
                    break;
                default:
                    animator.SetBool("IsWin", true);
                    background.sprite =
                        sectorConfig.WinBackground;
                    break;
            }

            // Unlike the other easings, this one uses CPath(true). Over WinTime it animates shine
            // and icon scale, and it fades frame and background from the highlight color to the
            // default color.
            Path = EasingPath.EasingLinear(new CPath(true), sectorConfig.WinTime,
                        0, 1, t =>
                        {
                            _material.SetColor("_ShineColor",
                                sectorConfig.ShineColor.Evaluate(t));
                    
                            _material.SetFloat("_ShineLocation",
                                sectorConfig.ShineLocation.Evaluate(t));
                            
                            icon.transform.localScale =
                                _targetScale * sectorConfig.WinIconScale.Evaluate(t);

                            frame.color = Color.Lerp(
                                sectorConfig.HighlightSectorColor,
                                sectorConfig.DefaultSectorColor, t);

                            background.color = Color.Lerp(
                                sectorConfig.HighlightSectorColor,
                                sectorConfig.DefaultSectorColor, t);
                        });
        }

    }
}

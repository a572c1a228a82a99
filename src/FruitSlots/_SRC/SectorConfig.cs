/*
 * Editor-created asset that collects sector timings, animation curves, colors and sprites in one
 * place. Each value is an auto-property whose backing field gets SerializeField, so it is set in
 * the Inspector while other code can only read it. There is no logic here; the behaviour depends
 * on the code that reads these values.
 */
namespace FruitSlots._SRC
{
    using UnityEngine;

    [CreateAssetMenu(menuName = "EvleNor/SectorConfig", fileName = "SectorConfig")]
    public class SectorConfig : ScriptableObject
    {
        /// <summary>
        /// The attribute target "field:" applies SerializeField to the property's backing field;
        /// without it, Unity would not serialize the property.
        /// </summary>
        [field: SerializeField] public float DarkenIdleTime { get; private set; }
        [field: SerializeField] public float HighlightIdleTime { get; private set; }
        [field: SerializeField] public float Time { get; private set; }
        [field: SerializeField] public float WinTime { get; private set; }
        
        [field: SerializeField] public AnimationCurve IconScale { get; private set; }
        [field: SerializeField] public AnimationCurve IconScaleIdleAnim { get; private set; }
        [field: SerializeField] public AnimationCurve WinIconScale { get; private set; }
        [field: SerializeField] public AnimationCurve HighlightGlowEffect { get; private set; }
        [field: SerializeField] public AnimationCurve HighlightIdleGlowEffect { get; private set; }
        [field: SerializeField] public AnimationCurve ShineLocation { get; private set; }
        
        /// <summary>
        /// A Gradient gives the shine a color that can change along its curve's range.
        /// </summary>
        [field: SerializeField] public Gradient ShineColor { get; private set; }

        [field: SerializeField] public Color DefaultSectorColor { get; private set; }
        [field: SerializeField] public Color HighlightSectorColor { get; private set; }
        
        [field: SerializeField] public Sprite NormalFrame { get; private set; }
        [field: SerializeField] public Sprite NormalBackground { get; private set; }

        /// <summary>
        /// Each lucky variant has a pair of sprites: a background and a win image.
        /// </summary>
        [field: SerializeField] public Sprite BlueLuckyBack { get; private set; }
        [field: SerializeField] public Sprite BlueLuckyWin { get; private set; }
        
        [field: SerializeField] public Sprite PurpleLuckyBack { get; private set; }
        [field: SerializeField] public Sprite PurpleLuckyWin { get; private set; }

        [field: SerializeField] public Sprite WinBackground { get; private set; }
        [field: SerializeField] public Sprite WinFrame { get; private set; }
        
        /// <summary>
        /// A plain array for all sector icons; the code that reads it picks an entry.
        /// </summary>
        [field: SerializeField] public Sprite[] SectorSprites { get; private set; }
    }
}

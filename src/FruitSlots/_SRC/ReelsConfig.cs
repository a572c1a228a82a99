/*
 * Editor-created asset that holds the reels' rotation time, icon sprites and deceleration curve.
 */
namespace FruitSlots._SRC
{
    using UnityEngine;

    [CreateAssetMenu(menuName = "EvleNor/FieldConfig", fileName = "FieldConfig")]
    public class ReelsConfig : ScriptableObject
    {
        [SerializeField] public float rotationTime;
        [SerializeField] public Sprite[] iconSprites;
        [SerializeField] public AnimationCurve deceleration;
    }
}

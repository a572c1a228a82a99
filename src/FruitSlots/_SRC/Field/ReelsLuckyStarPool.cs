/*
 * Object pool of ReelsLuckyStar instances that Reels draws stars from.
 */
namespace FruitSlots._SRC.Field
{
    public class ReelsLuckyStarPool : ObjectPool<ReelsLuckyStar>
    {
        
    }
}

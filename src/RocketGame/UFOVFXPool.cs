/*
 * Pool of UFODropVFX labels; UFODrop takes one per payout with GetItem.
 */
namespace RocketGame
{
    public class UFOVFXPool : ObjectPool<UFODropVFX>
    {
    }
}

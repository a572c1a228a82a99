/*
 * Receives a pilot player's state each time it is set.
 */
namespace RocketGame.Game
{
    public interface IPlayerStateSubscriber
    {
        void SetState(EPilotPlayerStateType state);
    }
}

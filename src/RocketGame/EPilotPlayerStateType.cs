/*
 * The states a pilot player seat moves through during a rocket round.
 */
namespace RocketGame
{
    public enum EPilotPlayerStateType
    {
        Empty,
        Ready,
        WaitPlay,
        Play,
        Win,
        WinInfo,
        Lose,
        Jp,
    }
}

/*
 * Fruit game phases and per-player statuses, plus the interface that receives a player's status.
 */
namespace FruitSlots._SRC.Data
{
    public enum EFruitGameStatus
    {
        Unknown,
        Bet,
        Play,
        PlayStart,
        PlayStop,
        Win,
        End,
    }

    /// <summary>
    /// Unknown comes first, so an unset value reads as Unknown.
    /// </summary>
    public enum EFruitPlayerStatus
    {
        Unknown,
        Ready,
        Wait,
        Play,
        Win,
        Lose,
    }

    public interface IFruitPlayerStatusSubscriber
    {
        void SetPlayerStatus(EFruitPlayerStatus status);
    }
}

/*
 * The display states of one jackpot item: none, ready or won.
 */
namespace RocketGame.UI.Jp
{
    public enum EJackpotItemState
    {
        None,
        Ready,
        Win,
    }
}

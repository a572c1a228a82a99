/*
 * The kinds of game event: cash in, cash out, jackpot, final bonus.
 */
namespace SolreTec.Common.GameComponents.GameEvent
{
    public enum EGameEventType
    {
        CashIn,
        CashOut,
        Jackpot,
        FinalBonus,
    }
}

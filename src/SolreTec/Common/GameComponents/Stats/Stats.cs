namespace SolreTec.Common.GameComponents.Stats
{
    public enum BetStatus
    {
        Lose,
        Win,
        CashIn,
        CashOut,
        Jackpot,
        FinalBonus,
    }
}

// Global: its callers (RocketGame.FsmPlayer, SolreTec.Common, ...CommonScenes) share no SolreTec namespace.
// The names are the stats event names sent as they are (ToString()).
public enum StatsEventType
{
    error_balance_update_response,
    error_balance_update_hard_unlock,
    disconnect,
    reconnect,
    rocket_take_timeout_x2,
    rocket_take_timeout_x5,
    rocket_take_timeout_x10,
    rocket_take_timeout_x50,
    rocket_take_timeout_x100,
    rocket_take_timeout_x500,
    rocket_take_timeout_x1000,
}

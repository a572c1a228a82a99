/*
 * Turns bot updates into one drop event per winning bot per round. The record of seen bot names is
 * cleared whenever the state enters Bet, and OnBotsChanged fires OnManDrop the first time a bot
 * shows a positive win while the game is in Play.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Internal.Client;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo;
using Debug = ZalmeNo.Log;

namespace RocketGame
{
    public class BotsEvents : MonoBehaviourExtBind
    {
        [Bind]
        public void OnStateChanged(PPilotState state)
        {
            if (state.GameState == PEventGameState.Bet)
            {
                _history.Clear();
            }
        }

        /// <summary>
        /// Only the first 15 entries of each bot list are examined, so later bots are never
        /// recorded or announced.
        /// </summary>
        private int _maxCount = 15;

        [Bind]
        public void OnBotsChanged(List<PPilotBot> bots)
        {
            for (int i = 0; i < Math.Min(bots.Count, _maxCount); i++)
            {
                var bot = bots[i];
                
                // The local player's own entry, matched by client token, is left out.
                if (bot.Token == GameClient.Instance.Token)
                    continue;
                
                if (!_history.ContainsKey(bot.Name))
                    _history.Add(bot.Name, new HistoryPlayerBet() { Name = bot.Name, Win = false});

                // The Win flag is set even when the state is not Play, so a win first seen outside
                // Play is not announced later in that round.
                if (bot.Win > 0 && !_history[bot.Name].Win)
                {
                    _history[bot.Name].Win = true;
                    
                    if(Model.Get<PPilotState>("State")?.GameState == PEventGameState.Play)
                        Settings.Invoke("OnManDrop", bot.Win, "");
                }
            }
        }

            private Dictionary<string, HistoryPlayerBet> _history = new Dictionary<string, HistoryPlayerBet>();

            private class HistoryPlayerBet
            {
                public bool Win { get; set; }
                public string Name { get; set; }
                public bool Self { get; set; }
            }
        }
}

/*
 * Holds helpers for random vectors, a time-based growth curve, and a local bot list kept in
 * Settings.Model under the key "BotsLocal". CreateBot, InsertBot, RemoveBot and the two sort
 * extensions build, update and order that list. ApplyInfo copies server info fields into a model
 * and then calls Settings.Invoke with OnFormatRefresh.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Internal.Client;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using UnityEngine;

namespace ZalmeNo.Games.Common
{
    public static class RocketUtils
    {
        public static Vector3 RandomVector(Vector3 min, Vector3 max)
        {
            return new Vector3(
                Random.Range(min.x, max.x),
                Random.Range(min.y, max.y),
                Random.Range(min.z, max.z));
        }

        /// <summary>
        /// Scales dir by one random factor drawn between randomRates.x and randomRates.y, and
        /// negates it when invert is set.
        /// </summary>
        public static Vector3 RandomVectorRate(Vector3 dir, Vector2 randomRates, bool invert = false)
        {
            return dir * Random.Range(randomRates.x, randomRates.y) * (invert ? -1 : 1);
        }

        public static Vector3 GetVector3FromNum(float num)
        {
            return new Vector3(num, num, num);
        }
        
        /// <summary>
        /// Inputs are read as 100 ns ticks, so a difference of 20,000,000 is 2 s, and the sign
        /// drops out when squared. With the default 0.05 that gives 100 + 0.05 * 2 * 2 * 100 / 2 =
        /// 110. Values under 0.0001, including zero or negatives, fall back to 0.05.
        /// </summary>
        public static ulong InterpolateKF(long startTimeUTC, long cTimeUTC, double multiAccel = 0.05)
        {
            if (multiAccel < 0.0001)
                multiAccel = 0.05;

            var dT = (startTimeUTC - cTimeUTC) / 10000000f; // second
            return (ulong)(100d + (multiAccel * dT * dT * 100d) / 2d);
        }

        public static PPilotBot CreateBot(this PPilotBet bet, int index)
        {
            PPilotBot bot = new PPilotBot();
            // This is the client token as lowercase hex with no separators. The bot name keeps its
            // first 12 characters plus -index.
            var s = System.BitConverter.ToString(GameClient.Instance.Token.ToByteArray())
                                       .Replace("-", "").ToLower();
            bot.Id       = bet.Id;
            bot.Name     = $"{(s.Length > 12 ? s.Substring(0, 12) : s)}-{index}";
            bot.Bet      = bet.Bet;
            bot.Win      = bet.Win;
            bot.Token    = GameClient.Instance.Token;
            // Milliseconds since the app started, taken from Time.time, not a wall-clock time.
            bot.CreatedAt = (long)(Time.time * 1000);
            return bot;
        }

        public static void InsertBot(PPilotBot bot)
        {
            // A missing list is created and stored with Set, while an existing one is changed
            // where it stands and only refreshed. A bot with a known Id keeps its entry but takes
            // the new Bet, Win and a fresh WinAt.
            var bots   = Settings.Model.Get<List<PPilotBot>>("BotsLocal", null);
            var newLis = bots == null;
            if (newLis)
                bots = new List<PPilotBot>();
            var foundBot = bots.FirstOrDefault(b => b.Id == bot.Id);
            if (foundBot == null)
                bots.Add(bot);
            else
            {
                foundBot.Bet      = bot.Bet;
                foundBot.Win      = bot.Win;
                foundBot.WinAt     = (long)(Time.time * 1000);
            }
            
            if(newLis)
                Settings.Model.Set("BotsLocal",      bots);
            else
                Settings.Model.Refresh("BotsLocal");
        }

        public static void RemoveBot(ulong betId)
        {
            var bots = Settings.Model.Get<List<PPilotBot>>("BotsLocal", null);
            if (bots == null)
                return;
            // Builds a new filtered list without every bot of that Id and stores it with Set.
            var botsUpdated = bots.Where(b => !(b.Id == betId)).ToList();
            
            Settings.Model.Set("BotsLocal", botsUpdated);
        }

        public static List<PPilotBot> SortBotsById(this List<PPilotBot> bots)
        {
            if (bots == null || bots.Count == 0)
                return new List<PPilotBot>();
            return bots.OrderBy(bot => bot.Id).ToList();
        }
        
        public static List<PPilotBot> SortBotsByWinState(this List<PPilotBot> bots)
        {
            if (bots == null || bots.Count == 0)
                return new List<PPilotBot>();
            // false sorts before true, so bots with a nonzero Win come first. Ties go by earlier
            // WinAt, then by earlier CreatedAt.
            return bots
                  .OrderBy(bot => bot.Win == 0u)
                  .ThenBy(bot => bot.WinAt)
                  .ThenBy(bot => bot.CreatedAt).ToList();
        }
        
        public static void ApplyInfo(DynamicModel model, PPilotInfo info)
        {
            Log.Debug($"<color=yellow>Info</color> {info}");
            model.Set("BetArray", info.Bets.Select(i => (int)i).ToArray());
            model.Set("ValueFormat",      info.ValueFormat);
            model.Set("Messages",         info.Message.ToList());
            model.Set("RTP", info.StateName);
            if (info.LogoUrl != null)
                info.LogoUrl    = info.LogoUrl.Replace(" ", "");
            
            // Spaces were stripped just above, so URLs that differ only by spaces count as equal
            // and do not reset LogoUrl.
            if (model.GetString("LogoUrl", null) != info.LogoUrl)
            {
                Log.Info("<color=blue>Logo new Url</color> Logo:" + info.LogoUrl);
                model.Set("LogoUrl", info.LogoUrl);
            }

            Settings.Invoke("OnFormatRefresh");
        }
        
    }
}

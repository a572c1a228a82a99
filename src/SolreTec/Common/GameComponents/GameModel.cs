/*
 * Holds per-player bet and balance fields in a dynamic key-value model, with _defaultFields merged
 * in by the base constructor. Player slots run from 1 to MaxPlayerCount (default 8). Each slot's
 * bet index picks its bet from the shared BetArray, and index changes are handled through per-slot
 * event subscriptions made in the constructor. Replacing BetArray rechecks every slot, and every
 * valid index change recomputes MaxCurrentPlayerBet.
 */
using System.Collections.Generic;
using System.Linq;
using ZalmeNo;
using ZalmeNo.Model;
using ZalmeNo.Utils;

namespace SolreTec.Common.GameComponents
{
    public class GameModel : DynamicModel
    {
        public GameModel(Dictionary<string, object> ext) : base(DictionaryHelper.UnionDictionaries(ext, _defaultFields))
        {
            // Each slot starts at index 0, with the first BetArray entry as its bet. The loop
            // variable is copied into _i because a for-loop variable is shared by all iterations,
            // so lambdas that captured i would all see its final value.
            for (var i = 1; i <= GetInt("MaxPlayerCount", 8); i++)
            {
                Set($"P{i}BetIndex", 0);
                Set($"P{i}Bet", Get<int[]>("BetArray")[0]);
                var _i = i;
                EventManager.AddAction($"OnP{_i}BetIndexChanged", () => OnBetIndexChanged(_i));
                EventManager.AddAction($"OnP{_i}BalanceOffsetChanged", () => OnBalanceOffsetChanged(_i));
            }
        }

        [Bind]
        public void OnBetArrayChanged()
        {
            var betArray = Get<int[]>("BetArray");
            if (betArray == null)
            {
                SilentSet("BetArray", new[] {10, 20, 30});
                betArray = new int[] {10, 20, 30 };
            }

            Log.Debug($"Set new bets array { betArray.Select(i=>i.ToString()).Aggregate((a,b)=>a+","+b)}");

            for (int i = 1; i <= GetInt("MaxPlayerCount", 8); i++)
            {
                // An index past the new array's end is clamped to the last slot, e.g. index 5 with
                // a 3-entry array becomes 2; a valid index just refreshes the bet.
                if (ContainsKey($"P{i}BetIndex") && GetInt($"P{i}BetIndex", 0) > betArray.Length - 1)
                {
                    Set($"P{i}BetIndex", betArray.Length - 1);
                }
                else if (ContainsKey($"P{i}BetIndex"))
                {
                    OnBetIndexChanged(i);
                }
            }
        }

        private static Dictionary<string, object> _defaultFields = new Dictionary<string, object>()
        {
            {"BetArray", new[] {1, 2, 3, 5, 10, 20, 50, 100}},
            {"BetIndex", 0},
            {"Bet", 1},
            {"Balance", null}
        };

        private void OnBetIndexChanged(int index)
        {
            int currentBetIndex = GetInt($"P{index}BetIndex", 0);
            var betArray = GetArrayOfInt("BetArray", new int[] { 10, 20, 30 });

            // Out-of-range indexes wrap instead of clamping: with 8 bets, index 8 becomes 0 and
            // index -1 becomes 7, and the bet is left unchanged in that call.
            if (betArray.Length == 0) // совсем неподходящий массив для индекса
            {
                ZalmeNo.Log.Error("BetArray count == 0");
                return;
            }

            if (currentBetIndex >= betArray.Length)
            {
                Set($"P{index}BetIndex", 0);
                return;
            }
            if (currentBetIndex < 0)
            {
                Set($"P{index}BetIndex", betArray.Length - 1);
                return;
            }

            Set($"P{index}Bet", betArray[currentBetIndex]);
            SetMaxBet();
        }

        private void OnBalanceOffsetChanged(int i)
        {
            Set(CommonUtils.Field(i, "Balance"), GetLong(CommonUtils.Field(i, "BalanceReal")) + GetLong(CommonUtils.Field(i, "BalanceOffset")));
        }

        /// <summary>
        /// Takes the largest of P0Bet through P9Bet, with missing ones read as 0.
        /// </summary>
        public void SetMaxBet()
        {
            var temps = new List<int>();
            for (int i = 0; i < 10; i++)
            {
                temps.Add(Get<int>($"P{i}Bet", 0));
            }

            Set("MaxCurrentPlayerBet", temps.Max());
        }
    }
}

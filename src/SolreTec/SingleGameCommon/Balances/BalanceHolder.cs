/*
 * Keeps player balances by place in memory. ChangeBalance loads a copy of a place's balance,
 * applies a signed delta and saves the copy back, since changing the loaded copy alone changes
 * nothing.
 */
using SolreTec.Common.Internal.LocalServer;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace SolreTec.SingleGameCommon.Balances
{
    public class BalanceHolder
    {
        public GameDataHoldRuntime<uint, PBalance> Balances = new GameDataHoldRuntime<uint, PBalance>();

        public void ChangeBalance(uint place, long delta)
        {
            var balance = Balances.LoadData(place);
            // The arithmetic runs through long, so a negative delta lowers the value; for example,
            // 100000 + (-500) gives 99500.
            balance.Value = (ulong) ((long) balance.Value + delta);
            Balances.SaveData(place, balance);
        }

        public void ChangeBalance(uint place, ulong delta)
        {
            // The unsigned delta is cast to long and added through the signed overload.
            ChangeBalance(place, (long) delta);
        }
    }
}

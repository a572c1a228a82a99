/*
 * Passes values one at a time from the controller, which sets a value, to the items, which take
 * it. Each take empties the slot to -1 and adds to RequestCount, which is reset by any SetData
 * with a value of 0 or less.
 */
using ZalmeNo;
using UnityEngine;

namespace RocketGame.KfLine
{
    public class KfLineDataHolder
    {
        private int _holdValue = 0;

        public int LastValue { get; private set; }
        public int RequestCount { get; private set; } = 0;

        public void SetData(int data)
        {
            if (_holdValue > 0)
            {
                Log.Debug($"KfLine hold > 0 = {data}");
            }
            _holdValue = data;
            LastValue = _holdValue;
            if (data <= 0)
            {
                RequestCount = 0;
            }
        }

        public int GetData()
        {
            RequestCount++;
            var result = _holdValue;
            // Until the next SetData, later takes return -1.
            _holdValue = -1;
            return result;
        }
    }
}

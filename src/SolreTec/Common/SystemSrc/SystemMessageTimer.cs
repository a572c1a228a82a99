/*
 * Counts a message down in milliseconds and writes the remaining seconds into the global model's
 * SystemMessage. The end action is called once, when time runs out.
 */
using System;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Text;
using UnityEngine;

namespace SolreTec.Common.SystemSrc
{
    public class SystemMessageTimer
    {
        private int _time;
        private string _msgFormat;
        private Action _end;
        private int _mspace = 48;

        public SystemMessageTimer(string message, int timeMls, Action end)
        {
            _msgFormat = message;
            _time = timeMls;
            _end = end;
        }

        public void RefreshTimer(int timeMls)
        {
            // Once the timer has expired, further calls do nothing.
            if (_time <= 0) return;

            _time -= timeMls;
            // For example, 5000 ms minus 100 leaves 4900, shown as "4.9" and passed with _mspace
            // 48 to GameUtils.FormatMonospace.
            Settings.GlobalModel.Set("SystemMessage", Text.Get(_msgFormat, GameUtils.FormatMonospace($"{_time / 1000.0f:F1}", _mspace)));

            if (_time <= 0)
            {
                _end?.Invoke();
                _end = null;
            }
        }
    }
}

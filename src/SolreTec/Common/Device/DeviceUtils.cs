/*
 * Maps 1-based player indices to display colors through a static table that callers can replace.
 */
using System.Collections.Generic;
using SolreTec.Common.Device;
using ZalmeNo;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public static class DeviceUtils
    {
        /// <summary>
        /// Keys 1 to 8 match the PlayerIndex values ADeviceManager assigns and its eight-slot cap.
        /// </summary>
        private static Dictionary<int, EPlayerColor> _playerColors = new Dictionary<int, EPlayerColor>()
        {
            { 1, EPlayerColor.White },
            { 2, EPlayerColor.Yellow },
            { 3, EPlayerColor.Red },
            { 4, EPlayerColor.Blue },
            { 5, EPlayerColor.Violet },
            { 6, EPlayerColor.Green },
            { 7, EPlayerColor.Orange },
            { 8, EPlayerColor.Cyan },
        };
        
        public static Dictionary<int,EPlayerColor> PlayerColors
        {
            get => _playerColors;
            set => _playerColors = value;
        }

        public static EPlayerColor GetPlayerColorAtIndex(int playerIndex)
        {
            EPlayerColor color;
            // An index without an entry, such as 0 or 9, returns the enum's default value, because
            // TryGetValue leaves the out value at its default.
            PlayerColors.TryGetValue(playerIndex, out color);
            return color;
        }
    }
}

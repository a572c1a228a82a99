/*
 * Moves the previous run's player log from the persistent data folder into a Last_Logs folder
 * under the info folder when this component wakes. The moved file is renamed with the launcher
 * name and a local timestamp. Before the move, the archive is capped at twenty files by deleting
 * the oldest, and any file-system error is logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalmeNo;
using ZalmeNo.Base;
using static ZalmeNo.Cfg;

namespace SolreTec.Common.SystemSrc.Tools
{
    //Archive the previous player log to the info folder
    public class LogSaver : MonoBehaviourExt
    {
        private const string LogPathFolder = "Last_Logs";
        private const string LogFileName = "Player-prev.log";
        private const int MaxCount = 20;

        private string _logMainPath;
        private string _logSavePath;

        private string LogSaveFileName => "LastLog_" + GameCfg.LauncherName;

        [OnAwake]
        public void AwakeThis()
        {
            _logMainPath = System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, LogFileName);
            _logSavePath = System.IO.Path.Combine(Cfg.PathInfoFolderUnique, LogPathFolder);
            SaveLogs();
        }

        private void SaveLogs()
        {
            try
            {
                if (!File.Exists(_logMainPath)) return;

                if (!Directory.Exists(_logSavePath)) Directory.CreateDirectory(_logSavePath);

                // Only files whose name contains LastLog_ plus the launcher name are counted. The
                // timestamp format sorts as text in time order, so index 0 is the oldest archive.
                List<string> currentLogs = Directory.GetFiles(_logSavePath).Where((f) => f.Contains(LogSaveFileName)).ToList();
                currentLogs.Sort();

                // With twenty archives present, one is removed before the new one arrives, so the
                // total stays at twenty.
                if (currentLogs.Count >= MaxCount)
                {
                    File.Delete(currentLogs[0]); //Log will be deleted at sort by timer
                }

                string logTime = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
                // A second run within the same second would target a name that already exists;
                // File.Move then throws and the catch below logs it.
                File.Move(_logMainPath, System.IO.Path.Combine(_logSavePath, LogSaveFileName + "_" + logTime + ".log"));
            }
            catch (Exception e)
            {
                Log.Error($"Log Save Error {e}");
            }
        }
    }
}

/*
 * Shortly after start, replaces the launcher file two folders above the data path with a pending
 * <LauncherName>Lin.update file one folder above it. The file work runs through Observable.Start,
 * off the main thread. Identical MD5 hashes mean nothing needs doing, and the pending file is
 * deleted; otherwise the old launcher is deleted and the new one is moved into its place. Success,
 * including the case with no pending file, sets _complete; each failure adds to the count and
 * schedules another attempt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using log4net;
using ZalmeNo;
using ZalmeNo.Base;
using static ZalmeNo.Cfg;
using ZalmeNo.Path;
using UniRx;

namespace SolreTec.Common.SystemSrc.Updater
{
    public class LauncherUpdater : MonoBehaviourLight
    {
        private ILog _log = LogManager.GetLogger("UPDATER");

        private string _pathLauncherNew;
        private string _pathLauncherMain;

        /// <summary>
        /// Failure count; attempts stop once it passes 10, so at most eleven attempts run.
        /// </summary>
        private int _countError;

        private bool _complete;

        private void Start()
        {
            _countError = 0;
            Path = CPath.Create().Wait(3f).Action(UpdateLauncher);
        }

        private void UpdateLauncher()
        {
            // Guards the retries: after success, or after more than ten failures, a scheduled call
            // does nothing.
            if (_complete || _countError > 10) return;

            _pathLauncherNew = System.IO.Path.Combine(UnityEngine.Application.dataPath, "..", GameCfg.LauncherName + "Lin.update");
            _pathLauncherMain = System.IO.Path.Combine(UnityEngine.Application.dataPath, "..", "..", GameCfg.LauncherName ?? "");

            Observable.Start(() =>
            {
                if (File.Exists(_pathLauncherNew))
                {
                    _log.Info("Update launcher is starting");
                    // If no old launcher exists, the pending file is simply moved into place.
                    if (File.Exists(_pathLauncherMain))
                    {
                        string checksumMain;
                        using (var md5 = MD5.Create())
                        {
                            checksumMain = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(_pathLauncherMain))).Replace("-", "").ToLowerInvariant();
                        }

                        string checksumUpdate;
                        using (var md5 = MD5.Create())
                        {
                            checksumUpdate = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(_pathLauncherNew))).Replace("-", "").ToLowerInvariant();
                        }

                        // Same content means the update is already applied, so only the pending
                        // file is removed.
                        if (checksumMain == checksumUpdate)
                        {
                            _log.Info("Stop update with error = [Launchers are same]. OLD:[" + checksumMain + "] NEW:[" + checksumUpdate + "]");
                            File.Delete(_pathLauncherNew);
                            return;
                        }

                        _log.Info("Continue update... OLD:[" + checksumMain + "] NEW:[" + checksumUpdate + "]");

                        _log.Info($"Old launcher is removing from {_pathLauncherMain}......");
                        File.Delete(_pathLauncherMain);
                        _log.Info("Old launcher is removed");
                    }

                    _log.Info($"Launcher move from {_pathLauncherNew} to {_pathLauncherMain}");
                    File.Move(_pathLauncherNew, _pathLauncherMain);

                    _log.Info("Update done!");
                }
            }).ObserveOnMainThread().Subscribe(res => { _complete = true; }, err =>
            {
                _countError++;
                _log.Error($"Stop update with error = [{err}]");
                // Schedules another attempt after Wait(2f) on the same path; the error count
                // checked at the top eventually ends the retries.
                Path.Wait(2f).Action(UpdateLauncher);
            });
        }
    }
}

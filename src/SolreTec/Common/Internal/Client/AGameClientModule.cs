/*
 * Copies fields of a server response into the shared Settings model and raises events from them.
 * OnResponseHandler applies the balances first and then the game event. Subclasses can override it
 * and use the other protected helpers for RTP, value format, language, jackpots and the logo flag.
 * Balances are written per place under keys built from the place number. A per-place offset lets
 * the shown balance be lifted back to zero.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using SolreTec.Common;
using SolreTec.Common.SystemSrc;
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.UI;
using ZalmeNo.Utils;

namespace SolreTec.Common.Internal.Client
{
    public abstract class AGameClientModule
    {
        protected ILog Log = LogManager.GetLogger("GAME");

        /// <summary>
        /// Balances are applied before the event is raised. A response with no event only updates
        /// balances.
        /// </summary>
        public virtual void OnResponseHandler(PClientResponse res)
        {
            UpdateBalance(res.Balances);
            UpdateEvents(res.Event);
        }

        protected virtual void UpdateInfo(string rtp, string valueFormat, string lang)
        {
            GameUtils.UpdateDeviceInfo(rtp);
            var oldRtp = Settings.Model.GetString("RTP");
            // A restart is raised only when both the stored and the new RTP are non-empty and
            // differ. So the first value received (nothing stored yet) or an empty one never
            // triggers it.
            if (!string.IsNullOrEmpty(oldRtp) && !string.IsNullOrEmpty(rtp) && oldRtp != rtp)
            {
                Settings.Invoke("OnPilotEvent", new PPilotEvent()
                {
                    Restart = new PPilotEventRestart() { }
                });
            }

            Settings.Model.Set("ValueFormat", valueFormat);
            GameUtils.UpdateLang(lang);
        }

        protected void UpdateJackpot(List<PEventJackpot> jps)
        {
            if (jps.Count > 0)
            {
                // Each jackpot is logged as name:accumulated, so two entries give "(2)Mega:500,
                // Mini:20". The color tags are rich-text markup for the log view.
                Log.Debug($"<color=green>OnJackpot:({jps.Count})</color>{string.Join(", ", jps.Select(item => $"{item.JackpotName}:{item.Accumulate}"))}");
            }
            else
            {
                Log.Debug("<color=green>OnJackpot EMPTY</color>");
            }
            // The list is stored even when empty, replacing any earlier jackpots. The ?. skips the
            // write when there is no model.
            Settings.Model?.Set("Jackpots", jps);
        }

        protected void UpdateFlags(bool disableLogo)
        {
            // With no config data yet, new data holding the flag is created. Otherwise Save runs
            // only when the flag actually changes, so repeated identical responses write nothing.
            if (StellarConfig.Instance.StellarConfigData == null)
            {
                StellarConfig.Instance.CreateData(new StellarConfigData()
                {
                    DisableLogoFlag = disableLogo
                });
            }
            else if (StellarConfig.Instance.StellarConfigData.DisableLogoFlag != disableLogo)
            {
                StellarConfig.Instance.StellarConfigData.DisableLogoFlag = disableLogo;
                StellarConfig.Instance.Save();
            }
        }

        protected void UpdateBalance(Google.Protobuf.Collections.RepeatedField<PBalance> balances)
        {
            foreach (var b in balances)
            {
                try
                {
                    Settings.Model.Set($"P{b.Place}Currency", b.Currency);
                    // The raw server value is kept apart from the shown balance, which adds the
                    // place's offset.
                    Settings.Model.SilentSet($"P{b.Place}BalanceReal", (long) b.Value);
                    var offset = Settings.Model.GetLong($"P{b.Place}BalanceOffset", 0);
                    var newBalance = (long) b.Value + offset;
                    // A negative result grows the offset just enough to reach zero, unless the
                    // place's WinOffsetBlock is set. For value 100 and offset -150, newBalance is
                    // -50, the offset becomes -100, the shown balance is 0 and the event gets 50.
                    if (newBalance < 0 && !Settings.Model.GetBool($"P{b.Place}WinOffsetBlock", false))
                    {
                        Settings.Model.Set($"P{b.Place}BalanceOffset", offset - newBalance);
                        Settings.Model.EventManager.Invoke($"OnP{b.Place}WinOffset", System.Math.Abs(newBalance));
                    }

                    Settings.Model.Set($"P{b.Place}Balance", (long) b.Value + Settings.Model.GetLong($"P{b.Place}BalanceOffset", 0));
                }
                catch (System.Exception e)
                {
                    // Failures are caught per balance entry, so one bad entry is logged and the
                    // remaining places still update.
                    Log.Error($"Balance Update Error [{e}, {e.StackTrace}] for {b}");
                }
            }
        }

        protected void UpdateEvents(PGameEvent gameEvent)
        {
            // A response without an event stops here instead of invoking OnGameEvent with null.
            if (gameEvent == null)
                return;

            Settings.Invoke("OnGameEvent", gameEvent);
        }
    }
}

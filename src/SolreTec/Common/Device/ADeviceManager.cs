/*
 * Keeps a saved list of player slots and matches each slot to an input device by its Location
 * string, reconciling the list with the devices that are present now. Start calls Load, which
 * reads the list from a YAML file and then calls the LoadDeviceComplete hook. Subclasses call
 * Refresh with the present devices. Refresh frees, updates, reuses or appends slots, keeps at most
 * eight, numbers them from 1 and saves the file, then publishes the list as "PlayersDevices" and
 * raises one "OnDeviceUpdated" event per slot. Button input from subclasses goes through
 * OnDeviceEvent to the slot's Down or Up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using SolreTec.Common.Device;
using SolreTec.Common.SystemSrc;
using ZalmeNo;
using ZalmeNo.Base;
using static ZalmeNo.Settings;
using ZalmeNo.Utils;
using UnityEngine;
using YamlDotNet.Serialization;
using Debug = UnityEngine.Debug;

namespace SolreTec.Common.Device
{
    public class ADeviceManager : MonoBehaviourLight
    {
        /// <summary>
        /// Slot order is player order: UpdatePlayerIndex numbers slots by position, and the cap in
        /// Refresh keeps only the first eight.
        /// </summary>
        protected List<APlayerDevice> playerDevices = new List<APlayerDevice>();
        
        public virtual string DevicesPath { get; set; }

        public virtual string DeviceFileName { get; set; } = "players.device";

        public BinderScopeType Scope { get; set; }

        /// <summary>
        /// Counter stamped onto each slot as it loses its device. Higher values mean freed later,
        /// so Refresh reuses the slot freed earliest first.
        /// </summary>
        protected int disableOrder = 1;
        
        protected static ILog _log = LogManager.GetLogger("PLAYERS_INPUT");

        protected virtual void Start()
        {
            Load();
        }

        /// <summary>
        /// Matching is by Location only. Example: slot A is at "p1" and slot B at "p2", and the
        /// devices are at "p2" and "p3". A is freed, B is refreshed, and "p3" takes A's slot, so
        /// "p3" becomes player 1 and B stays player 2.
        /// </summary>
        public void Refresh(List<ICustomDevice> devices)
        {
            try
            {
                playerDevices.ForEach(dev =>
                {
                    if (devices.All(id => id.Location != dev.Location))
                    {
                        // -1 makes IsConnected false, and an empty Location marks the slot as free
                        // for the later steps.
                        dev.DeviceId = -1;
                        dev.Location = "";
                        dev.DisableOrder = disableOrder++;
                        dev.Device = null;
                    }
                });

                playerDevices.Where(ud => ud.Location != "").ForEach(ud =>
                {
                    ICustomDevice dev = devices.Find(d => d.Location == ud.Location);
                    if (dev != null)
                    {
                        ud.DeviceId = dev.Id;
                        ud.Name = dev.Name;
                        // The slot gets a new CustomDevice that carries only Name and Location,
                        // not the caller's device object.
                        ud.Device = new CustomDevice()
                        {
                            Name = dev.Name,
                            Location = dev.Location
                        };
                    }
                });
                
                // Runs after the freeing step, so only locations that no slot holds count as new.
                var newDevices = devices.Where(id => playerDevices.All(ud => ud.Location != id.Location))
                    .ToList();

                // Free slots are ordered by DisableOrder so the earliest-freed slot is filled
                // first. Its DisableOrder is reset to 0 when it is reused.
                Queue<APlayerDevice> newTemFreePlayers = new Queue<APlayerDevice>(playerDevices
                    .Where(ud => ud.Location == "").OrderBy(ud => ud.DisableOrder));

                foreach (var dev in newDevices)
                {
                    if (newTemFreePlayers.Count > 0)
                    {
                        var player = newTemFreePlayers.Dequeue();
                        player.Location = dev.Location;
                        player.DeviceId = dev.Id;
                        player.Name = dev.Name;
                        player.Device = new CustomDevice()
                        {
                            Name = player.Name,
                            Location = player.Location
                        };
                        player.DisableOrder = 0;
                    }
                    else
                    {
                        playerDevices.Add(new APlayerDevice()
                        {
                            Location = dev.Location,
                            DeviceId = dev.Id,
                            Name = dev.Name,
                            Device = new CustomDevice()
                            {
                                Name = dev.Name,
                                Location = dev.Location
                            }
                        });
                    }
                }

                // Slots past the eighth are dropped from the end, so a device that only got an
                // appended slot ends up with none, and its PlayerDevice becomes null below.
                if (playerDevices.Count > 8)
                {
                    playerDevices = playerDevices.Take(8).ToList();
                }
                
                foreach (var device in devices)
                {
                    // Back-links each present device to its slot, or to null when it has none.
                    device.PlayerDevice = playerDevices.FirstOrDefault(player => player.Location == device.Location);
                }
                
                UpdatePlayerIndex();
                
                Save();
            }
            catch (Exception e)
            {
                // Errors are only logged. The publishing below still runs with whatever state the
                // list reached.
                _log.Error("UpdateDevice Exception:" + e.Message + "\n" + e.StackTrace);
            }

            GlobalModel.SilentSet("PlayersDevices", playerDevices);
            GlobalModel.Refresh("PlayersDevices");

            playerDevices.ForEach(dev => { Model.EventManager.Invoke("OnDeviceUpdated", dev.PlayerIndex, dev); });
        }

        /// <summary>
        /// Position 0 becomes PlayerIndex 1, so indices run from 1 to Count. This matches the keys
        /// of the DeviceUtils color table and the "OnP{n}DeviceBtn" event names.
        /// </summary>
        private void UpdatePlayerIndex() //for init with 1, not 0
        {
            for (int i = 0; i < playerDevices.Count; i++)
            {
                playerDevices[i].PlayerIndex = i + 1;
            }
        }

        public APlayerDevice FindPlayer(long id)
        {
            // Every disconnected slot has DeviceId -1, so a lookup with -1 returns the first free
            // slot. Returns null when nothing matches.
            return playerDevices.Find((dev) => dev.DeviceId == id);
        }

        public void Load()
        {
            if (string.IsNullOrEmpty(DevicesPath))
            {
                // Default path, used unless a path was set before Start. Save writes to the same
                // path.
                DevicesPath = System.IO.Path.Combine(Cfg.PathInfoFolder, DeviceFileName);
            }

            _log.Debug("Load collection from " + DevicesPath);

            if (File.Exists(DevicesPath))
            {
                var deserializer = new Deserializer();
                try
                {
                    using (var sr = System.IO.File.OpenText(DevicesPath))
                    {
                        playerDevices = deserializer.Deserialize<List<APlayerDevice>>(sr);
                        // Deserialization can yield null, so this falls back to an empty list.
                        if (playerDevices == null)
                        {
                            playerDevices = new List<APlayerDevice>();
                        }
                    }
                }
                catch (Exception e)
                {
                    // On a read or parse error the list keeps its previous contents, and
                    // LoadDeviceComplete still runs.
                    _log.Error("Fail to load device list: " + e.Message + "\n" + e.StackTrace);
                }
            }
            
            LoadDeviceComplete();
        }

        /// <summary>
        /// Hook called at the end of every Load, whether or not a file was read.
        /// </summary>
        public virtual void LoadDeviceComplete()
        {
        }

        public void Save()
        {
            // An empty list is never written, so the file on disk keeps its last non-empty
            // content.
            if (playerDevices.Count == 0)
            {
                return;
            }

            Model.Set("PlayersCount", playerDevices.Count);

            var serializer = new Serializer();
            try
            {
                using (StreamWriter writer = new StreamWriter(DevicesPath, false))
                {
                    // The file is overwritten, not appended.
                    serializer.Serialize(writer, playerDevices ?? new List<APlayerDevice>());
                }
            }
            catch (Exception e)
            {
                _log.Error("Fail to save device list: " + e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Virtual so a manager can reroute button edges. The slot itself does the edge detection
        /// and the chording.
        /// </summary>
        public virtual void OnDeviceEvent(APlayerDevice device, ECustomInputCode btn, bool down)
        {
            if (down)
            {
                device.Down(btn);
            }
            else
            {
                device.Up(btn);
            }
        }
    }
}

/*
 * Records which network adapters this device has and tells whether the current hardware still
 * shares a MAC with that record. Init lists the current adapters and then loads the saved list
 * from a YAML file in Cfg.PathInfoFolder. If no file exists, it writes the current list there
 * instead. CheckAdapters compares the two lists, so it is meaningful only after Init. Adapters
 * named or described as virtual, or with no hardware address, are filtered out before any of this.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Google.Protobuf;
using ZalmeNo;
using ZalmeNo.Internal;
using ZalmeNo.Utils;
using UnityEngine;
using YamlDotNet.Serialization;

namespace SolreTec.Common.Internal.Client
{
    public class MacAddressChecker
    {
        [Serializable]
        public class NetworkAdapter
        {
            /// <summary>
            /// The live interface is left out of the YAML, so adapters read back from the file have
            /// it null.
            /// </summary>
            [YamlIgnore] public NetworkInterface Adapter;
            public string Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public NetworkInterfaceType Type { get; set; }
            public OperationalStatus OperationalStatus { get; set; }
            public string Mac { get; set; }
            public byte[] MacBytes { get; set; }

            /// <summary>
            /// The parameterless constructor lets the YAML deserializer create instances.
            /// </summary>
            public NetworkAdapter()
            {
            }

            public NetworkAdapter(NetworkInterface adapter)
            {
                Id = adapter.Id;
                Name = adapter.Name;
                Description = adapter.Description;
                Type = adapter.NetworkInterfaceType;
                OperationalStatus = adapter.OperationalStatus;
                Adapter = adapter;
                var p = adapter.GetPhysicalAddress();
                MacBytes = p.GetAddressBytes();
                // Mac is the string form compared by CheckAdapters; MacBytes keeps the raw bytes
                // for GetMacAddresses.
                Mac = KeyUtils.ToKeyString(ByteString.CopyFrom(MacBytes));
            }

            public override string ToString()
            {
                return $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(Description)}: {Description}, {nameof(Type)}: {Type}, {nameof(Mac)}: {Mac}, Status={OperationalStatus.ToString()}";
            }
        }

        /// <summary>
        /// Matching is case-sensitive, so only these two spellings are excluded and "VIRTUAL" would
        /// pass.
        /// </summary>
        private readonly List<string> _excludeKeys = new List<string>()
        {
            "virtual", "Virtual"
        };

        private List<NetworkAdapter> _adaptersLoaded = new List<NetworkAdapter>();
        private List<NetworkAdapter> _adaptersCurrent = new List<NetworkAdapter>();
        private const string _macFileName = "mac.device_id";
        private string _macPath;

        public void Init()
        {
            // The path is computed once and reused by Save.
            if (string.IsNullOrEmpty(_macPath))
            {
                _macPath = Path.Combine(Cfg.PathInfoFolder, _macFileName);
            }
            Log.Info($"Load MAC collection from {_macPath}");
            _adaptersCurrent = GetAdapters();

            if (File.Exists(_macPath))
            {
                var deserializer = new Deserializer();
                try
                {
                    using (var reader = File.OpenText(_macPath))
                        _adaptersLoaded = deserializer.Deserialize<List<NetworkAdapter>>(reader) ?? new List<NetworkAdapter>();
                }
                catch (Exception e)
                {
                    Log.Error($"Fail to load device list: {e.Message}\n{e.StackTrace}");
                }
            }
            else
            {
                // On the first run the current adapters become the record, so CheckAdapters then
                // matches unless no adapters were found.
                Save();
            }

            Log.Info($"adapters load =\n{string.Join("\n", _adaptersLoaded)}\ncurrent =\n{string.Join("\n", _adaptersCurrent)}");
        }

        public bool CheckAdapters()
        {
            // True when at least one current MAC appears in the record, so replacing some adapters
            // still passes. With either list empty it is false.
            return _adaptersCurrent.Any(current => _adaptersLoaded.Any(old => old.Mac == current.Mac));
        }

        public List<ByteString> GetMacAddresses()
        {
            return _adaptersCurrent.Select(a => ByteString.CopyFrom(a.MacBytes)).ToList();
        }

        private List<NetworkAdapter> GetAdapters()
        {
            return FilterNetworkInterfaces(NetworkInterface.GetAllNetworkInterfaces()).Select(s => new NetworkAdapter(s)).ToList();
        }

        private List<NetworkInterface> FilterNetworkInterfaces(NetworkInterface[] adapters)
        {
            return adapters.Where(a =>
            !_excludeKeys.Any(ex => a.Description.Contains(ex) || a.Name.Contains(ex)) && a.GetPhysicalAddress().GetAddressBytes().Length != 0
            ).ToList();
        }

        public void Save()
        {
            // With no current adapters nothing is written, so an existing file is never replaced
            // by an empty list.
            if (_adaptersCurrent.Count == 0) return;

            var serializer = new Serializer();
            try
            {
                using (StreamWriter writer = new StreamWriter(_macPath, false))
                    serializer.Serialize(writer, _adaptersCurrent);
                // After saving, the loaded list is the same list object as the current one.
                _adaptersLoaded = _adaptersCurrent;
                Log.Info($"Save network adapters:\n{string.Join("\n", _adaptersLoaded)}");
            }
            catch (Exception e)
            {
                Log.Error($"Fail to save network adapters: {e.Message}\n{e.StackTrace}");
            }
        }

        /// <summary>
        /// Writes to the Unity console every adapter and then those left after filtering, showing
        /// what the filter removes.
        /// </summary>
        public void PrintAllMacAddresses()
        {
            var adapters = NetworkInterface.GetAllNetworkInterfaces();
            Debug.Log($"*** ALL adapters count = {adapters.Length}");
            adapters.Select(s => new NetworkAdapter(s)).ForEach(Debug.Log);

            var filtered = FilterNetworkInterfaces(adapters);
            Debug.Log($"*** FILTERED adapters count = {filtered.Count}");
            filtered.Select(s => new NetworkAdapter(s)).ForEach(Debug.Log);
        }
    }
}

/*
 * Loads and saves one YAML settings file through a lazily created singleton and publishes the data
 * to the global model. The first access to Instance runs Load, which fixes the file path; Save and
 * CreateData depend on that path being set. StellarConfigData stays null until a file loads
 * successfully. YamlDotNet reads and writes it through its public DisableLogoFlag property.
 */
using System;
using System.IO;
using ZalmeNo;
using UnityEngine;
using YamlDotNet.Serialization;

namespace SolreTec.Common.SystemSrc
{
    public class StellarConfig
    {
        private const string ConfigFileName = "config.settings";

        private static StellarConfig _instance;
        public StellarConfigData StellarConfigData { get; private set; }
        private string _configPath;

        public static StellarConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new StellarConfig();
                    _instance.Init();
                }

                return _instance;
            }
        }

        private void Init()
        {
            Load();
        }

        public void CreateData(StellarConfigData stellarConfigData)
        {
            StellarConfigData = stellarConfigData;
            Save();
        }

        public void Save()
        {
            // Nothing is written when there is no data, but the model below is still updated,
            // possibly with null.
            if (StellarConfigData != null)
            {
                Log.Info("creating config file " + _configPath);
                var serializer = new Serializer();
                try
                {
                    // Append is false, so each save overwrites the whole file.
                    using (var writer = new StreamWriter(_configPath, false))
                    {
                        serializer.Serialize(writer, StellarConfigData);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Fail to save config: " + e.Message + "\n" + e.StackTrace);
                }
            }

            // The value is stored with SilentSet, and Refresh is then called for the same key, so
            // the model entry follows every save.
            ZalmeNo.Settings.GlobalModel.SilentSet("StellarConfigData", StellarConfigData);
            ZalmeNo.Settings.GlobalModel.Refresh("StellarConfigData");
        }

        public void Load()
        {
            // The path is computed once, under Cfg.PathInfoFolder, and reused by later loads and
            // saves.
            if (string.IsNullOrEmpty(_configPath))
            {
                _configPath = Path.Combine(Cfg.PathInfoFolder, ConfigFileName);
            }

            if (File.Exists(_configPath))
            {
                Log.Info("Load config from " + _configPath);
                var deserializer = new Deserializer();
                try
                {
                    using (var reader = File.OpenText(_configPath))
                    {
                        StellarConfigData = deserializer.Deserialize<StellarConfigData>(reader);
                    }
                }
                catch (Exception e)
                {
                    // A read or parse failure is logged and leaves StellarConfigData as it was
                    // before this call.
                    Log.Error("Fail to load config: " + e.Message + "\n" + e.StackTrace);
                }
            }
            else
            {
                Log.Info("config file is not exist " + _configPath);
            }
        }
    }

    [Serializable]
    public class StellarConfigData
    {
        [SerializeField] private bool _disableLogoFlag;

        public bool DisableLogoFlag
        {
            get => _disableLogoFlag;
            set => _disableLogoFlag = value;
        }

        public override string ToString()
        {
            // Prints the field, for example "_disableLogoFlag: True".
            return $"{nameof(_disableLogoFlag)}: {_disableLogoFlag}";
        }
    }
}

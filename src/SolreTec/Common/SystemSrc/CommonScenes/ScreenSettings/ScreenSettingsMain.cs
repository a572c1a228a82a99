using System;
using System.Collections.Generic;
using System.Linq;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal;
using ZalmeNo.Model;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Text;
using ZalmeNo.Tools;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    public class ScreenSettingsMain : MonoBehaviourExtBind
    {
        [SerializeField]
        GameObject _panel;

        bool _fullscreen = true;
        bool Fullscreen
        {
            get => _fullscreen;
            set
            {
                _fullscreen = value;
                Model.Set("WindowModeTitle", Text.Get(value ? "app.screenSettings.fullscreen" : "app.screenSettings.windowed"));
            }
        }

        bool Music
        {
            get => GlobalModel.GetBool("BgSoundEnable");
            set
            {
                GlobalModel.Set("BgSoundEnable", value);
                Model.Set("MusicModeTitle", Text.Get(value ? "app.screenSettings.music_on" : "app.screenSettings.music_off"));
            }
        }

        [OnAwake]
        void AwakeThis()
        {
            _panel.SetActive(false);
        }

        [OnStart]
        public void Init()
        {
            Path = CPath.Create().Wait(10).Action(OnOk);
            LogDefineSymbol();

            SetResolutionsDrop();
            SetQualityDrop();
            Fullscreen = true;
            CheckArgs();
        }

        [Bind("OnClickEvent")]
        public void StopTimer()
        {
            Path = null;
        }

        [Bind]
        public void OnWindowModeClick()
        {
            Fullscreen = !Fullscreen;
        }

        [Bind]
        public void OnMusicModeClick()
        {
            Music = !Music;
        }

        [Bind]
        public void OnPlayClick()
        {
            OnOk();
        }

        void CheckArgs()
        {
            CommandLineArgs.RepackCommandArgs("--", "=");
            Music = CommandLineArgs.GetFlagInt("sound") == 1;
            if (CommandLineArgs.GetFlagBool("test"))
                Cfg.TestMode = true;

            if (!CommandLineArgs.GetFlagBool("launch"))
            {
                SceneLogger.ChangeScene("WrongLauncher");
                return;
            }

            if (CommandLineArgs.GetFlagBool("ip"))
            {
                var ip = CommandLineArgs.GetFlagString("ip");
                if (string.IsNullOrEmpty(ip) == false)
                {
                    Cfg.AvailableConnections = new Dictionary<UrlType, List<ServerDataConnection>>()
                    {
                        {UrlType.Url, new() {new ServerDataConnection(ip)}},
                        {UrlType.Ws, new() {new ServerDataConnection(ip)}},
                    };
                }
            }

            if (!CommandLineArgs.GetFlagBool("screen_settings"))
            {
                if (PlayerPrefs.HasKey(ScreenSelectorSettings.KeyWidth))
                    ScreenSelectorSettings.FirstSaveFileFromPrefs();
                SceneLogger.ChangeScene(GetNextSceneName());
                return;
            }

            if (ScreenSelectorSettings.FileExists())
            {
                var screenSelectorSettings = ScreenSelectorSettings.LoadFile();
                if (screenSelectorSettings != null)
                {
                    AutoOkFromFile(screenSelectorSettings);
                    return;
                }
            }

            Screen.fullScreen = true;
            GlobalModel.Set("FirstGameStart", true);
            _panel.SetActive(true);
        }

        /// <summary>
        /// ok screen settings
        /// </summary>
        public void OnOk()
        {
            var resolutionsIndex = Model.GetString("ResolutionsValue", "1920x1080").Split("x").Select(int.Parse).ToArray();
            Log.Info($"Select screen {resolutionsIndex[0]}x{resolutionsIndex[1]}");

            var screenSel = new ScreenSelectorSettings
            {
                Width = resolutionsIndex[0],
                Height = resolutionsIndex[1],
                Quality = Model.GetInt("QualityIndex"),
                Fullscreen = Fullscreen,
                Music = Music
            };
            screenSel.SaveFile();
            screenSel.SavePrefsSettings();
            
            Screen.SetResolution(resolutionsIndex[0], resolutionsIndex[1], Fullscreen);
            QualitySettings.SetQualityLevel(Model.GetInt("QualityIndex"));
            
            SceneLogger.ChangeScene(GetNextSceneName());
        }

        public void AutoOkFromFile(ScreenSelectorSettings screenSelectorSettings)
        {
            Log.Info($"Select screen {screenSelectorSettings.Width}x{screenSelectorSettings.Height}");
            screenSelectorSettings.SavePrefsSettings();
            
            Screen.SetResolution(screenSelectorSettings.Width, screenSelectorSettings.Height, screenSelectorSettings.Fullscreen);
            QualitySettings.SetQualityLevel(screenSelectorSettings.Quality);
            Music = screenSelectorSettings.Music;
            
            SceneLogger.ChangeScene(GetNextSceneName());
        }
        

        string GetNextSceneName()
        {
            return "NetConnector";
        }

        #region Resolutions

        void SetResolutionsDrop()
        {
            var resolutions = Screen.resolutions;

            List<string> data = new List<string>();
            List<Resolution> targetResolutions = new List<Resolution>();

            for (int i = 0; i < resolutions.Length; i++)
            {
                string text = $"{resolutions[i].width}x{resolutions[i].height}";

                if (!data.Contains(text))
                {
                    data.Add(text);
                    targetResolutions.Add(resolutions[i]);
                }
            }

            int index = 0;
            if (targetResolutions.Count > 1)
            {
                var OrderResolutions = new List<Resolution>()
                {
                    new Resolution {width = 1920, height = 1080},
                    new Resolution {width = 1600, height = 900},
                    new Resolution {width = 1280, height = 720},
                    new Resolution {width = 2048, height = 1152},
                    new Resolution {width = 2560, height = 1440},
                    new Resolution {width = 3200, height = 1800},
                    new Resolution {width = 3840, height = 2160}
                };

                var target = OrderResolutions.Select((v, index) => new
                {
                    Value = v,
                    Index = index
                }).FirstOrDefault(res => targetResolutions.Any(tres => tres.width == res.Value.width && tres.height == res.Value.height))
                             ?.Index ?? -1;

                if (target >= 0)
                {
                    index = targetResolutions.Select((value, index1) => new
                                              {
                                                  Value = value,
                                                  Index = index1
                                              })
                                             .First(item =>
                                                        item.Value.width == OrderResolutions[target].width &&
                                                        item.Value.height == OrderResolutions[target].height)
                                             .Index;
                }
                else
                {
                    index = (targetResolutions.Count - 1);
                }
            }

            Model.Set("ResolutionsOptions", data);
            Model.Set("ResolutionsIndex", index);
            Model.EventManager.Invoke("OnResolutionsRefresh");
        }

        #endregion

        #region Quality

        void SetQualityDrop()
        {
            var names = QualitySettings.names;
            var stringList = new List<string>();
            for (int i = 0; i < names.Length; i++)
            {
                stringList.Add(Text.Get("app.screenSettings." + names[i].ToLower().Replace(" ", "")));
            }

            Model.Set("QualityOptions", stringList);
            Model.Set("QualityIndex", QualitySettings.GetQualityLevel());
            Model.EventManager.Invoke("OnQualityRefresh");
        }

        #endregion

        void LogDefineSymbol()
        {
            #if UNITY_STANDALONE_LINUX
            Log.Info("DS find Lin");
            #endif
        }
    }
}

/*
 * Holds the screen, quality and music choices and stores them in two places: a JSON file outside
 * the data folder, and PlayerPrefs. LoadFile returns null when the file is missing or cannot be
 * read. FirstSaveFileFromPrefs creates the file from PlayerPrefs, or from the current screen
 * values, only when the file does not exist yet. ApplySettings pushes the values to Unity and to
 * the global music flag.
 */
using System;
using System.IO;
using JetBrains.Annotations;
using ZalmeNo;
using static ZalmeNo.Settings;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    [Serializable]
    public class ScreenSelectorSettings
    {
        public const string ScreenFileName = "screen.settings";

        public const string KeyWidth      = "width";
        public const string KeyHeight     = "height";
        public const string KeyQuality    = "quality";
        public const string KeyFullscreen = "fullscreen";
        public const string KeyMusic      = "music";

        public int  Width;
        public int  Height;
        public int  Quality;
        public bool Fullscreen;
        public bool Music;

        /// <summary>
        /// Two levels above Application.dataPath, outside the data folder.
        /// </summary>
        public static string PathToScreenFile => Path.Combine(Application.dataPath, "..", "..", ScreenFileName);

        public static bool FileExists() => File.Exists(PathToScreenFile);

        /// <returns>null if error</returns>
        [CanBeNull]
        public static ScreenSelectorSettings LoadFile()
        {
            if (FileExists())
                try
                {
                    var json = File.ReadAllText(PathToScreenFile);
                    // JsonUtility fills the public fields; keys missing from the JSON keep their
                    // defaults.
                    return JsonUtility.FromJson<ScreenSelectorSettings>(json);
                }
                catch (Exception e)
                {
                    Log.Error("Fail to load screenSelector file: " + e.Message + "\n" + e.StackTrace);
                }
            // Reached both when the file is absent and after a logged read or parse error.
            return null;
        }

        public void SaveFile()
        {
            try
            {
                var json = JsonUtility.ToJson(this);
                // Write errors are logged and swallowed, so callers continue as if the save
                // worked.
                File.WriteAllText(PathToScreenFile, json);
            }
            catch (Exception e)
            {
                Log.Error("Fail to save screen selector: " + e.Message + "\n" + e.StackTrace);
            }
        }

        public void SavePrefsSettings()
        {
            PlayerPrefs.SetInt(KeyWidth, Width);
            PlayerPrefs.SetInt(KeyHeight, Height);
            PlayerPrefs.SetInt(KeyQuality, Quality);
            // PlayerPrefs stores no bools, so they are kept as 1 or 0, and LoadPrefs treats only 1
            // as true.
            PlayerPrefs.SetInt(KeyFullscreen, Fullscreen ? 1 : 0);
            PlayerPrefs.SetInt(KeyMusic, Music ? 1 : 0);
            PlayerPrefs.Save();
        }

        public void LoadPrefs()
        {
            // Missing keys fall back to the live screen and quality values, while music falls back
            // to off.
            Width      = PlayerPrefs.GetInt(KeyWidth, Screen.width);
            Height     = PlayerPrefs.GetInt(KeyHeight, Screen.height);
            Quality    = PlayerPrefs.GetInt(KeyQuality, QualitySettings.GetQualityLevel());
            Fullscreen = PlayerPrefs.GetInt(KeyFullscreen, Screen.fullScreen ? 1 : 0) == 1;
            Music      = PlayerPrefs.GetInt(KeyMusic, 0) == 1;
        }

        public static void FirstSaveFileFromPrefs()
        {
            // An existing file is never overwritten here.
            if (!FileExists())
            {
                var screenSel = new ScreenSelectorSettings();
                screenSel.LoadPrefs();
                screenSel.SaveFile();
            }
        }

        public void ApplySettings()
        {
            Screen.SetResolution(Width, Height, Fullscreen);
            QualitySettings.SetQualityLevel(Quality);
            GlobalModel.Set("BgSoundEnable", Music);
        }
    }
}

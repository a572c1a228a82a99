/*
 * Sets up text formatting and language at startup. It registers two SmartFormat extensions, makes
 * sure the global model holds a language, passes a fixed language list to Text.Text.Init, and sets
 * plural rules and thread cultures to English.
 */
using System.Globalization;
using System.Threading;
using SmartFormat;
using ZalmeNo.SmartFormat;
using UnityEngine;

namespace ZalmeNo.Tools.TextLang
{
    public class InitTextModule
    {
        private string DefaultLang => PlayerPrefs.HasKey("Lang") ? PlayerPrefs.GetString("Lang") : "en";

        public void Init()
        {
            Smart.Default.AddExtensions(new PointFormater());
            Smart.Default.AddExtensions(new TemplateFormater());

            var lang = Settings.GlobalModel.GetString("Language", "");

            // An empty stored language falls back to the saved Lang preference, or to en, and is
            // written back so later reads find it.
            if (string.IsNullOrEmpty(lang))
            {
                lang = DefaultLang;
                Settings.GlobalModel.Set("Language", DefaultLang);
            }

            var langList = new[] {"en", "ru", "common"};
            var defaultTwoLetterIsoLanguageName = "en";

            Text.Text.Init(langList);
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(defaultTwoLetterIsoLanguageName);
            // A fixed en-US culture keeps number and date formatting the same whatever the device
            // locale is.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Log.Debug($"Set Language {lang}");
        }

    }
}

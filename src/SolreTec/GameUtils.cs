/*
 * Pushes device and language data into both Model and GlobalModel, and formats values for display.
 * Balance values are integers in hundredths, shown with the ValueFormat template or as two
 * decimals when no template is set. UpdateLang raises the NeedLangUpdate flag, which
 * CommonUtils.GetReloadStateName turns into a language reload. The cycle clamps wrap animation
 * progress back into its range.
 */
using System;
using SolreTec.Common.Internal.Client;
using SolreTec.Convert;
using ZalmeNo;
using static ZalmeNo.Settings;
using ZalmeNo.Utils;
using UnityEngine;
using Log = ZalmeNo.Log;

namespace SolreTec
{
    public static class GameUtils
    {
        #region UpdateGameValues

        /// <summary>
        /// Mirrors the token into both models three ways: as the raw value, as QR text and as an
        /// upper-cased device key. The display name is set only for a non-empty stateName, with its
        /// first letter capitalised.
        /// </summary>
        public static void UpdateDeviceInfo(string stateName)
        {
            Model.Set("Token", GameClient.Instance.TokenHex);
            GlobalModel.Set("Token", GameClient.Instance.TokenHex);

            //Обновление информации из структуры Device
            Model.Set("QR", "uuid: " + GameClient.Instance.TokenHex);
            GlobalModel.Set("QR", "uuid: " + GameClient.Instance.TokenHex);
            SetTokenDeviceKey();

            if (!string.IsNullOrEmpty(stateName))
            {
                Model.Set("Name", FirstCharToUpper(stateName));
                GlobalModel.Set("Name", FirstCharToUpper(stateName));
            }
        }

        /// <summary>
        /// Empty input is logged and ignored. The lower-cased language is compared with
        /// GlobalModel's value (default "en"), and only a change sets NeedLangUpdate and saves the
        /// value in PlayerPrefs under "Lang".
        /// </summary>
        public static void UpdateLang(string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                Log.Warn("Get Empty Lang in Device Info");
                return;
            }

            lang = lang.ToLower();
            var modelLang = GlobalModel.GetString("Language", "en");

            if (modelLang != lang)
            {
                Model.Set("NeedLangUpdate", true);
                GlobalModel.Set("Language", lang);
                PlayerPrefs.SetString("Lang", lang);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// Capitalises the first character only, e.g. "local" gives "Local"; an empty string comes
        /// back unchanged.
        /// </summary>
        public static string FirstCharToUpper(string input)
        {
            if (input.Length > 0)
            {
                return input[0].ToString().ToUpper() + input.Substring(1);
            }
            else
            {
                return input;
            }
        }
        #endregion

        /// <summary>
        /// Uses the template only when both a currency and ValueFormat are present; otherwise it
        /// delegates to FormatValue, which does its own currency lookup.
        /// </summary>
        public static string GetFormattedValueString(long value, string currency = "")
        {
            string format = Model.GetString("ValueFormat");
            string resString = string.IsNullOrEmpty(currency) || string.IsNullOrEmpty(format) ? FormatValue(value) : format.FormatSmart(value, currency);
            return resString;
        }


        /// <summary>
        /// Формат значения баланса
        /// </summary>
        /// <param name="value">Раз 100!</param>
        public static string FormatValue(this long value)
        {
            // Without a template, the value is divided by 100 and shown with two decimals, e.g.
            // 12345 gives 123.45 with a dot separator. With a template, it gets the raw value and
            // the P1Currency text, or an empty currency.
            string format = Model.GetString("ValueFormat");
            if (string.IsNullOrEmpty(format)) return $"{(value / 100.0):F2}";

            string currency = Model.GetString("P1Currency");
            return string.IsNullOrEmpty(currency) ? format.FormatSmart(value, "") : format.FormatSmart(value, currency);
        }
        /// <summary>
        /// The other integer types widen to long and share the same formatting.
        /// </summary>
        public static string FormatValue(this ulong value) => ((long) value).FormatValue();
        
        public static string FormatValue(this int value) => ((long) value).FormatValue();
        
        public static string FormatValue(this uint value) => ((long) value).FormatValue();
        /// <summary>
        /// Wraps the text so both sides of the decimal separator use monospace width mspace. A
        /// comma is taken as the separator if present, else a dot, and every occurrence is split.
        /// E.g. "12.50" with 10 gives
        /// "&lt;mspace=10&gt;12&lt;/mspace&gt;.&lt;mspace=10&gt;50&lt;/mspace&gt;".
        /// </summary>
        public static string FormatMonospace(string text, int mspace)
        {
            string splitter = text.Contains(",") ? "," : ".";
            string centsMonospaceText = text.Replace(splitter, $"</mspace>{splitter}<mspace={mspace}>");
            return $"<mspace={mspace}>{centsMonospaceText}</mspace>";
        }

        public static void SetTokenDeviceKey()
        {
            string value = GameClient.Instance.TokenHex.ToUpper();
            Model.Set("TokenDeviceKey", value);
            GlobalModel.Set("TokenDeviceKey", value);
        }

        //обгон в cycle анимации, для того, чтобы привести к началу после окончания
        public static float CycleClamp01(float v) => CycleClamp(v, 1f);

        /// <summary>
        /// Wraps v into the cycle by remainder, adding max to negative values. With max 1, 1.25
        /// gives 0.25 and -0.25 gives 0.75, while a negative exact multiple such as -2 gives max
        /// rather than 0.
        /// </summary>
        public static float CycleClamp(float v, float max)
        {
            if (v < 0)
            {
                return (v % max) + max;
            }
            else
            {
                return v % max;
            }
        }
    }
}

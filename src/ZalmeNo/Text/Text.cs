/*
 * Localized texts. Init reads one YAML map of key: text per language from the Texts folder of the
 * application data ("en" gives Texts/en.yaml; a missing file is skipped). Get looks a key up in
 * the language of GlobalModel "Language", then in "common", then in English, and uses the key
 * itself when none has it; with arguments the text is formatted by SmartFormat.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SmartFormat;
using UnityEngine;
using YamlDotNet.Serialization;

namespace ZalmeNo.Text
{
    public static class Text
    {
        private static readonly Dictionary<string, Dictionary<string, string>> _texts = new();

        public static string Folder => System.IO.Path.Combine(Application.dataPath, "Texts");

        public static void Init(string[] languages)
        {
            _texts.Clear();
            var deserializer = new Deserializer();
            foreach (var language in languages)
            {
                var file = System.IO.Path.Combine(Folder, language + ".yaml");
                if (!File.Exists(file))
                    continue;
                _texts[language] = deserializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
                                   ?? new Dictionary<string, string>();
            }
        }

        public static string Get(string key, params object[] args)
        {
            var text = Find(Settings.GlobalModel?.GetString("Language", "en") ?? "en", key)
                       ?? Find("common", key) ?? Find("en", key) ?? key;
            if (args == null || args.Length == 0 || text == null)
                return text;

            try
            {
                return Smart.Format(text, args);
            }
            catch (Exception e)
            {
                Log.Error($"Text {key}: {e.Message}");
                return text;
            }
        }

        private static string Find(string language, string key) =>
            key != null && _texts.TryGetValue(language, out var texts) && texts.TryGetValue(key, out var text) ? text : null;
    }
}

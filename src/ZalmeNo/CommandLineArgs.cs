/*
 * Flags of the program's command line (UnityEngine.Host.CommandLine): "--name" alone, or
 * "--name=value". RepackCommandArgs sets the prefix and separator the flags are read with.
 */
using System;
using UnityEngine;

namespace ZalmeNo
{
    public static class CommandLineArgs
    {
        /// <summary>
        /// Shared by every lookup; RepackCommandArgs changes how all later reads match.
        /// </summary>
        private static string _prefix = "--";
        private static string _separator = "=";

        public static void RepackCommandArgs(string prefix, string separator)
        {
            _prefix = prefix;
            _separator = separator;
        }

        public static bool GetFlagBool(string name)
        {
            if (!TryGetFlag(name, out var value))
                return false;
            // A bare flag reads true; only "0" or "false" in any case read false, so "--mute=no"
            // is true.
            return value == null || (value != "0" && !value.Equals("false", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Absent or non-integer values give 0.
        /// </summary>
        public static int GetFlagInt(string name) =>
            TryGetFlag(name, out var value) && int.TryParse(value, out var number) ? number : 0;

        public static string GetFlagString(string name) => TryGetFlag(name, out var value) ? value : null;

        /// <summary>
        /// The first matching argument wins; the name must match exactly and the value starts after
        /// the first separator, so "--a=b=c" gives "b=c", while a bare "--a" gives null.
        /// </summary>
        private static bool TryGetFlag(string name, out string value)
        {
            value = null;
            // Without a command line nothing matches.
            foreach (var arg in Host.CommandLine ?? Array.Empty<string>())
            {
                if (arg == null || !arg.StartsWith(_prefix))
                    continue;
                var flag = arg.Substring(_prefix.Length);
                var split = flag.IndexOf(_separator, StringComparison.Ordinal);
                if ((split < 0 ? flag : flag.Substring(0, split)) != name)
                    continue;
                value = split < 0 ? null : flag.Substring(split + _separator.Length);
                return true;
            }
            return false;
        }
    }
}

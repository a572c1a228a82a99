/*
 * Maps the running platform to a system type and to a short tag string, and reads the processor
 * name. GetUpdaterTag derives its tag from GetSystemType, so both depend only on
 * Application.platform.
 */
using System;
using SolreTec.Common.SystemSrc;
using SolreTec.Common.Utils;
using ZalmeNo.Text;
using UnityEngine;

namespace SolreTec.Common.SystemSrc
{
    public static class SystemUtils
    {
        public static String GetUpdaterTag()
        {
            switch (GetSystemType())
            {
                // Undefined and any unlisted value fall back to "win", the same as Win.
                case ESystemType.Undefined:
                    return "win";
                case ESystemType.Win:
                    return "win";
                case ESystemType.Lin:
                    return "lin";
                case ESystemType.Mac:
                    return "osx";
                case ESystemType.N200:
                    return "n200";
                default:
                    return "win";
            }
        }

        public static ESystemType GetSystemType()
        {
            var os = Application.platform;
            // The Mac editor and player give Mac; every Linux editor, player, server and embedded
            // variant gives Lin.
            switch (os)
            {
                case RuntimePlatform.OSXEditor:
                    return ESystemType.Mac;
                case RuntimePlatform.OSXPlayer:
                    return ESystemType.Mac;
                case RuntimePlatform.LinuxEditor:
                    return ESystemType.Lin;
                case RuntimePlatform.LinuxPlayer:
                    return ESystemType.Lin;
                case RuntimePlatform.EmbeddedLinuxArm64:
                    return ESystemType.Lin;
                case RuntimePlatform.EmbeddedLinuxArm32:
                    return ESystemType.Lin;
                case RuntimePlatform.EmbeddedLinuxX64:
                    return ESystemType.Lin;
                case RuntimePlatform.EmbeddedLinuxX86:
                    return ESystemType.Lin;
                case RuntimePlatform.LinuxServer:
                    return ESystemType.Lin;
            }

            // Anything else, such as a Windows editor or player or a mobile platform, falls
            // through to Win.
            return ESystemType.Win;
        }


        public static string GetProcessorName()
        {
            return SystemInfo.processorType;
        }

        public static ESystemType GetSystemTypeFromRegion()
        {
            // The result is fixed and does not depend on any input.
            return ESystemType.Lin;
        }

        public static bool IsN200()
        {
            // A case-sensitive substring test on SystemInfo.processorType: a name containing
            // "N200" matches, while "n200" does not.
            if (SystemInfo.processorType.Contains("N200"))
                return true;
            return false;
        }
    }
}

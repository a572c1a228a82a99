/*
 * Maps Unity quality level names to the coarser EQualityType and back. GetType buckets the six
 * known names into Low, Medium or High, and GetName returns one name per type.
 * GetCurrentQualityType applies GetType to the name of the active quality level.
 */
using UnityEngine;

namespace RocketGame.Tools
{
    public static class QualityTools
    {
        public const string VeryLow = "Very Low";
        public const string Low = "Low";
        public const string Medium = "Medium";
        public const string High = "High";
        public const string VeryHigh = "Very High";
        public const string Ultra = "Ultra";

        public static EQualityType GetType(string quality)
        {
            // "Very Low" and "Low" map to Low, and "High", "Very High" and "Ultra" map to High.
            // Any other name, such as a renamed level, also falls back to High.
            switch (quality)
            {
                case VeryLow:
                    return EQualityType.Low;
                case Low:
                    return EQualityType.Low;
                case Medium:
                    return EQualityType.Medium;
                case High:
                    return EQualityType.High;
                case VeryHigh:
                    return EQualityType.High;
                case Ultra:
                    return EQualityType.High;
            }

            return EQualityType.High;
        }

        /// <summary>
        /// Round trips lose detail: "Very Low" gives Low, which gives back "Low".
        /// </summary>
        public static string GetName(this EQualityType type)
        {
            switch (type)
            {
                case EQualityType.Low:
                    return Low;
                case EQualityType.Medium:
                    return Medium;
                case EQualityType.High:
                    return High;
            }

            return High;
        }

        public static EQualityType GetCurrentQualityType()
        {
            return GetType(QualitySettings.names[QualitySettings.GetQualityLevel()]);
        }
    }
}

/*
 * Builds Unity colors from 0–255 channel values and converts colors to HSL.
 */
using UnityEngine;

namespace ZalmeNo.Utils
{
    public static class ColorUtils
    {
        public static Color FromByte(int r, int g, int b, int a = 255)
        {
            // Channels are divided by 255, so 128 becomes about 0.502; int values outside 0–255
            // give components outside 0–1.
            return new Color((float)r / 255f, (float)g / 255f, (float)b / 255f, (float)a / 255f);
        }

        public static Color FromByte(byte r, byte g, byte b, byte a = 255) => new Color((float)r / 255f, (float)g / 255f, (float)b / 255f, (float)a / 255f);
        
        public static HSLColor ToHSL(this Color color)
        {
            return HSLColor.FromRGB(color);
        }
    }
}

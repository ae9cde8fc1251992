/*
 * Converts a Color to a "#RRGGBB" string and ignores alpha.
 */
using UnityEngine;

namespace CyraTo.Common
{
    public static class Extra
    {
        public static string GetColorConversion(Color _color)
        {
            return "#" + toHEX(_color.r) + toHEX(_color.g) + toHEX(_color.b);
        }

        private static string toHEX(float x)
        {
            string values = "0123456789ABCDEF";
            x *= 255;

            // For 0.5, 127.5 truncates to 127, which gives 7 (127/16) and F (127%16), so "7F".
            return values[(byte)x / 16].ToString() + values[(byte)x % 16].ToString();
        }
    }
}

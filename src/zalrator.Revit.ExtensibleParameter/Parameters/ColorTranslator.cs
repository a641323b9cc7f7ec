/*
 * Converts between hex color text and separate red, green, blue and alpha bytes. FromHex accepts
 * 8, 6, 4 or 3 hex digits, with an optional leading '#' and with alpha first when present. ToHex
 * writes the reverse and leaves alpha out when it is 255.
 */
using System.Globalization;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    internal static class ColorTranslator
    {
        /// <summary>
        /// Returns true only when all four components parse.
        /// </summary>
        public static bool FromHex(string hexColor, out byte red, out byte green, out byte blue, out byte alpha)
        {
            // #FFFFFFFF, #FFFFFF, #FFFF, #FFF

            //6: #7279B3
            //8: #FF7279B3 
            //4: #7279
            //3: #727

            string alphahex = "FF", r, g, b;
            // A null input becomes an empty string, so it falls through every length case and the
            // method returns false.
            hexColor = hexColor?.Trim().TrimStart('#') ?? "";
            r = g = b = "";

            // For a length other than 8, 6, 4 or 3, r, g and b stay empty and parsing fails.
            if (hexColor.Length == 8)
            {
                alphahex = hexColor.Substring(0, 2);
                r = hexColor.Substring(2, 2);
                g = hexColor.Substring(4, 2);
                b = hexColor.Substring(6, 2);
            }
            else if (hexColor.Length == 6)
            {
                r = hexColor.Substring(0, 2);
                g = hexColor.Substring(2, 2);
                b = hexColor.Substring(4, 2);
            }
            else if (hexColor.Length == 4)
            {
                // In the short forms each digit is doubled: "F727" gives alpha "FF", red "77",
                // green "22" and blue "77".
                alphahex = hexColor.Substring(0, 1);
                r = hexColor.Substring(1, 1);
                g = hexColor.Substring(2, 1);
                b = hexColor.Substring(3, 1);

                alphahex = alphahex + alphahex;
                r = r + r;
                g = g + g;
                b = b + b;
            }
            else if (hexColor.Length == 3)
            {
                r = hexColor.Substring(0, 1);
                g = hexColor.Substring(1, 1);
                b = hexColor.Substring(2, 1);

                r = r + r;
                g = g + g;
                b = b + b;
            }

            // Using & instead of && runs every TryParse, so every out parameter is assigned even
            // after one of them fails.
            return byte.TryParse(r, NumberStyles.HexNumber, null, out red)
                & byte.TryParse(g, NumberStyles.HexNumber, null, out green)
                & byte.TryParse(b, NumberStyles.HexNumber, null, out blue)
                & byte.TryParse(alphahex, NumberStyles.HexNumber, null, out alpha);
        }

        public static string ToHex(byte red, byte green, byte blue, byte alpha = 255)
        {
            // For example, (0x72, 0x79, 0xB3, 255) gives "#7279B3", and alpha 128 gives
            // "#807279B3".
            return (alpha == 255) ? $"#{red:X2}{green:X2}{blue:X2}" : $"#{alpha:X2}{red:X2}{green:X2}{blue:X2}";
        }
    }
}

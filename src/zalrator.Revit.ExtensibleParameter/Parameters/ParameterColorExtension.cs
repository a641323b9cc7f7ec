using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <inheritdoc/>
    internal static class ParameterColorExtension
    {
        /// <summary>
        /// Create a <see cref="Color"/> from strign with format "ffffffff".
        /// </summary>
        public static Color FromHex(this Color color, string hexColor)
        {
            // The alpha byte is parsed but dropped, because a Revit Color carries only red, green
            // and blue.
            ColorTranslator.FromHex(hexColor, out byte r, out byte g, out byte b, out byte a);
            return new Color(r, g, b);
        }

        /// <summary>
        /// Create a string with format "ffffffff" from <see cref="Color"/>.
        /// </summary>
        public static string ToHex(this Color color)
        {
            // Alpha is always written as 255, so the stored hex is fully opaque and only RGB
            // survives a round trip.
            return ColorTranslator.ToHex(color.Red, color.Green, color.Blue, 255);
        }

        /// <summary>
        /// Get hex color representation from Parameter - "ffffffff".
        /// </summary>
        public static Color AsColor(this Parameter parameter)
        {
            // Colors are kept as hex text, so the parameter must hold a string.
            string hex = parameter.AsString();
            return new Color(0, 0, 0).FromHex(hex);
        }

        /// <summary>
        /// Sets the hex color representation in Parameter - "ffffffff"
        /// </summary>
        public static bool Set(this Parameter parameter, Color value)
        {
            string hexColor = value.ToHex();
            return parameter.Set(hexColor);
        }

        /// <summary>
        /// Get hex color representation from GlobalParameter - "ffffffff".
        /// </summary>
        public static Color AsColor(this GlobalParameter globalParameter)
        {
            // This reads through the global AsString, which yields the string default when the
            // value is not text.
            string hex = globalParameter.AsString();
            return new Color(0, 0, 0).FromHex(hex);
        }

        /// <summary>
        /// Sets the hex color representation in GlobalParameter - "ffffffff"
        /// </summary>
        public static bool Set(this GlobalParameter globalParameter, Color value)
        {
            string hexColor = value.ToHex();
            return globalParameter.Set(hexColor);
        }
    }
}

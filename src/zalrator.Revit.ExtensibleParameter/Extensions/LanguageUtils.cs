/*
 * Picks between an English and a Portuguese string based on the current UI culture, for labels
 * shown to users.
 */
using Autodesk.Revit.ApplicationServices;
using System.Globalization;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    internal static class LanguageUtils
    {
        public static string GetEnglishOrPortuguese(string english, string portuguese)
        {
            if (GetLanguageType(GetCultureInfo()) == LanguageType.Brazilian_Portuguese)
                return portuguese;

            return english;
        }

        private static LanguageType GetLanguageType(this CultureInfo cultureInfo)
        {
            // Only the exact name "pt-BR" selects Portuguese; "pt", "pt-PT" and every other
            // culture fall to the default arm and yield English.
            return cultureInfo.Name switch
            {
                "en-US" => LanguageType.English_USA,
                "pt-BR" => LanguageType.Brazilian_Portuguese,
                _ => LanguageType.English_USA,
            };
        }
        private static CultureInfo GetCultureInfo()
        {
            // Current Culture
            return CultureInfo.CurrentUICulture;
        }
    }
}

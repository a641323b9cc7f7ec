/*
 * Holds localized Yes, No and None labels, case-insensitive yes/no string tests and a by-name
 * element lookup, as a helper nested in ParameterValueDefault.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    public partial class ParameterValueDefault
    {
        public static class Utils
        {
            private const StringComparison ComparisonCase = StringComparison.InvariantCultureIgnoreCase;
            /// <summary>
            /// Each label's language is fixed when these static values first initialize; a later UI
            /// culture change does not alter them.
            /// </summary>
            public static string None { get; } = LanguageUtils.GetEnglishOrPortuguese("<None>", "<Nenhum>");
            public static string Yes { get; } = LanguageUtils.GetEnglishOrPortuguese("Yes", "Sim");
            public static string No { get; } = LanguageUtils.GetEnglishOrPortuguese("No", "Não");

            public static bool IsYesString(string value)
            {
                // Equals is called on value, so null throws; under the ignore-case rule "YES" and
                // "yes" both match Yes.
                return value.Equals(Yes, ComparisonCase);
            }
            public static bool IsNoString(string value)
            {
                return value.Equals(No, ComparisonCase);
            }
            public static Element GetElementByName(Document document, Type type, string value)
            {
                if (document is null)
                    return default;

                if (type is null)
                    return default;

                // Returns the first element of that class whose name matches ignoring case, or
                // null when none does; with duplicate names the collector's order decides.
                return new FilteredElementCollector(document)
                    .OfClass(type).Cast<Element>()
                    .FirstOrDefault(e => e.Name.Equals(value, ComparisonCase));
            }
        }
    }
}

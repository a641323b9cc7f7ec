// Stand-in for Autodesk Revit's API (RevitAPI.dll), which no registry serves: units, format options, parsing, formatting and labels.
// It works from one small table of Revit's facts (UnitTable), and holds only the specs, units and symbols that the library's jobs use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum UnitSystem
    {
        Imperial = 0,
        Metric = 1,
    }

    /// <summary>Revit's facts for the stand-in: each spec's units, each unit's factor from Revit's internal unit, each unit's symbols and each symbol's text.</summary>
    internal static class UnitTable
    {
        internal static readonly Dictionary<ForgeTypeId, ForgeTypeId[]> SpecUnits = new()
        {
            [SpecTypeId.Length] = new[] { UnitTypeId.Millimeters, UnitTypeId.Centimeters, UnitTypeId.Meters, UnitTypeId.Feet, UnitTypeId.Inches },
            [SpecTypeId.Area] = new[] { UnitTypeId.SquareMeters, UnitTypeId.SquareFeet },
            [SpecTypeId.Volume] = new[] { UnitTypeId.CubicMeters, UnitTypeId.CubicFeet },
            [SpecTypeId.Angle] = new[] { UnitTypeId.Degrees, UnitTypeId.Radians },
            [SpecTypeId.Number] = new[] { UnitTypeId.General },
        };

        /// <summary>How many of the unit make one of Revit's internal unit (feet, square feet, cubic feet, radians).</summary>
        internal static readonly Dictionary<ForgeTypeId, double> Factors = new()
        {
            [UnitTypeId.Millimeters] = 304.8,
            [UnitTypeId.Centimeters] = 30.48,
            [UnitTypeId.Meters] = 0.3048,
            [UnitTypeId.Feet] = 1.0,
            [UnitTypeId.Inches] = 12.0,
            [UnitTypeId.SquareMeters] = 0.09290304,
            [UnitTypeId.SquareFeet] = 1.0,
            [UnitTypeId.CubicMeters] = 0.028316846592,
            [UnitTypeId.CubicFeet] = 1.0,
            [UnitTypeId.Degrees] = 180.0 / Math.PI,
            [UnitTypeId.Radians] = 1.0,
            [UnitTypeId.General] = 1.0,
        };

        internal static readonly Dictionary<ForgeTypeId, ForgeTypeId[]> UnitSymbols = new()
        {
            [UnitTypeId.Millimeters] = new[] { SymbolTypeId.Mm },
            [UnitTypeId.Centimeters] = new[] { SymbolTypeId.Cm },
            [UnitTypeId.Meters] = new[] { SymbolTypeId.Meter },
            [UnitTypeId.Feet] = new[] { SymbolTypeId.Ft, SymbolTypeId.FootSingleQuote },
            [UnitTypeId.Inches] = new[] { SymbolTypeId.In, SymbolTypeId.InchDoubleQuote },
            [UnitTypeId.SquareMeters] = new[] { SymbolTypeId.MSup2 },
            [UnitTypeId.SquareFeet] = new[] { SymbolTypeId.FtSup2 },
            [UnitTypeId.CubicMeters] = new[] { SymbolTypeId.MSup3 },
            [UnitTypeId.CubicFeet] = new[] { SymbolTypeId.FtSup3 },
            [UnitTypeId.Degrees] = new[] { SymbolTypeId.Degree },
            [UnitTypeId.Radians] = new[] { SymbolTypeId.Rad },
            [UnitTypeId.General] = new ForgeTypeId[0],
        };

        internal static readonly Dictionary<ForgeTypeId, string> SymbolTexts = new()
        {
            [SymbolTypeId.Mm] = "mm",
            [SymbolTypeId.Cm] = "cm",
            [SymbolTypeId.Meter] = "m",
            [SymbolTypeId.Ft] = "ft",
            [SymbolTypeId.FootSingleQuote] = "'",
            [SymbolTypeId.In] = "in",
            [SymbolTypeId.InchDoubleQuote] = "\"",
            [SymbolTypeId.MSup2] = "m²",
            [SymbolTypeId.FtSup2] = "ft²",
            [SymbolTypeId.MSup3] = "m³",
            [SymbolTypeId.FtSup3] = "ft³",
            [SymbolTypeId.Degree] = "°",
            [SymbolTypeId.Rad] = "rad",
        };

        /// <summary>Revit's metric defaults: the display unit and accuracy of each spec.</summary>
        internal static readonly Dictionary<ForgeTypeId, (ForgeTypeId Unit, double Accuracy)> MetricDefaults = new()
        {
            [SpecTypeId.Length] = (UnitTypeId.Millimeters, 1.0),
            [SpecTypeId.Area] = (UnitTypeId.SquareMeters, 0.01),
            [SpecTypeId.Volume] = (UnitTypeId.CubicMeters, 0.01),
            [SpecTypeId.Angle] = (UnitTypeId.Degrees, 0.01),
            [SpecTypeId.Number] = (UnitTypeId.General, 0.01),
        };

        internal static ForgeTypeId[] UnitsOf(ForgeTypeId specTypeId)
        {
            if (specTypeId is not null && SpecUnits.TryGetValue(specTypeId, out var units))
                return units;
            throw new ArgumentException($"'{specTypeId}' is not a measurable spec identifier.", nameof(specTypeId));
        }

        internal static ForgeTypeId[] SymbolsOf(ForgeTypeId unitTypeId)
        {
            if (unitTypeId is not null && UnitSymbols.TryGetValue(unitTypeId, out var symbols))
                return symbols;
            throw new ArgumentException($"'{unitTypeId}' is not a unit identifier.", nameof(unitTypeId));
        }

        /// <summary>An id's name as words, such as "squareMeters" as "Square Meters".</summary>
        internal static string Words(string name)
        {
            var words = string.Concat(name.Select((c, i) => i > 0 && char.IsUpper(c) && !char.IsUpper(name[i - 1]) ? " " + c : c.ToString()));
            return words.Length == 0 ? words : char.ToUpperInvariant(words[0]) + words.Substring(1);
        }
    }

    public class FormatOptions
    {
        private ForgeTypeId unitTypeId = new ForgeTypeId();
        private ForgeTypeId symbolTypeId = new ForgeTypeId();

        /// <summary>Default formatting: UseDefault is true.</summary>
        public FormatOptions() { UseDefault = true; }

        public FormatOptions(FormatOptions other)
        {
            UseDefault = other.UseDefault;
            Accuracy = other.Accuracy;
            unitTypeId = other.unitTypeId;
            symbolTypeId = other.symbolTypeId;
        }

        internal FormatOptions(ForgeTypeId unitTypeId, double accuracy)
        {
            this.unitTypeId = unitTypeId;
            Accuracy = accuracy;
        }

        public bool UseDefault { get; set; }

        /// <summary>
        /// The setter stores any value, zero and negatives included, and IsValidAccuracy passes any
        /// positive value whatever the unit. Revit's setter throws for an accuracy its
        /// unit-dependent check refuses.
        /// </summary>
        public double Accuracy { get; set; } = 1.0;

        public bool IsValidAccuracy(double accuracy) => accuracy > 0;

        public ForgeTypeId GetUnitTypeId()
        {
            ThrowIfDefault();
            return unitTypeId;
        }

        public FormatOptions SetUnitTypeId(ForgeTypeId unitTypeId)
        {
            UnitTable.SymbolsOf(unitTypeId);
            ThrowIfDefault();
            this.unitTypeId = unitTypeId;
            if (!IsValidSymbol(symbolTypeId))
                symbolTypeId = new ForgeTypeId();
            return this;
        }

        public ForgeTypeId GetSymbolTypeId()
        {
            ThrowIfDefault();
            return symbolTypeId;
        }

        public void SetSymbolTypeId(ForgeTypeId symbolTypeId)
        {
            if (!IsValidSymbol(symbolTypeId))
                throw new ArgumentException($"'{symbolTypeId}' is not a valid symbol for '{unitTypeId}'.", nameof(symbolTypeId));
            this.symbolTypeId = symbolTypeId;
        }

        public bool CanHaveSymbol()
        {
            ThrowIfDefault();
            return Symbols.Length > 0;
        }

        /// <summary>The empty id, no symbol, is valid for every unit.</summary>
        public bool IsValidSymbol(ForgeTypeId symbolTypeId)
        {
            if (symbolTypeId is null)
                throw new ArgumentNullException(nameof(symbolTypeId));
            ThrowIfDefault();
            return symbolTypeId.Empty() || Symbols.Contains(symbolTypeId);
        }

        private ForgeTypeId[] Symbols => UnitTable.UnitSymbols.TryGetValue(unitTypeId, out var symbols) ? symbols : new ForgeTypeId[0];

        public static IList<ForgeTypeId> GetValidSymbols(ForgeTypeId unitTypeId) => UnitTable.SymbolsOf(unitTypeId).ToList();

        public bool IsValidForSpec(ForgeTypeId specTypeId)
        {
            var units = UnitTable.UnitsOf(specTypeId);
            return UseDefault || units.Contains(unitTypeId);
        }

        private void ThrowIfDefault()
        {
            if (UseDefault)
                throw new InvalidOperationException("UseDefault is true in this FormatOptions.");
        }
    }

    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> formatOptions;

        /// <summary>Revit's defaults of the unit system; the stand-in holds the metric ones only.</summary>
        public Units(UnitSystem unitSystem)
        {
            if (unitSystem != UnitSystem.Metric)
                throw new NotSupportedException("The Revit stand-in holds Revit's metric defaults only.");
            formatOptions = UnitTable.MetricDefaults.ToDictionary(e => e.Key, e => new FormatOptions(e.Value.Unit, e.Value.Accuracy));
        }

        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId)
        {
            UnitTable.UnitsOf(specTypeId);
            return new FormatOptions(formatOptions[specTypeId]);
        }

        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options)
        {
            if (!options.IsValidForSpec(specTypeId) || options.UseDefault)
                throw new ArgumentException("The options are not valid for the spec.", nameof(options));
            formatOptions[specTypeId] = new FormatOptions(options);
        }
    }

    public class FormatValueOptions
    {
        private FormatOptions formatOptions = new FormatOptions();

        public bool AppendUnitSymbol { get; set; }

        public FormatOptions GetFormatOptions() => new FormatOptions(formatOptions);

        public void SetFormatOptions(FormatOptions formatOptions) { this.formatOptions = new FormatOptions(formatOptions); }
    }

    public class ValueParsingOptions
    {
        private FormatOptions formatOptions = new FormatOptions();

        public FormatOptions GetFormatOptions() => new FormatOptions(formatOptions);

        public void SetFormatOptions(FormatOptions formatOptions) { this.formatOptions = new FormatOptions(formatOptions); }
    }

    public static class UnitUtils
    {
        public static bool IsValidUnit(ForgeTypeId specTypeId, ForgeTypeId unitTypeId) => UnitTable.UnitsOf(specTypeId).Contains(unitTypeId);

        public static IList<ForgeTypeId> GetValidUnits(ForgeTypeId specTypeId) => UnitTable.UnitsOf(specTypeId).ToList();

        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / FactorOf(unitTypeId);

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * FactorOf(unitTypeId);

        private static double FactorOf(ForgeTypeId unitTypeId)
        {
            if (unitTypeId is not null && UnitTable.Factors.TryGetValue(unitTypeId, out var factor))
                return factor;
            throw new ArgumentException($"'{unitTypeId}' is not a unit identifier.", nameof(unitTypeId));
        }
    }

    public static class UnitFormatUtils
    {
        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing) =>
            Format(units, specTypeId, value, forEditing, new FormatValueOptions());

        /// <summary>The value in the display unit, rounded to the accuracy, with the symbol of the options, or the unit's first one where AppendUnitSymbol asks for one.</summary>
        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing, FormatValueOptions options)
        {
            var format = OptionsFor(units, specTypeId, options.GetFormatOptions());
            var unit = format.GetUnitTypeId();
            var accuracy = format.Accuracy;
            var decimals = 0;
            while (decimals < 9 && Math.Abs(accuracy * Math.Pow(10, decimals) - Math.Round(accuracy * Math.Pow(10, decimals))) > 1e-9)
                decimals++;
            var display = Math.Round(UnitUtils.ConvertFromInternalUnits(value, unit) / accuracy) * accuracy;
            // The text always uses a period as the decimal separator and has no digit grouping.
            // Revit follows the Units' decimal symbol and digit-grouping settings, and this stub
            // also ignores forEditing.
            var text = display.ToString("F" + decimals, CultureInfo.InvariantCulture);

            var symbol = format.GetSymbolTypeId();
            if (symbol.Empty() && options.AppendUnitSymbol)
                symbol = FormatOptions.GetValidSymbols(unit).FirstOrDefault() ?? symbol;
            if (symbol.Empty())
                return text;
            var symbolText = UnitTable.SymbolTexts[symbol];
            return symbolText.Length == 1 && !char.IsLetter(symbolText[0]) ? text + symbolText : text + " " + symbolText;
        }

        public static bool TryParse(Units units, ForgeTypeId specTypeId, string stringToParse, out double value) =>
            TryParse(units, specTypeId, stringToParse, new ValueParsingOptions(), out value, out _);

        /// <summary>A number, optionally followed by the text of one of the spec's symbols, in the display unit or in that symbol's unit.</summary>
        public static bool TryParse(Units units, ForgeTypeId specTypeId, string stringToParse, ValueParsingOptions options, out double value, out string message)
        {
            var unit = OptionsFor(units, specTypeId, options.GetFormatOptions()).GetUnitTypeId();
            var text = stringToParse.Trim();
            var symbolOfText = UnitTable.UnitsOf(specTypeId)
                .SelectMany(u => UnitTable.SymbolsOf(u).Select(s => (Unit: u, Text: UnitTable.SymbolTexts[s])))
                .OrderByDescending(s => s.Text.Length)
                .FirstOrDefault(s => text.EndsWith(s.Text, StringComparison.Ordinal));
            if (symbolOfText.Text is not null)
            {
                unit = symbolOfText.Unit;
                text = text.Substring(0, text.Length - symbolOfText.Text.Length).TrimEnd();
            }

            // Only one plain number with at most one trailing symbol parses here, and it is read
            // with the invariant period, so "2,5" fails. Revit reads the document's decimal symbol
            // and also accepts mixed feet-and-inch text.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                value = UnitUtils.ConvertToInternalUnits(number, unit);
                message = string.Empty;
                return true;
            }
            value = 0;
            message = $"\"{stringToParse}\" is not a valid value.";
            return false;
        }

        private static FormatOptions OptionsFor(Units units, ForgeTypeId specTypeId, FormatOptions options) =>
            options.UseDefault ? units.GetFormatOptions(specTypeId) : options;
    }

    public static class LabelUtils
    {
        public static string GetLabelForSpec(ForgeTypeId specTypeId) => Label(specTypeId, "autodesk.spec");

        public static string GetLabelForGroup(ForgeTypeId groupTypeId) => Label(groupTypeId, "autodesk.parameter.group");

        public static string GetLabelForUnit(ForgeTypeId unitTypeId) => Label(unitTypeId, "autodesk.unit.unit");

        /// <summary>A symbol's label is its text.</summary>
        public static string GetLabelForSymbol(ForgeTypeId symbolTypeId)
        {
            Label(symbolTypeId, "autodesk.unit.symbol");
            return UnitTable.SymbolTexts.TryGetValue(symbolTypeId, out var text) ? text : symbolTypeId.Name;
        }

        private static string Label(ForgeTypeId id, string kind)
        {
            if (id is null || !id.IsOfKind(kind))
                throw new ArgumentException($"'{id}' is not an identifier of kind '{kind}'.", nameof(id));
            // Labels here are the id name's words, in English only. Revit gives localized labels
            // from its own tables, which need not match the name.
            return UnitTable.Words(id.Name);
        }
    }

    /// <summary>In Revit a schedule definition hands its fields over; the stand-in's field is made directly.</summary>
    public class ScheduleField
    {
        private FormatOptions formatOptions = new FormatOptions();

        public FormatOptions GetFormatOptions() => new FormatOptions(formatOptions);

        public void SetFormatOptions(FormatOptions formatOptions) { this.formatOptions = new FormatOptions(formatOptions); }
    }
}

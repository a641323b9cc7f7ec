/*
 * Bridges ForgeFormatOptions and ForgeDataType into Revit's unit APIs. ScheduleFieldExtension
 * copies forge format settings onto a schedule field. UnitsExtension layers overloads that end in
 * UnitFormatUtils.TryParse, UnitFormatUtils.Format or UnitUtils conversions. Data-type overloads
 * take the format from a Units object; forge-options overloads build FormatOptions from the given
 * options; overloads on ForgeFormatOptions alone first create metric Units holding those options.
 * Every parse passes through ToSafeInput.
 */
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    public static class ScheduleFieldExtension
    {
        public static ScheduleField SetForgeFormatOptions(this ScheduleField scheduleField, ForgeFormatOptions options)
        {
            // Null options leave the field untouched; either way the same field is returned so
            // calls can be chained.
            if (options is not null)
            {
                var formatOptions = scheduleField.GetFormatOptions();
                formatOptions.SetForgeFormatOptions(options);
                scheduleField.SetFormatOptions(formatOptions);
            }
            return scheduleField;
        }
    }

    public static class UnitsExtension
    {
        public static double ConvertToInternalUnits(ForgeUnitType forgeUnitType, double value)
        {
            try
            {
                return UnitUtils.ConvertToInternalUnits(value, forgeUnitType);
            }
            catch
            {
                // Any exception is swallowed and the number comes back as given, so for a unit the
                // converter rejects, 3.5 returns 3.5, indistinguishable from a successful
                // conversion.
                return value;
            }
        }

        public static double ConvertFromInternalUnits(ForgeUnitType forgeUnitType, double value)
        {
            try
            {
                return UnitUtils.ConvertFromInternalUnits(value, forgeUnitType);
            }
            catch
            {
                return value;
            }
        }

        public static double ConvertToInternalUnits(
            this Units units,
            ForgeDataType forgeDataType,
            double value)
        {
            // The unit comes from whatever format this Units object holds for the data type, so
            // one value converts differently under different Units; a failure in this lookup sits
            // outside the try and is not caught.
            var forgeFormatOptions = units.GetForgeFormatOptions(forgeDataType);
            return ConvertToInternalUnits(forgeFormatOptions.Unit, value);
        }

        public static double ConvertFromInternalUnits(
            this Units units,
            ForgeDataType forgeDataType,
            double value)
        {
            var forgeFormatOptions = units.GetForgeFormatOptions(forgeDataType);
            return ConvertFromInternalUnits(forgeFormatOptions.Unit, value);
        }

        public static bool TryParse(
            this Units units,
            ForgeDataType forgeDataType,
            string input,
            out double value)
        {
            // The shorter TryParse overloads supply a fresh ValueParsingOptions or discard the
            // message, then funnel into the six-argument version below.
            return TryParse(units, forgeDataType, input, new ValueParsingOptions(), out value, out var _);
        }

        public static bool TryParse(
            this Units units,
            ForgeDataType forgeDataType,
            string input,
           out double value,
           out string message)
        {
            return TryParse(units, forgeDataType, input, new ValueParsingOptions(), out value, out message);
        }

        public static bool TryParse(
            this Units units,
            ForgeDataType forgeDataType,
            string input,
            ValueParsingOptions valueParsingOptions,
            out double value)
        {
            return TryParse(units, forgeDataType, input, valueParsingOptions, out value, out var _);
        }

        public static bool TryParse(
            this Units units,
            ForgeDataType forgeDataType,
            string input,
            ValueParsingOptions valueParsingOptions,
            out double value,
            out string message)
        {
            // Commas become dots first, so "2,5" parses as 2.5; a null input throws at that
            // Replace call before the library sees it.
            return UnitFormatUtils.TryParse(units, forgeDataType, input.ToSafeInput(), valueParsingOptions, out value, out message);
        }

        public static string Format(
            this Units units,
            ForgeDataType forgeDataType,
            double value)
        {
            bool forEditing = true;
            return Format(units, forgeDataType, value, forEditing);
        }

        public static string Format(
            this Units units,
            ForgeDataType forgeDataType,
            double value,
            bool forEditing)
        {
            // Unit symbols are switched off here, so the two shorter data-type overloads return a
            // bare number; the five-argument overload leaves that choice to the caller.
            var formatValueOptions = new FormatValueOptions() { AppendUnitSymbol = false };
            return Format(units, forgeDataType, value, forEditing, formatValueOptions);
        }

        public static string Format(
            this Units units,
            ForgeDataType forgeDataType,
            double value,
            bool forEditing,
            FormatValueOptions formatOptions)
        {
            return UnitFormatUtils.Format(units, forgeDataType, value, forEditing, formatOptions);
        }

        public static bool TryParse(
            this Units units,
            ForgeFormatOptions forgeFormatOptions,
            string input,
            out double value)
        {
            return TryParse(units, forgeFormatOptions, input, out value, out var _);
        }

        public static bool TryParse(
            this Units units,
            ForgeFormatOptions forgeFormatOptions,
            string input,
            out double value,
            out string message)
        {
            var valueParsingOptions = new ValueParsingOptions();
            var formatOptions = new FormatOptions();
            // Forge settings are copied into FormatOptions and attached to the parsing options, so
            // the parse follows the unit in forgeFormatOptions rather than the Units object's own
            // format for that data type.
            formatOptions.SetForgeFormatOptions(forgeFormatOptions);
            valueParsingOptions.SetFormatOptions(formatOptions);
            return TryParse(units, forgeFormatOptions.Data, input, valueParsingOptions, out value, out message);
        }
        public static string Format(
            this Units units,
            ForgeFormatOptions forgeFormatOptions,
            double value)
        {
            bool forEditing = true;
            // Unlike the data-type overloads, this one does not set AppendUnitSymbol, so
            // FormatValueOptions keeps its own default for it.
            var formatValueOptions = new FormatValueOptions();
            var formatOptions = new FormatOptions();
            formatOptions.SetForgeFormatOptions(forgeFormatOptions);
            formatValueOptions.SetFormatOptions(formatOptions);
            return Format(units, forgeFormatOptions.Data, value, forEditing, formatValueOptions);
        }

        public static double ConvertToInternalUnits(this ForgeFormatOptions forgeFormatOptions, double value)
        {
            return ConvertToInternalUnits(forgeFormatOptions.Unit, value);
        }

        public static double ConvertFromInternalUnits(this ForgeFormatOptions forgeFormatOptions, double value)
        {
            return ConvertFromInternalUnits(forgeFormatOptions.Unit, value);
        }

        public static bool TryParse(
            this ForgeFormatOptions forgeFormatOptions,
            string input,
            out double value)
        {
            return TryParse(forgeFormatOptions, input, out value, out var _);
        }

        public static bool TryParse(
            this ForgeFormatOptions forgeFormatOptions,
            string input,
            out double value,
            out string message)
        {
            var units = CreateDefaultUnits();
            // A fresh metric Units is given the options through SetForgeFormatOptions, so these
            // overloads parse and format without any document.
            units.SetForgeFormatOptions(forgeFormatOptions);
            return TryParse(units, forgeFormatOptions, input, out value, out message);
        }
        public static string Format(
            this ForgeFormatOptions forgeFormatOptions,
            double value)
        {
            var units = CreateDefaultUnits();
            units.SetForgeFormatOptions(forgeFormatOptions);
            return Format(units, forgeFormatOptions, value);
        }

        private static Units CreateDefaultUnits()
        {
            return new Units(UnitSystem.Metric);
        }

        private static string ToSafeInput(this string input)
        {
            return input.Replace(',', '.');
        }
    }
}

/*
 * Extension methods that move formatting settings between Revit Units and FormatOptions and the
 * ForgeFormatOptions wrapper. GetForgeFormatOptions copies the unit, symbol and accuracy for one
 * data type into a wrapper. SetForgeFormatOptions on Units reads that data type's FormatOptions,
 * applies the wrapper's values and passes the result back to SetFormatOptions. Each value is
 * applied only when Revit reports it as valid. Invalid values are skipped, except that an invalid
 * unit is first swapped for the data type's first valid unit.
 */
using Autodesk.Revit.DB;

using System.Collections.Generic;
using System.Linq;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// FormatOptionsExtension
    /// </summary>
    public static class FormatOptionsExtension
    {
        /// <summary>
        /// GetFormatOptions
        /// </summary>
        public static FormatOptions GetFormatOptions(this Units units, ForgeDataType forgeDataType)
        {
            return units.GetFormatOptions((ForgeTypeId)forgeDataType);
        }

        /// <summary>
        /// SetFormatOptions
        /// </summary>
        public static void SetFormatOptions(this Units units, ForgeDataType forgeDataType, FormatOptions options)
        {
            units.SetFormatOptions((ForgeTypeId)forgeDataType, options);
        }

        /// <summary>
        /// IsValidForgeDataType
        /// </summary>
        public static bool IsValidForgeDataType(this FormatOptions format, ForgeDataType forgeDataType)
        {
            return format.IsValidForSpec(forgeDataType);
        }

        /// <summary>
        /// CanHaveSymbol
        /// </summary>
        public static bool CanHaveForgeSymbolType(this FormatOptions format)
        {
            return format.CanHaveSymbol();
        }

        /// <summary>
        /// IsValidForgeSymbolType
        /// </summary>
        public static bool IsValidForgeSymbolType(this FormatOptions format, ForgeSymbolType forgeSymbolType)
        {
            return format.IsValidSymbol(forgeSymbolType);
        }

        /// <summary>
        /// GetUnitType
        /// </summary>
        public static ForgeUnitType GetForgeUnitType(this FormatOptions format)
        {
            return format.GetUnitTypeId();
        }

        /// <summary>
        /// SetForgeUnitType
        /// </summary>
        public static FormatOptions SetForgeUnitType(this FormatOptions format, ForgeUnitType forgeUnitType)
        {
            // Returns the format so that calls can be chained.
            format = format.SetUnitTypeId(forgeUnitType);
            return format;
        }

        /// <summary>
        /// GetForgeSymbolType
        /// </summary>
        public static ForgeSymbolType GetForgeSymbolType(this FormatOptions format)
        {
            return format.GetSymbolTypeId();
        }

        /// <summary>
        /// SetForgeSymbolType
        /// </summary>
        public static FormatOptions SetForgeSymbolType(this FormatOptions format, ForgeSymbolType forgeSymbolType)
        {
            // The symbol is changed on the same instance, which is then returned for chaining.
            format.SetSymbolTypeId(forgeSymbolType);
            return format;
        }

        /// <summary>
        /// SetForgeFormatOptions
        /// </summary>
        /// <param name="format"><see cref="FormatOptions"/></param>
        /// <param name="options">Forge Options</param>
        public static void SetForgeFormatOptions(this FormatOptions format, ForgeFormatOptions options)
        {
            // The Unit property of the caller's options object is overwritten here, so the caller
            // sees the substituted unit. If the data type has no valid units, Unit becomes
            // default.
            if (IsValidForgeUnitType(options.Data, options.Unit) == false)
            {
                options.Unit = options.Data.GetValidForgeUnitTypes().FirstOrDefault();
            }

            format.SetForgeFormatOptions(options.Data, options.Unit, options.Symbol, options.Accuracy);
        }

        /// <summary>
        /// SetForgeFormatOptions
        /// </summary>
        /// <param name="format"><see cref="FormatOptions"/></param>
        /// <param name="data"><see cref="ForgeDataType"/></param>
        /// <param name="unit"><see cref="ForgeUnitType"/></param>
        /// <param name="symbol"><see cref="ForgeSymbolType"/></param>
        /// <param name="accuracy">Accuracy</param>
        public static void SetForgeFormatOptions(this FormatOptions format, ForgeDataType data, ForgeUnitType unit, ForgeSymbolType symbol, double accuracy = 1.0)
        {
            // Substitutes the first valid unit for an invalid one. If there is none, the later
            // validity check stops a default unit from being applied.
            if (IsValidForgeUnitType(data, unit) == false)
            {
                unit = data.GetValidForgeUnitTypes().FirstOrDefault();
            }

            // If the data type is not valid for this FormatOptions, nothing is changed.
            if (format.IsValidForgeDataType(data))
            {
                // UseDefault is turned off first, so that the explicit unit, symbol and accuracy
                // set below are the ones in effect.
                if (format.UseDefault)
                {
                    format.UseDefault = false;
                }

                if (IsValidForgeUnitType(data, unit))
                {
                    format.SetForgeUnitType(unit);
                }

                // The symbol is checked after the unit is set, so it is validated against the new
                // unit.
                if (format.CanHaveForgeSymbolType() && format.IsValidForgeSymbolType(symbol))
                {
                    format.SetForgeSymbolType(symbol);
                }

                // An invalid accuracy is ignored, and the previous accuracy is kept.
                if (format.IsValidAccuracy(accuracy))
                {
                    format.Accuracy = accuracy;
                }
            }
        }

        /// <summary>
        /// SetForgeFormatOptions
        /// </summary>
        /// <param name="units"><see cref="Units"/></param>
        /// <param name="options">Forge Options</param>
        public static void SetForgeFormatOptions(this Units units, ForgeFormatOptions options)
        {
            // The sequence is read, edit, then store back under the same data type, so the Units
            // hold the edited options.
            var format = units.GetFormatOptions(options.Data);
            format.SetForgeFormatOptions(options);
            units.SetFormatOptions(options.Data, format);
        }

        /// <summary>
        /// GetForgeFormatOptions
        /// </summary>
        /// <param name="units"><see cref="Units"/></param>
        /// <param name="data">Forge DataType</param>
        public static ForgeFormatOptions GetForgeFormatOptions(this Units units, ForgeDataType data)
        {
            var format = units.GetFormatOptions(data);

            // Takes a snapshot of the current settings, which can later be passed to
            // SetForgeFormatOptions.
            return new ForgeFormatOptions()
            {
                Data = data,
                Unit = format.GetForgeUnitType(),
                Symbol = format.GetForgeSymbolType(),
                Accuracy = format.Accuracy
            };
        }

        /// <summary>
        /// IsValidForgeUnitType
        /// </summary>
        public static bool IsValidForgeUnitType(this ForgeDataType forgeDataType, ForgeUnitType forgeUnitType)
        {
            // Any exception from IsValidUnit is treated as an invalid unit.
            try
            {
                return UnitUtils.IsValidUnit(forgeDataType, forgeUnitType);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// GetValidForgeUnitTypes
        /// </summary>
        public static IEnumerable<ForgeUnitType> GetValidForgeUnitTypes(this ForgeDataType forgeDataType)
        {
            // The sequence is lazy, so callers such as FirstOrDefault enumerate only as far as
            // they need.
            return UnitUtils.GetValidUnits(forgeDataType).Select(e => (ForgeUnitType)e);
        }

        /// <summary>
        /// GetValidForgeSymbolTypes
        /// </summary>
        public static IEnumerable<ForgeSymbolType> GetValidForgeSymbolTypes(this ForgeUnitType forgeUnitType)
        {
            // Lists the symbols allowed for the given unit.
            return FormatOptions.GetValidSymbols(forgeUnitType).Select(e => (ForgeSymbolType)e);
        }
    }
}

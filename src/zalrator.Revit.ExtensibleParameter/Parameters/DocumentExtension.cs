using Autodesk.Revit.DB;

using System;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// DocumentExtension
    /// </summary>
    public static class DocumentExtension
    {
        /// <summary>
        /// ConvertToInternalUnits <paramref name="value"/> to Internal using <see cref="Definition"/> from <paramref name="document"/>
        /// </summary>
        public static double ConvertToInternalUnits(this Document document, Definition definition, double value)
        {
            // The unit comes from the document's format options for this data type, so the result
            // follows the project's unit settings rather than a fixed unit.
            var units = document.GetUnits();
            ForgeTypeId forgeTypeId = definition.GetDataType();
            ForgeTypeId unitType = units.GetFormatOptions(forgeTypeId).GetUnitTypeId();
            return UnitUtils.ConvertToInternalUnits(value, unitType);
        }

        /// <summary>
        /// ConvertFromInternalUnits <paramref name="value"/> from Internal using <see cref="Definition"/> from <paramref name="document"/>
        /// </summary>
        public static double ConvertFromInternalUnits(this Document document, Definition definition, double value)
        {
            // Reverse of ConvertToInternalUnits. It uses the same document format options, so a
            // round trip returns the starting value.
            var units = document.GetUnits();
            ForgeTypeId forgeTypeId = definition.GetDataType();
            ForgeTypeId unitType = units.GetFormatOptions(forgeTypeId).GetUnitTypeId();
            return UnitUtils.ConvertFromInternalUnits(value, unitType);
        }

        /// <summary>
        /// Get Units Convert Factor
        /// </summary>
        public static double GetUnitsConvertFactor(this Document document, Definition definition)
        {
            // Converting 1 gives the internal-to-display multiplier. For length, stored internally
            // in feet, a document shown in millimetres gives 304.8.
            return document.ConvertFromInternalUnits(definition, 1);
        }

        /// <summary>
        /// Get Units Convert Label
        /// </summary>
        public static string GetUnitsConvertLabel(this Document document, Definition definition)
        {
            var units = document.GetUnits();
            // Any exception from the symbol lookup is swallowed, and the label falls back to an
            // empty string.
            try
            {
                return LabelUtils.GetLabelForSymbol(units.GetFormatOptions(definition.GetDataType()).GetSymbolTypeId());
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Get Units Convert TryParse <paramref name="input"/> to Internal using <see cref="Definition"/> from <paramref name="document"/>
        /// </summary>
        public static bool GetUnitsConvertTryParse(this Document document, Definition definition, string input, out double value)
        {
            var units = document.GetUnits();
            // Parsing and formatting go through the ForgeDataType wrapper rather than the raw
            // ForgeTypeId used above.
            ForgeDataType forgeTypeId = definition.GetForgeDataType();
            return UnitsExtension.TryParse(units, forgeTypeId, input, out value);
        }

        /// <summary>
        /// Get Units Convert Format <paramref name="value"/> to Internal using <see cref="Definition"/> from <paramref name="document"/>
        /// </summary>
        public static string GetUnitsConvertFormat(this Document document, Definition definition, double value)
        {
            var units = document.GetUnits();
            ForgeDataType forgeTypeId = definition.GetForgeDataType();
            return UnitsExtension.Format(units, forgeTypeId, value);
        }
    }
}

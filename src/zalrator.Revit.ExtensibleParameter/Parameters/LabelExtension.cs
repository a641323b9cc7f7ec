using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// Provides a set of static (Shared in Visual Basic) methods for <see cref="Label"/>.
    /// </summary>
    public static class LabelExtension
    {
        /// <summary>
        /// Get the Revit label from <see cref="ForgeParameterType"/>.
        /// </summary>
        public static string GetLabel(this ForgeParameterType forgeParameterType)
        {
            // LabelUtils throws for values it has no label for. The exception is swallowed and an
            // empty string returned, so callers must treat empty as "no label".
            try { return LabelUtils.GetLabelForSpec(forgeParameterType); } catch { }
            return System.String.Empty;
        }

        /// <summary>
        /// Get the Revit label from <see cref="ForgeGroupType"/>.
        /// </summary>
        public static string GetLabel(this ForgeGroupType forgeGroupType)
        {
            try { return LabelUtils.GetLabelForGroup(forgeGroupType); } catch { }
            return System.String.Empty;
        }

        /// <summary>
        /// Get the Revit label from <see cref="ForgeDataType"/>.
        /// </summary>
        public static string GetLabel(this ForgeDataType forgeDataType)
        {
            // Uses the spec label lookup, like the ForgeParameterType overload.
            try { return LabelUtils.GetLabelForSpec(forgeDataType); } catch { }
            return System.String.Empty;
        }

        /// <summary>
        /// Get the Revit label from <see cref="ForgeUnitType"/>.
        /// </summary>
        public static string GetLabel(this ForgeUnitType forgeUnitType)
        {
            // The same empty-string fallback applies to unit and symbol labels.
            try { return LabelUtils.GetLabelForUnit(forgeUnitType); } catch { }
            return System.String.Empty;
        }

        /// <summary>
        /// Get the Revit label from <see cref="ForgeSymbolType"/>.
        /// </summary>
        public static string GetLabel(this ForgeSymbolType forgeSymbolType)
        {
            try { return LabelUtils.GetLabelForSymbol(forgeSymbolType); } catch { }
            return System.String.Empty;
        }
    }
}

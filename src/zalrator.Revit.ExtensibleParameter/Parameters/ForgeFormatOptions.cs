using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// Forge FormatOptions 
    /// </summary>
    public class ForgeFormatOptions
    {
        /// <summary> Forge DataType </summary>
        public ForgeDataType Data { get; set; }
        /// <summary> Forge UnitType </summary>
        public ForgeUnitType Unit { get; set; }
        /// <summary> Forge SymbolType </summary>
        public ForgeSymbolType Symbol { get; set; } = ForgeSymbolTypeId.None;
        /// <summary> Accuracy </summary>
        public double Accuracy { get; set; } = 1.0;

        /// <summary> ToString </summary>
        public override string ToString()
        {
            return $"{Data} {Unit} {Symbol} {Accuracy}";
        }

        /// <summary> IsAlmostEqualTo </summary>
        public bool IsAlmostEqualTo(ForgeFormatOptions options)
        {
            // A null options argument throws here.
            if (Data != options.Data) return false;
            if (Unit != options.Unit) return false;
            if (Symbol != options.Symbol) return false;
            // Accuracy is a double, so it is compared with a tolerance rather than with exact
            // equality.
            if (UtilDouble.IsAlmostEqualTo(Accuracy, options.Accuracy) == false) return false;
            return true;
        }
    }
}

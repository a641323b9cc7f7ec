/*
 * Wraps a double global parameter so that callers read and write values in the document's display
 * units rather than Revit internal units. The conversion factor is computed once, in the
 * constructor.
 */
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// GlobalParameterDoubleFactory
    /// </summary>
    public class GlobalParameterDoubleFactory : GlobalParameterFactory<double>
    {
        private double Factor { get; set; } = 1.0;
        /// <summary>
        /// GlobalParameterDoubleFactory
        /// </summary>
        /// <param name="globalParameter"><see cref="GlobalParameter"/></param>
        public GlobalParameterDoubleFactory(GlobalParameter globalParameter) : base(globalParameter)
        {
            this.SetUnit();
        }

        private void SetUnit()
        {
            var doc = this.GetElement().Document;
            // The factor is the display value of one internal unit. For example, internal feet
            // shown as millimetres gives 304.8.
            this.Factor = doc.GetUnitsConvertFactor(this.GetParameter().GetDefinition());
        }

        /// <summary>
        /// SetValue to definition units
        /// </summary>
        public override void SetValue(double value)
        {
            // Divides to go from display units to internal units: 1000 mm / 304.8 is about 3.28 ft
            // stored.
            base.SetValue(value / this.Factor);
        }

        /// <summary>
        /// GetValue from definition units
        /// </summary>
        public override double GetValue()
        {
            // Multiplies to go from internal units back to display units, the inverse of SetValue.
            return base.GetValue() * this.Factor;
        }
    }
}

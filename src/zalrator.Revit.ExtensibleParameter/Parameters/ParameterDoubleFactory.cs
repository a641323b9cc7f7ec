/*
 * Wraps a double parameter so callers read and write it scaled by a factor. The factor comes from
 * the document's unit conversion for the parameter's definition and is taken once, when the
 * wrapper is built.
 */
using System;
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// <inheritdoc/>
    /// </summary>
    public class ParameterDoubleFactory : ParameterFactory<double>
    {
        /// <summary>
        /// Stays 1 when no parameter was found, so the value cached in the base class passes
        /// through unscaled.
        /// </summary>
        private double Factor { get; set; } = 1;

        public ParameterDoubleFactory(Parameter parameter) : base(parameter)
        {
            this.SetUnit();
        }

        public ParameterDoubleFactory(Element element, BuiltInParameter builtInParameter) : base(element, builtInParameter)
        {
            this.SetUnit();
        }

        public ParameterDoubleFactory(Element element, Definition definition) : base(element, definition)
        {
            this.SetUnit();
        }

        public ParameterDoubleFactory(Element element, Guid guid) : base(element, guid)
        {
            this.SetUnit();
        }

        public ParameterDoubleFactory(Element element, string name) : base(element, name)
        {
            this.SetUnit();
        }

        private void SetUnit()
        {
            var document = this.GetElement().Document;
            var parameter = this.GetParameter();

            if (parameter is not null)
            {
                Factor = document.GetUnitsConvertFactor(parameter.Definition);
            }
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public override void SetValue(double value)
        {
            // Divides on write and multiplies on read, so a round trip returns the same number up
            // to rounding: with Factor 2, SetValue(10) stores 5 and GetValue returns 10.
            base.SetValue(value / Factor);
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public override double GetValue()
        {
            return base.GetValue() * Factor;
        }
    }
}

/*
 * Checks, as xUnit facts, the Forge-style helpers on Revit's Units, FormatOptions and
 * ScheduleField: labels, option objects, unit and symbol checks, conversion to and from internal
 * values, formatting and parsing. Each fact builds its own metric Units or Meters options, so no
 * fact depends on state left by another.
 */
using System.Linq;
using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter.Parameters;
using Xunit;

namespace zalrator.Revit.ExtensibleParameter.Tests
{
    public class UnitsTests
    {
        /// <summary>
        /// Internal length is in feet, so one meter is 1 / 0.3048, about 3.28084 feet; the
        /// conversion and parse asserts compare against it to nine decimal places.
        /// </summary>
        private const double FeetPerMeter = 1 / 0.3048;

        /// <summary>
        /// Length options in meters with two-decimal accuracy; only the symbol varies, so facts can
        /// contrast output with and without one.
        /// </summary>
        private static ForgeFormatOptions Meters(ForgeSymbolType symbol) =>
            new ForgeFormatOptions { Data = ForgeDataTypeId.Length, Unit = ForgeUnitTypeId.Meters, Symbol = symbol, Accuracy = 0.01 };

        [Fact]
        public void Labels_read_as_words_and_are_empty_where_Revit_has_none()
        {
            Assert.Equal("Length", ForgeParameterTypeId.Length.GetLabel());
            Assert.Equal("Area", ForgeDataTypeId.Area.GetLabel());
            Assert.Equal("Square Meters", ForgeUnitTypeId.SquareMeters.GetLabel());
            Assert.Equal("Constraints", ForgeGroupTypeId.Constraints.GetLabel());
            Assert.Equal("mm", ForgeSymbolTypeId.Mm.GetLabel());
            Assert.Equal("", ForgeSymbolTypeId.None.GetLabel());
            // A spec id cast to ForgeUnitType is not a unit, and its label is expected to be
            // empty, like the None symbol's.
            Assert.Equal("", ((ForgeUnitType)SpecTypeId.Length).GetLabel());
        }

        [Fact]
        public void ForgeFormatOptions_names_itself_and_compares_within_tolerance()
        {
            var options = Meters(ForgeSymbolTypeId.Meter);

            // The expected text joins the labels of data, unit and symbol with the accuracy,
            // separated by spaces.
            Assert.Equal("Length Meters Meter 0.01", options.ToString());
            Assert.True(options.IsAlmostEqualTo(Meters(ForgeSymbolTypeId.Meter)));
            // A different symbol alone is enough to make the options unequal.
            Assert.False(options.IsAlmostEqualTo(Meters(ForgeSymbolTypeId.None)));
            var coarser = Meters(ForgeSymbolTypeId.Meter);
            coarser.Accuracy = 0.1;
            // Accuracies of 0.01 and 0.1 differ by more than the comparison tolerates, so they are
            // unequal.
            Assert.False(options.IsAlmostEqualTo(coarser));
        }

        [Fact]
        public void Units_take_and_give_back_forge_format_options()
        {
            var units = new Units(UnitSystem.Metric);
            // A metric Units object starts with length in millimeters at accuracy 1.
            Assert.True(units.GetForgeFormatOptions(ForgeDataTypeId.Length).IsAlmostEqualTo(
                new ForgeFormatOptions { Data = ForgeDataTypeId.Length, Unit = ForgeUnitTypeId.Millimeters, Accuracy = 1 }));

            // Setting the length options is then read back both as ForgeFormatOptions and through
            // the plain FormatOptions accessors.
            units.SetForgeFormatOptions(Meters(ForgeSymbolTypeId.Meter));

            Assert.True(units.GetForgeFormatOptions(ForgeDataTypeId.Length).IsAlmostEqualTo(Meters(ForgeSymbolTypeId.Meter)));
            var format = units.GetFormatOptions(ForgeDataTypeId.Length);
            Assert.Equal(ForgeUnitTypeId.Meters, format.GetForgeUnitType());
            Assert.Equal(ForgeSymbolTypeId.Meter, format.GetForgeSymbolType());
            Assert.True(format.IsValidForgeDataType(ForgeDataTypeId.Length));
            Assert.False(format.IsValidForgeDataType(ForgeDataTypeId.Area));
        }

        [Fact]
        public void An_invalid_unit_falls_back_to_the_first_valid_one_and_an_invalid_symbol_is_left_out()
        {
            var units = new Units(UnitSystem.Metric);
            // Meters is not an area unit and the meter symbol does not suit square meters; no
            // accuracy is given here.
            units.SetForgeFormatOptions(new ForgeFormatOptions { Data = ForgeDataTypeId.Area, Unit = ForgeUnitTypeId.Meters, Symbol = ForgeSymbolTypeId.Meter });

            var options = units.GetForgeFormatOptions(ForgeDataTypeId.Area);
            // The unit falls back to the first valid area unit, square meters, which is the first
            // entry listed for Area below; the symbol is dropped and accuracy reads back as 1.
            Assert.Equal(ForgeUnitTypeId.SquareMeters, options.Unit);
            Assert.Equal(ForgeSymbolTypeId.None, options.Symbol);
            Assert.Equal(1.0, options.Accuracy);
        }

        [Fact]
        public void Format_options_give_the_valid_units_and_symbols()
        {
            Assert.True(ForgeDataTypeId.Length.IsValidForgeUnitType(ForgeUnitTypeId.Feet));
            Assert.False(ForgeDataTypeId.Length.IsValidForgeUnitType(ForgeUnitTypeId.Degrees));
            Assert.False(ForgeDataTypeId.Currency.IsValidForgeUnitType(ForgeUnitTypeId.Feet));
            Assert.Equal(ForgeUnitTypeId.SquareMeters, ForgeDataTypeId.Area.GetValidForgeUnitTypes().First());
            // Feet accepts exactly these two symbols, and the sequence assert also checks their
            // order.
            Assert.Equal(new[] { ForgeSymbolTypeId.Ft, ForgeSymbolTypeId.FootSingleQuote }, ForgeUnitTypeId.Feet.GetValidForgeSymbolTypes());

            var format = new Units(UnitSystem.Metric).GetFormatOptions(ForgeDataTypeId.Number);
            Assert.False(format.CanHaveForgeSymbolType());
            // The setters return the format, so the unit and then the symbol can be chained;
            // setting the unit first is what makes rad a valid symbol.
            format = new Units(UnitSystem.Metric).GetFormatOptions(ForgeDataTypeId.Angle).SetForgeUnitType(ForgeUnitTypeId.Radians).SetForgeSymbolType(ForgeSymbolTypeId.Rad);
            Assert.True(format.CanHaveForgeSymbolType());
            Assert.True(format.IsValidForgeSymbolType(ForgeSymbolTypeId.Rad));
            Assert.False(format.IsValidForgeSymbolType(ForgeSymbolTypeId.Degree));
            Assert.Equal(ForgeSymbolTypeId.Rad, format.GetForgeSymbolType());
        }

        [Fact]
        public void A_schedule_field_receives_the_options()
        {
            // SetForgeFormatOptions returns the field; the field is expected to stop using the
            // default format and take the unit, symbol and accuracy given.
            var field = new ScheduleField().SetForgeFormatOptions(Meters(ForgeSymbolTypeId.Meter));

            var format = field.GetFormatOptions();
            Assert.False(format.UseDefault);
            Assert.Equal(ForgeUnitTypeId.Meters, format.GetForgeUnitType());
            Assert.Equal(ForgeSymbolTypeId.Meter, format.GetForgeSymbolType());
            Assert.Equal(0.01, format.Accuracy);
        }

        [Fact]
        public void Values_convert_by_unit_by_units_and_by_options()
        {
            var units = new Units(UnitSystem.Metric);

            Assert.Equal(FeetPerMeter, UnitsExtension.ConvertToInternalUnits(ForgeUnitTypeId.Meters, 1), 9);
            Assert.Equal(304.8, UnitsExtension.ConvertFromInternalUnits(ForgeUnitTypeId.Millimeters, 1), 9);
            // The metric length default is millimeters, so 1 mm is FeetPerMeter / 1000 feet.
            Assert.Equal(FeetPerMeter / 1000, units.ConvertToInternalUnits(ForgeDataTypeId.Length, 1), 9);
            // Angles are held in radians; pi reads as 180, so the metric angle default is degrees.
            Assert.Equal(180, units.ConvertFromInternalUnits(ForgeDataTypeId.Angle, System.Math.PI), 9);
            Assert.Equal(FeetPerMeter, Meters(ForgeSymbolTypeId.None).ConvertToInternalUnits(1), 9);
            Assert.Equal(1, Meters(ForgeSymbolTypeId.None).ConvertFromInternalUnits(FeetPerMeter), 9);
        }

        [Fact]
        public void An_id_that_is_not_a_unit_converts_to_the_value_as_it_was()
        {
            // An id that is not a unit, whether a spec or an empty ForgeTypeId, gives the value
            // back unchanged in both directions.
            Assert.Equal(2.5, UnitsExtension.ConvertToInternalUnits((ForgeUnitType)SpecTypeId.Length, 2.5));
            Assert.Equal(2.5, UnitsExtension.ConvertFromInternalUnits((ForgeUnitType)new ForgeTypeId(), 2.5));
        }

        [Fact]
        public void Format_rounds_to_the_accuracy_with_and_without_the_symbol()
        {
            var units = new Units(UnitSystem.Metric);

            Assert.Equal("1.00", Meters(ForgeSymbolTypeId.None).Format(3.28084));
            Assert.Equal("1.00 m", Meters(ForgeSymbolTypeId.Meter).Format(3.28084));
            // 3.28084 feet is about one meter: meters at 0.01 accuracy give "1.00" and the
            // millimeter default at accuracy 1 gives "1000"; the symbol is added only when the
            // options carry one or AppendUnitSymbol is set.
            Assert.Equal("1000", units.Format(ForgeDataTypeId.Length, 3.28084));
            Assert.Equal("1000 mm", units.Format(ForgeDataTypeId.Length, 3.28084, true, new FormatValueOptions { AppendUnitSymbol = true }));
            Assert.Equal("1.00 m", units.Format(Meters(ForgeSymbolTypeId.Meter), 3.28084));
        }

        [Fact]
        public void TryParse_reads_comma_as_point_in_the_unit_of_the_options()
        {
            var units = new Units(UnitSystem.Metric);

            // "1,5" is read as 1.5 meters and returned in feet; on success the message is empty.
            Assert.True(Meters(ForgeSymbolTypeId.None).TryParse("1,5", out var value, out var message));
            Assert.Equal(1.5 * FeetPerMeter, value, 9);
            Assert.Equal("", message);
            // Without explicit options the metric length default applies, so "1500" is 1500 mm,
            // that is 1.5 m.
            Assert.True(units.TryParse(ForgeDataTypeId.Length, "1500", out value));
            Assert.Equal(1.5 * FeetPerMeter, value, 9);
            Assert.True(units.TryParse(Meters(ForgeSymbolTypeId.None), "2", out value));
            Assert.Equal(2 * FeetPerMeter, value, 9);
        }

        [Fact]
        public void TryParse_fails_with_a_message_on_text_that_is_not_a_number()
        {
            // Text that is not a number fails and must still come with a message explaining why.
            Assert.False(Meters(ForgeSymbolTypeId.None).TryParse("abc", out _, out var message));
            Assert.False(string.IsNullOrEmpty(message));
        }
    }
}

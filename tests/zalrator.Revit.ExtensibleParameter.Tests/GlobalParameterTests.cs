/*
 * Exercises global parameters in a metric project document. GlobalParameterService creates,
 * selects and deletes them from a GlobalParameterSetting. The resulting GlobalParameter is read
 * and written through its own Set and SetValue, or wrapped by the typed, double and string
 * factories. Lengths are stored in feet and shown in the document's millimeters, so 1.5 reads as
 * 457.2.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter.Parameters;
using zalrator.Revit.ExtensibleParameter.Services;
using Xunit;

namespace zalrator.Revit.ExtensibleParameter.Tests
{
    public class GlobalParameterTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own empty
        /// document and service.
        /// </summary>
        private readonly Document document = new Application().NewProjectDocument(UnitSystem.Metric);
        private readonly GlobalParameterService service = new GlobalParameterService();

        /// <summary>
        /// Every parameter made through this helper lands in the Constraints group, which the
        /// definition test relies on.
        /// </summary>
        private GlobalParameter Create(string name, ForgeParameterType type, object value = null) =>
            service.Create(document, new GlobalParameterSetting { Name = name, Type = type, Group = ForgeGroupTypeId.Constraints, Value = value });

        [Fact]
        public void Service_creates_selects_and_deletes_a_global_parameter()
        {
            var setting = new GlobalParameterSetting { Name = "Width", Type = ForgeParameterTypeId.Length, Group = ForgeGroupTypeId.Constraints, Value = 1.5 };

            var width = service.Create(document, setting);

            Assert.Equal(1.5, width.AsDouble());
            // Creating again with the same setting returns the existing parameter instead of a
            // second one, and Select matches the name without regard to case.
            Assert.Same(width, service.Create(document, setting));
            Assert.Same(width, service.Select(document, "WIDTH"));
            Assert.Same(width, service.Select(document, setting));
            Assert.Equal(new[] { width }, service.Select(document));
            // Delete returns the ids it removed; once the parameter is gone, Select gives null and
            // a second Delete returns an empty list.
            Assert.Equal(new[] { width.Id }, service.Delete(document, setting));
            Assert.Null(service.Select(document, setting));
            Assert.Empty(service.Delete(document, setting));
        }

        [Fact]
        public void Definitions_give_their_forge_types_and_take_a_group()
        {
            var definition = Create("Width", ForgeParameterTypeId.Length).GetDefinition();

            Assert.Equal(ForgeGroupTypeId.Constraints, definition.GetForgeGroupTypeId());
            Assert.Equal(ForgeParameterTypeId.Length, definition.GetForgeParameterType());
            Assert.Equal(ForgeDataTypeId.Length, definition.GetForgeDataType());
            definition.SetForgeGroupTypeId(ForgeGroupTypeId.Data);
            Assert.Equal(ForgeGroupTypeId.Data, definition.GetForgeGroupTypeId());
        }

        [Fact]
        public void Factory_reads_and_writes_a_typed_value()
        {
            var factory = new GlobalParameterFactory<int>(Create("Count", ForgeParameterTypeId.Int.Integer, 3));

            Assert.Equal("Count", factory.Name);
            Assert.Equal(typeof(int), factory.GetValueType());
            // A long written through the untyped IParameterFactory interface is stored as the
            // integer, so 8L reads back as 8 and ToString gives "8".
            Assert.Equal(3, factory.Value);
            factory.Value = 7;
            Assert.Equal(7, factory.GetParameter().AsInteger());
            ((IParameterFactory)factory).Value = 8L;
            Assert.Equal(8, factory.GetValue());
            Assert.Equal("8", factory.ToString());
            Assert.True(factory.HasValue());
            Assert.Same(factory.GetParameter(), factory.GetElement());
        }

        [Fact]
        public void Double_factory_reads_and_writes_in_the_display_unit()
        {
            var factory = new GlobalParameterDoubleFactory(Create("Width", ForgeParameterTypeId.Length, 1.5));

            // The stored 1.5 is in feet; the double factory shows it in millimeters, 1.5 × 304.8 =
            // 457.2, and writing 1000 stores 1000 / 304.8 feet.
            Assert.Equal(457.2, factory.Value, 9);
            factory.Value = 1000;
            Assert.Equal(1000 / 304.8, factory.GetParameter().AsDouble(), 9);
        }

        [Fact]
        public void String_factory_formats_and_parses_through_its_options()
        {
            var factory = new GlobalParameterStringFactory(Create("Width", ForgeParameterTypeId.Length, 1.5))
            {
                ForgeFormatOptions = new ForgeFormatOptions { Data = ForgeDataTypeId.Length, Unit = ForgeUnitTypeId.Meters, Accuracy = 0.01 }
            };

            // The options override the document units: 1.5 ft is 0.4572 m, which rounds at
            // accuracy 0.01 to 0.46 with no symbol since none is set; a comma decimal is accepted,
            // so "0,5" stores 0.5 / 0.3048 ft.
            Assert.Equal("0.46", factory.Value);
            factory.Value = "0,5";
            Assert.Equal(0.5 / 0.3048, factory.GetParameter().AsDouble(), 9);
        }

        [Fact]
        public void Text_without_options_is_read_in_the_document_units()
        {
            var width = Create("Width", ForgeParameterTypeId.Length);

            // With no format options the text is read in the document's millimeters; text that
            // does not parse returns false and leaves the stored 1500 mm untouched.
            Assert.True(width.SetValue("1500"));
            Assert.Equal(1500 / 304.8, width.AsDouble(), 9);
            Assert.Equal("1500", width.AsValueString());
            Assert.False(width.SetValue("wide"));
            Assert.Equal(1500 / 304.8, width.AsDouble(), 9);
        }

        [Fact]
        public void Yes_No_takes_text_and_clamps_numbers()
        {
            var visible = Create("Visible", ForgeParameterTypeId.Boolean.YesNo);

            // Yes/No text is matched without regard to case, "5" is clamped to 1, and text that is
            // neither Yes nor No nor a number fails.
            Assert.True(visible.SetValue("Yes"));
            Assert.True(visible.GetValue<bool>());
            Assert.Equal("Yes", visible.AsValueString());
            Assert.True(visible.SetValue("no"));
            Assert.False(visible.AsBoolean());
            Assert.Equal("No", visible.GetValue<string>());
            Assert.True(visible.SetValue("5"));
            Assert.Equal(1, visible.AsInteger());
            Assert.False(visible.SetValue("maybe"));
            Assert.True(visible.SetValue(false));
            Assert.Equal(0, visible.AsInteger());
        }

        [Fact]
        public void A_material_parameter_takes_a_name_and_gives_the_material()
        {
            var concrete = Material.Create(document, "Concrete");
            var material = Create("Finish", ForgeParameterTypeId.Reference.Material);

            // A material is found by its name without regard to case, and a name with no material
            // returns false.
            Assert.True(material.SetValue("concrete"));
            Assert.Equal(concrete, material.AsElementId());
            Assert.Equal("Concrete", material.GetValue<Material>().Name);
            Assert.Equal("Concrete", material.AsValueString());
            Assert.False(material.SetValue("Steel"));
            // InvalidElementId empties the reference: GetValue<Material> gives null and the
            // display text becomes ParameterValueDefault.Utils.None.
            Assert.True(material.SetValue(ElementId.InvalidElementId));
            Assert.Null(material.GetValue<Material>());
            Assert.Equal(ParameterValueDefault.Utils.None, material.AsValueString());
            ((IParameterFactory)new GlobalParameterFactory<Element>(material)).Value = document.GetElement(concrete);
            Assert.Equal("Concrete", material.GetValue<Element>().Name);
            Assert.True(material.SetValue((Material)document.GetElement(concrete)));
            Assert.Equal(concrete, material.GetValue<ElementId>());
        }

        [Fact]
        public void A_text_parameter_holds_a_color_as_hex()
        {
            var text = Create("Tint", ForgeParameterTypeId.String.Text);

            // A Color is stored as # and two hex digits per channel, red first; reading parses the
            // same form and also the three-digit form, so #FF0 gives green 0xFF.
            Assert.True(text.SetValue(new Color(0x72, 0x79, 0xB3)));
            Assert.Equal("#7279B3", text.AsString());
            var color = text.GetValue<Color>();
            Assert.Equal((0x72, 0x79, 0xB3), (color.Red, color.Green, color.Blue));
            Assert.True(text.SetValue("#FF0"));
            Assert.Equal(0xFF, text.GetValue<Color>().Green);
        }

        [Fact]
        public void Values_are_cleared_for_each_storage()
        {
            var yesNo = new GlobalParameterFactory<bool>(Create("Visible", ForgeParameterTypeId.Boolean.YesNo, true));
            var width = new GlobalParameterFactory<double>(Create("Width", ForgeParameterTypeId.Length, 1.5));
            var text = new GlobalParameterFactory<string>(Create("Note", ForgeParameterTypeId.String.Text, "note"));
            var material = Create("Finish", ForgeParameterTypeId.Reference.Material, Material.Create(document, "Concrete"));

            // The storage follows the spec: Yes/No is held as an integer, Length as a double, Text
            // as a string and a material reference as an ElementId.
            Assert.Equal(StorageType.Integer, yesNo.GetParameter().GetStorageType());
            Assert.Equal(StorageType.Double, width.GetParameter().GetStorageType());
            Assert.Equal(StorageType.String, text.GetParameter().GetStorageType());
            Assert.Equal(StorageType.ElementId, material.GetStorageType());
            Assert.False(yesNo.IsValueClear());
            Assert.False(material.IsValueClear());

            // ClearValue, DefaultValue and SetValueClear each leave IsValueClear true whatever the
            // storage; a cleared text reads as an empty string.
            yesNo.ClearValue();
            width.DefaultValue();
            text.DefaultValue();
            Assert.True(material.SetValueClear());

            Assert.True(yesNo.IsValueClear());
            Assert.True(width.IsValueClear());
            Assert.True(text.IsValueClear());
            Assert.True(material.IsValueClear());
            Assert.Equal("", text.Value);
        }

        [Fact]
        public void Set_gives_false_for_another_storage()
        {
            var width = Create("Width", ForgeParameterTypeId.Length, 1.5);

            // Set with a value of another storage type returns false instead of converting, as
            // does SetValue with an unhandled object, so 1.5 stays; the other accessors give 0, an
            // empty string and InvalidElementId.
            Assert.False(width.Set(2));
            Assert.False(width.Set("2"));
            Assert.False(width.Set(ElementId.InvalidElementId));
            Assert.False(width.SetValue(new object()));
            Assert.Equal(1.5, width.AsDouble());
            Assert.Equal(0, width.AsInteger());
            Assert.Equal("", width.AsString());
            Assert.Equal(ElementId.InvalidElementId, width.AsElementId());
        }

        [Fact]
        public void Document_converts_formats_labels_and_parses_by_a_definition()
        {
            var definition = Create("Width", ForgeParameterTypeId.Length).GetDefinition();
            // The document's length format is set to millimeters with the mm symbol, which every
            // helper below reads through the definition.
            document.GetUnits().SetForgeFormatOptions(new ForgeFormatOptions { Data = ForgeDataTypeId.Length, Unit = ForgeUnitTypeId.Millimeters, Symbol = ForgeSymbolTypeId.Mm });

            // One foot is 304.8 mm, so the factor is 304.8, formatting 1 ft rounds to "305 mm",
            // and parsing takes the comma decimal "304,8" back to 1 ft.
            Assert.Equal(304.8, document.GetUnitsConvertFactor(definition), 9);
            Assert.Equal(1, document.ConvertToInternalUnits(definition, 304.8), 9);
            Assert.Equal(304.8, document.ConvertFromInternalUnits(definition, 1), 9);
            Assert.Equal("mm", document.GetUnitsConvertLabel(definition));
            Assert.Equal("305 mm", document.GetUnitsConvertFormat(definition, 1));
            Assert.True(document.GetUnitsConvertTryParse(definition, "304,8", out var value));
            Assert.Equal(1, value, 9);
            Assert.False(document.GetUnitsConvertTryParse(definition, "one foot", out _));
            // A Text definition gives an empty label.
            Assert.Equal("", document.GetUnitsConvertLabel(Create("Note", ForgeParameterTypeId.String.Text).GetDefinition()));
        }
    }
}

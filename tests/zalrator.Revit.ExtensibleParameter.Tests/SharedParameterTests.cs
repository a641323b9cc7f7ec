/*
 * Exercises shared parameters in a metric project document. SharedParameterService turns a
 * SharedParameterSetting into a shared parameter bound to the Generic Model category.
 * ParameterFactory, ParameterDoubleFactory and ParameterStringFactory then read and write it on
 * elements placed with DirectShape. Tests create the parameter before placing the element, through
 * PlaceWith. Factories find their parameter by definition, guid, name, end of name or built-in
 * parameter, and hold the value themselves when the element lacks it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Loader;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter.Parameters;
using zalrator.Revit.ExtensibleParameter.Services;
using Xunit;

namespace zalrator.Revit.ExtensibleParameter.Tests
{
    public class SharedParameterTests
    {
        private readonly Document document = new Application().NewProjectDocument(UnitSystem.Metric);
        private readonly SharedParameterService service = new SharedParameterService();

        /// <summary>
        /// Every setting binds to Generic Model; instance picks an instance binding when true and a
        /// type binding when false.
        /// </summary>
        private SharedParameterSetting Setting(string name, ForgeParameterType type, bool instance = true) => new SharedParameterSetting
        {
            Name = name,
            Type = type,
            Group = ForgeGroupTypeId.Data,
            Categorys = new[] { BuiltInCategory.OST_GenericModel },
            Isntance = instance,
            Description = "for the tests",
        };

        /// <summary>
        /// Places a DirectShape in the given category, Generic Model unless told otherwise, so it
        /// picks up any parameter bound there.
        /// </summary>
        private Element Place(BuiltInCategory category = BuiltInCategory.OST_GenericModel) => DirectShape.CreateElement(document, new ElementId(category));

        private Element PlaceWith(string name, ForgeParameterType type)
        {
            Assert.True(service.Create(document, Setting(name, type)));
            return Place();
        }

        [Fact]
        public void Service_creates_selects_and_deletes_a_shared_parameter()
        {
            // The shared parameters file is set beforehand so the test can check that Create
            // leaves the application's file setting as it found it.
            document.Application.SharedParametersFilename = "/users/own/shared.txt";
            var setting = Setting("Width", ForgeParameterTypeId.Length);

            Assert.True(service.Create(document, setting));

            Assert.Equal("/users/own/shared.txt", document.Application.SharedParametersFilename);
            // Select without a name lists the shared parameters; lookup by name ignores case and
            // also works by guid or by the whole setting.
            var width = Assert.Single(service.Select(document));
            Assert.Equal(setting.Guid, width.GuidValue);
            Assert.Same(width, service.Select(document, "width"));
            Assert.Same(width, service.Select(document, setting.Guid));
            Assert.Same(width, service.Select(document, setting));
            Assert.Equal(ForgeGroupTypeId.Data, width.GetDefinition().GetForgeGroupTypeId());
            Assert.Equal(ForgeParameterTypeId.Length, width.GetDefinition().GetForgeParameterType());
            // Unlike the global service, creating an existing shared parameter returns false
            // rather than the parameter.
            Assert.False(service.Create(document, setting));

            Assert.Equal(new[] { width.Id }, service.Delete(document, setting));
            Assert.Empty(service.Select(document));
            Assert.Empty(service.Delete(document, setting));
        }

        [Fact]
        public void Elements_of_the_categories_carry_an_instance_parameter_and_lose_it_with_its_deletion()
        {
            var setting = Setting("Width", ForgeParameterTypeId.Length);
            service.Create(document, setting);
            var element = Place();

            // Only elements of the bound categories carry the parameter: the Generic Model element
            // has it, a wall does not, and deleting the parameter removes it from the element
            // already placed.
            Assert.NotNull(element.get_Parameter(setting.Guid));
            Assert.Null(Place(BuiltInCategory.OST_Walls).get_Parameter(setting.Guid));

            service.Delete(document, service.Select(document, setting));
            Assert.Null(element.get_Parameter(setting.Guid));
        }

        [Fact]
        public void A_type_parameter_is_bound_to_types_not_to_instances()
        {
            var setting = Setting("Rating", ForgeParameterTypeId.Int.Integer, instance: false);

            Assert.True(service.Create(document, setting));

            // The first binding in the document is a TypeBinding, and an element instance does not
            // carry a type parameter.
            var bindings = document.ParameterBindings.ForwardIterator();
            Assert.True(bindings.MoveNext());
            Assert.IsType<TypeBinding>(bindings.Current);
            Assert.Null(Place().get_Parameter(setting.Guid));
        }

        [Fact]
        public void Factory_finds_the_parameter_by_definition_guid_name_end_of_name_and_built_in_parameter()
        {
            var setting = Setting("Panel Width", ForgeParameterTypeId.Length);
            service.Create(document, setting);
            var element = Place();
            var definition = service.Select(document, setting).GetDefinition();

            var byDefinition = new ParameterFactory<double>(element, definition);
            Assert.Equal("Panel Width", byDefinition.Name);
            Assert.Same(element, byDefinition.GetElement());
            Assert.Equal(typeof(double), byDefinition.GetValueType());
            Assert.Equal("Panel Width", new ParameterFactory<double>(element, setting.Guid).Name);
            Assert.Equal("Panel Width", new ParameterFactory<double>(element, "Panel Width").Name);
            // A name that only matches the end of a parameter's name still finds it, so "Width"
            // finds "Panel Width".
            Assert.Equal("Panel Width", new ParameterFactory<double>(element, "Width").Name);
            Assert.Equal("Panel Width", new ParameterFactory<double>(byDefinition.GetParameter()).Name);
            // A built-in parameter is found by its enum and named by its display name.
            Assert.Equal("Comments", new ParameterFactory<string>(element, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).Name);
        }

        [Fact]
        public void Factories_read_and_write_each_type_of_value()
        {
            var element = PlaceWith("Visible", ForgeParameterTypeId.Boolean.YesNo);
            service.Create(document, Setting("Count", ForgeParameterTypeId.Int.Integer));
            service.Create(document, Setting("Finish", ForgeParameterTypeId.Reference.Material));
            var concrete = (Material)document.GetElement(Material.Create(document, "Concrete"));

            // Factories of different value types on one parameter share its stored value: a string
            // factory writing "No" turns the bool factory's value false.
            var visible = new ParameterFactory<bool>(element, "Visible") { Value = true };
            Assert.True(visible.Value);
            Assert.Equal("Yes", visible.ToString());
            new ParameterFactory<string>(element, "Visible").Value = "No";
            Assert.False(visible.Value);

            var count = new ParameterFactory<int>(element, "Count") { Value = 4 };
            ((IParameterFactory)count).Value = "5";
            Assert.Equal(5, count.Value);

            // Comments with no text reads as a Color with red 0; a Color written to it is stored
            // as hex text, so (255, 0, 16) becomes #FF0010 and reads back with blue 16.
            Assert.Equal(0, new ParameterFactory<Color>(element, "Comments").Value.Red);
            var comments = new ParameterFactory<string>(element, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS) { Value = "checked" };
            Assert.Equal("checked", comments.Value);
            new ParameterFactory<Color>(element, "Comments").Value = new Color(255, 0, 16);
            Assert.Equal("#FF0010", comments.Value);
            Assert.Equal(16, new ParameterFactory<Color>(element, "Comments").Value.Blue);

            var anyElement = new ParameterFactory<Element>(element, "Finish");
            ((IParameterFactory)anyElement).Value = concrete;
            Assert.Same(concrete, anyElement.Value);
            var finish = new ParameterFactory<Material>(element, "Finish") { Value = concrete };
            Assert.Equal("Concrete", finish.Value.Name);
            Assert.Equal(concrete.Id, new ParameterFactory<ElementId>(element, "Finish").Value);
            new ParameterFactory<string>(element, "Finish").Value = "concrete";
            Assert.Equal("Concrete", finish.ToString());
        }

        [Fact]
        public void Double_factory_reads_and_writes_in_the_display_unit()
        {
            var element = PlaceWith("Width", ForgeParameterTypeId.Length);
            // 457.2 mm in the document's units is 457.2 / 304.8 = 1.5 ft internally; ToString
            // rounds the display value to "457".
            var width = new ParameterDoubleFactory(element, "Width") { Value = 457.2 };

            Assert.Equal(1.5, width.GetParameter().AsDouble(), 9);
            Assert.Equal(457.2, width.Value, 9);
            Assert.Equal("457", width.ToString());
        }

        [Fact]
        public void String_factory_formats_and_parses_through_its_options_or_else_the_document_units()
        {
            var element = PlaceWith("Width", ForgeParameterTypeId.Length);
            var text = new ParameterStringFactory(element, "Width");

            // Without options the string factory uses the document's millimeters: "1500" is stored
            // as 1500 / 304.8 ft and shown as "1500".
            text.Value = "1500";
            Assert.Equal(1500 / 304.8, text.GetParameter().AsDouble(), 9);
            Assert.Equal("1500", text.Value);

            // Once options are set, text is read and written in them: "0,5" with a comma decimal
            // becomes 0.5 m, shown with two decimals and the meter symbol as "0.50 m".
            text.ForgeFormatOptions = new ForgeFormatOptions { Data = ForgeDataTypeId.Length, Unit = ForgeUnitTypeId.Meters, Symbol = ForgeSymbolTypeId.Meter, Accuracy = 0.01 };
            text.Value = "0,5";
            Assert.Equal(0.5 / 0.3048, text.GetParameter().AsDouble(), 9);
            Assert.Equal("0.50 m", text.Value);
            Assert.Equal("0.50 m", text.GetParameter().AsValueString(text.ForgeFormatOptions));
            // Text that does not parse leaves the stored value unchanged.
            text.Value = "half";
            Assert.Equal(0.5 / 0.3048, text.GetParameter().AsDouble(), 9);
        }

        [Fact]
        public void A_factory_for_a_name_that_the_element_lacks_keeps_its_value()
        {
            // With no matching parameter the factory keeps the value it was given, HasValue is
            // false and IsValueClear returns null rather than true or false; a string factory
            // keeps the raw text, unit included.
            var factory = new ParameterFactory<double>(Place(), "Height") { Value = 2.5 };

            Assert.Null(factory.GetParameter());
            Assert.Equal(2.5, factory.Value);
            Assert.Equal("2.5", factory.ToString());
            Assert.False(factory.HasValue());
            Assert.Null(factory.IsValueClear());
            var text = new ParameterStringFactory(Place(), "Height") { Value = "2.5 m" };
            Assert.Equal("2.5 m", text.Value);
        }

        [Fact]
        public void Values_are_cleared_and_have_no_value()
        {
            var element = PlaceWith("Width", ForgeParameterTypeId.Length);
            var comments = new ParameterFactory<string>(element, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS);
            var width = new ParameterFactory<double>(element, "Width");
            // A new element's Comments has no value; after ClearValue and DefaultValue both
            // parameters report cleared, and Comments again has no value.
            Assert.False(comments.HasValue());

            comments.Value = "checked";
            width.Value = 1.5;
            Assert.True(comments.HasValue());
            Assert.False(comments.IsValueClear());
            Assert.False(width.IsValueClear());

            comments.ClearValue();
            width.DefaultValue();
            Assert.False(comments.HasValue());
            Assert.True(comments.IsValueClear());
            Assert.True(width.IsValueClear());
        }

        [Fact]
        public void Yes_and_No_are_Sim_and_Nao_under_pt_BR()
        {
            var visible = PlaceWith("Visible", ForgeParameterTypeId.Boolean.YesNo).LookupParameter("Visible");
            var culture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("pt-BR");
                // The culture is switched first, then a second copy of the library is loaded into
                // its own collectible context, so its types initialize while pt-BR is current
                // instead of reusing the copy loaded under the test's culture.
                var library = new AssemblyLoadContext("pt-BR", true).LoadFromAssemblyPath(typeof(ParameterFactoryExtension).Assembly.Location);
                // The copy's types are reached only by reflection, so the two-argument SetValue is
                // picked by name and closed over string.
                var setValue = library.GetType(typeof(ParameterFactoryExtension).FullName).GetMethods()
                    .Single(m => m.Name == nameof(ParameterFactoryExtension.SetValue) && m.GetParameters().Length == 2)
                    .MakeGenericMethod(typeof(string));

                // Under pt-BR "Sim" and "Não" set 1 and 0, and the English "Yes" fails.
                Assert.True((bool)setValue.Invoke(null, new object[] { visible, "Sim" }));
                Assert.Equal(1, visible.AsInteger());
                Assert.True((bool)setValue.Invoke(null, new object[] { visible, "Não" }));
                Assert.Equal(0, visible.AsInteger());
                Assert.False((bool)setValue.Invoke(null, new object[] { visible, "Yes" }));
            }
            finally
            {
                // Restores the culture so other tests in the process do not run under pt-BR.
                CultureInfo.CurrentUICulture = culture;
            }
        }
    }
}

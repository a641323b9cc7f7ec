/*
 * Checks the wrapper types that the library builds over Revit's ForgeTypeId. The tests cover how
 * each wrapper names itself and how it converts to and from ForgeTypeId and compares with it. They
 * also cover how each Extension…TypeId class lists its members by name in Values, and which .NET
 * type GetReferenceType gives for a spec. The tests share no state and need no document.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Xunit;

namespace zalrator.Revit.ExtensibleParameter.Tests
{
    public class ForgeTypeIdTests
    {
        [Fact]
        public void Wrappers_name_themselves_after_their_property()
        {
            Assert.Equal("Length", ForgeParameterTypeId.Length.ToString());
            // A member of a nested class names itself by its path, so String.Text rather than
            // Text; Values uses the same dotted key.
            Assert.Equal("String.Text", ForgeParameterTypeId.String.Text.ToString());
            Assert.Equal("Length", ForgeDataTypeId.Length.ToString());
            Assert.Equal("Constraints", ForgeGroupTypeId.Constraints.ToString());
            Assert.Equal("WallCrossSection", ForgeGroupTypeId.WallCrossSection.ToString());
            Assert.Equal("Millimeters", ForgeUnitTypeId.Millimeters.ToString());
            Assert.Equal("Mm", ForgeSymbolTypeId.Mm.ToString());
            Assert.Equal("None", ForgeSymbolTypeId.None.ToString());
        }

        [Fact]
        public void Wrappers_convert_to_and_from_ForgeTypeId_and_compare_by_it()
        {
            // Conversions run both ways without a cast: a SpecTypeId id becomes a ForgeDataType
            // and turns back into a ForgeTypeId equal to the one it came from.
            ForgeDataType length = SpecTypeId.Length;
            ForgeTypeId back = length;

            Assert.Equal(SpecTypeId.Length, back);
            Assert.True(length == ForgeDataTypeId.Length);
            Assert.True(SpecTypeId.Length == length);
            Assert.True(length != SpecTypeId.Area);
            Assert.True(ForgeDataTypeId.Length != ForgeDataTypeId.Area);
            // Equals takes a wrapper of the same kind, so the ForgeTypeId is cast to
            // ForgeParameterType first.
            Assert.True(ForgeParameterTypeId.Length.Equals((ForgeParameterType)SpecTypeId.Length));
            Assert.True(ForgeGroupTypeId.Data == GroupTypeId.Data);
            Assert.True(ForgeUnitTypeId.Meters != UnitTypeId.Feet);
            Assert.True(ForgeSymbolTypeId.Ft == SymbolTypeId.Ft);
            // None compares equal to a ForgeTypeId built with no argument.
            Assert.True(ForgeSymbolTypeId.None == new ForgeTypeId());
        }

        [Fact]
        public void Values_list_each_wrapper_by_its_name()
        {
            Assert.Equal(ForgeParameterTypeId.Boolean.YesNo, ExtensionForgeParameterTypeId.Values["Boolean.YesNo"]);
            Assert.Equal(ForgeParameterTypeId.Length, ExtensionForgeParameterTypeId.Values["Length"]);
            Assert.Equal(ForgeDataTypeId.Area, ExtensionForgeDataTypeId.Values["Area"]);
            Assert.Equal(ForgeGroupTypeId.IdentityData, ExtensionForgeGroupTypeId.Values["IdentityData"]);
            Assert.Equal(ForgeUnitTypeId.SquareMeters, ExtensionForgeUnitTypeId.Values["SquareMeters"]);
            Assert.Equal(ForgeSymbolTypeId.None, ExtensionForgeSymbolTypeId.Values["None"]);
            Assert.Equal(ForgeSymbolTypeId.FootSingleQuote, ExtensionForgeSymbolTypeId.Values["FootSingleQuote"]);
        }

        [Fact]
        public void GetReferenceType_maps_a_spec_to_the_type_of_its_values()
        {
            Assert.Equal(typeof(bool), ForgeParameterTypeId.Boolean.YesNo.GetReferenceType());
            Assert.Equal(typeof(int), ForgeParameterTypeId.Int.Integer.GetReferenceType());
            Assert.Equal(typeof(string), ForgeParameterTypeId.String.Text.GetReferenceType());
            // Reference specs map to the Revit class of what they point at, not to ElementId, and
            // the mapping is reachable from a plain SpecTypeId value too.
            Assert.Equal(typeof(Material), ForgeParameterTypeId.Reference.Material.GetReferenceType());
            Assert.Equal(typeof(ImageType), ForgeParameterTypeId.Reference.Image.GetReferenceType());
            Assert.Equal(typeof(ElectricalLoadClassification), SpecTypeId.Reference.LoadClassification.GetReferenceType());
            // A measurable spec such as Length maps to double.
            Assert.Equal(typeof(double), ForgeParameterTypeId.Length.GetReferenceType());
        }
    }
}

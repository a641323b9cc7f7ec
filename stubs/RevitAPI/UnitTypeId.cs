// Stand-in for Autodesk Revit's API (RevitAPI.dll), which no registry serves: the unit identifiers.
// Each id is distinct and in Revit's form; the members are the units of the stand-in's unit table.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Only these twelve units exist here; Revit's UnitTypeId has many more, such as Kilograms.
    /// </summary>
    public static class UnitTypeId
    {
        public static ForgeTypeId Centimeters { get; } = new("autodesk.unit.unit:centimeters-1.0.1");
        public static ForgeTypeId CubicFeet { get; } = new("autodesk.unit.unit:cubicFeet-1.0.1");
        public static ForgeTypeId CubicMeters { get; } = new("autodesk.unit.unit:cubicMeters-1.0.1");
        public static ForgeTypeId Degrees { get; } = new("autodesk.unit.unit:degrees-1.0.1");
        public static ForgeTypeId Feet { get; } = new("autodesk.unit.unit:feet-1.0.1");
        public static ForgeTypeId General { get; } = new("autodesk.unit.unit:general-1.0.1");
        public static ForgeTypeId Inches { get; } = new("autodesk.unit.unit:inches-1.0.1");
        public static ForgeTypeId Meters { get; } = new("autodesk.unit.unit:meters-1.0.1");
        public static ForgeTypeId Millimeters { get; } = new("autodesk.unit.unit:millimeters-1.0.1");
        public static ForgeTypeId Radians { get; } = new("autodesk.unit.unit:radians-1.0.1");
        public static ForgeTypeId SquareFeet { get; } = new("autodesk.unit.unit:squareFeet-1.0.1");
        public static ForgeTypeId SquareMeters { get; } = new("autodesk.unit.unit:squareMeters-1.0.1");
    }
}

/*
 * Exposes eleven length, area, volume and angle units, plus General, as ForgeUnitType values; each
 * is made once, when the class is first used, by an explicit conversion of the UnitTypeId member
 * of the same name, and is then held in a get-only static property.
 */
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Declared in the Autodesk.Revit.DB namespace, so a file that imports that namespace reaches
    /// these members without another using directive.
    /// </summary>
    public static class ForgeUnitTypeId
    {
        public static ForgeUnitType Centimeters { get; } = (ForgeUnitType)UnitTypeId.Centimeters;
        public static ForgeUnitType CubicFeet { get; } = (ForgeUnitType)UnitTypeId.CubicFeet;
        public static ForgeUnitType CubicMeters { get; } = (ForgeUnitType)UnitTypeId.CubicMeters;
        public static ForgeUnitType Degrees { get; } = (ForgeUnitType)UnitTypeId.Degrees;
        public static ForgeUnitType Feet { get; } = (ForgeUnitType)UnitTypeId.Feet;
        public static ForgeUnitType General { get; } = (ForgeUnitType)UnitTypeId.General;
        public static ForgeUnitType Inches { get; } = (ForgeUnitType)UnitTypeId.Inches;
        public static ForgeUnitType Meters { get; } = (ForgeUnitType)UnitTypeId.Meters;
        public static ForgeUnitType Millimeters { get; } = (ForgeUnitType)UnitTypeId.Millimeters;
        public static ForgeUnitType Radians { get; } = (ForgeUnitType)UnitTypeId.Radians;
        public static ForgeUnitType SquareFeet { get; } = (ForgeUnitType)UnitTypeId.SquareFeet;
        public static ForgeUnitType SquareMeters { get; } = (ForgeUnitType)UnitTypeId.SquareMeters;
    }
}

/*
 * Runs the library's jobs once, in order, on one metric project document: it creates a global
 * length parameter and writes and reads it as a number and as text, creates a shared parameter for
 * generic models and sets it on a new element, then formats and parses lengths with meter options,
 * printing each result to the console.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter.Parameters;
using zalrator.Revit.ExtensibleParameter.Services;

using System;

namespace zalrator.Revit.ExtensibleParameter.Example
{
    /// <summary>
    /// The library's start: its jobs run once on a document of the Revit stand-in (stubs/RevitAPI), as an add-in uses them.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var document = new Application().NewProjectDocument(UnitSystem.Metric);
            var meters = new ForgeFormatOptions { Data = ForgeDataTypeId.Length, Unit = ForgeUnitTypeId.Meters, Symbol = ForgeSymbolTypeId.Meter, Accuracy = 0.01 };

            var globalSetting = new GlobalParameterSetting { Name = "Width", Type = ForgeParameterTypeId.Length, Group = ForgeGroupTypeId.Constraints, Value = 1.5 };
            var width = new GlobalParameterService().Create(document, globalSetting);
            var widthInDisplayUnit = new GlobalParameterDoubleFactory(width) { Value = 1200 };
            Console.WriteLine($"Global parameter {widthInDisplayUnit.Name} in {ForgeUnitTypeId.Millimeters.GetLabel()}: {widthInDisplayUnit.Value}");
            var widthAsText = new GlobalParameterStringFactory(width) { ForgeFormatOptions = meters };
            widthAsText.Value = "1,5";
            Console.WriteLine($"Global parameter {widthAsText.Name} as text: {widthAsText.Value}");

            var sharedSetting = new SharedParameterSetting { Name = "Panel Width", Type = ForgeParameterTypeId.Length, Group = ForgeGroupTypeId.Data, Categorys = new[] { BuiltInCategory.OST_GenericModel }, Isntance = true };
            Console.WriteLine($"Shared parameter {sharedSetting.Name} created: {new SharedParameterService().Create(document, sharedSetting)}");
            var panel = DirectShape.CreateElement(document, new ElementId(BuiltInCategory.OST_GenericModel));
            var panelWidth = new ParameterFactory<string>(panel, sharedSetting.Guid) { Value = "600" };
            Console.WriteLine($"Element parameter {panelWidth.Name}: {panelWidth.Value}");

            // The input is about one meter: 3.28084 × 0.3048 ≈ 1.0000.
            Console.WriteLine($"3.28084 ft formatted in meters: {meters.Format(3.28084)}");
            meters.TryParse("2,5 m", out var feet);
            Console.WriteLine($"\"2,5 m\" parsed: {feet:0.####} ft");
        }
    }
}

// Stand-in for Autodesk Revit's API (RevitAPI.dll), which no registry serves: the spec identifiers.
// Each id is distinct and in Revit's form; the members are those that the library names.
namespace Autodesk.Revit.DB
{
    public static class SpecTypeId
    {
        public static ForgeTypeId Acceleration { get; } = new("autodesk.spec.aec:acceleration-2.0.0");
        public static ForgeTypeId AirFlow { get; } = new("autodesk.spec.aec:airFlow-2.0.0");
        public static ForgeTypeId AirFlowDensity { get; } = new("autodesk.spec.aec:airFlowDensity-2.0.0");
        public static ForgeTypeId AirFlowDividedByCoolingLoad { get; } = new("autodesk.spec.aec:airFlowDividedByCoolingLoad-2.0.0");
        public static ForgeTypeId AirFlowDividedByVolume { get; } = new("autodesk.spec.aec:airFlowDividedByVolume-2.0.0");
        public static ForgeTypeId Angle { get; } = new("autodesk.spec.aec:angle-2.0.0");
        public static ForgeTypeId AngularSpeed { get; } = new("autodesk.spec.aec:angularSpeed-2.0.0");
        public static ForgeTypeId ApparentPower { get; } = new("autodesk.spec.aec:apparentPower-2.0.0");
        public static ForgeTypeId Area { get; } = new("autodesk.spec.aec:area-2.0.0");
        public static ForgeTypeId AreaDividedByCoolingLoad { get; } = new("autodesk.spec.aec:areaDividedByCoolingLoad-2.0.0");
        public static ForgeTypeId AreaDividedByHeatingLoad { get; } = new("autodesk.spec.aec:areaDividedByHeatingLoad-2.0.0");
        public static ForgeTypeId AreaForce { get; } = new("autodesk.spec.aec:areaForce-2.0.0");
        public static ForgeTypeId AreaForceScale { get; } = new("autodesk.spec.aec:areaForceScale-2.0.0");
        public static ForgeTypeId AreaSpringCoefficient { get; } = new("autodesk.spec.aec:areaSpringCoefficient-2.0.0");
        public static ForgeTypeId BarDiameter { get; } = new("autodesk.spec.aec:barDiameter-2.0.0");
        public static ForgeTypeId CableTraySize { get; } = new("autodesk.spec.aec:cableTraySize-2.0.0");
        public static ForgeTypeId ColorTemperature { get; } = new("autodesk.spec.aec:colorTemperature-2.0.0");
        public static ForgeTypeId ConduitSize { get; } = new("autodesk.spec.aec:conduitSize-2.0.0");
        public static ForgeTypeId CoolingLoad { get; } = new("autodesk.spec.aec:coolingLoad-2.0.0");
        public static ForgeTypeId CoolingLoadDividedByArea { get; } = new("autodesk.spec.aec:coolingLoadDividedByArea-2.0.0");
        public static ForgeTypeId CoolingLoadDividedByVolume { get; } = new("autodesk.spec.aec:coolingLoadDividedByVolume-2.0.0");
        public static ForgeTypeId CostPerArea { get; } = new("autodesk.spec.aec:costPerArea-2.0.0");
        public static ForgeTypeId CostRateEnergy { get; } = new("autodesk.spec.aec:costRateEnergy-2.0.0");
        public static ForgeTypeId CostRatePower { get; } = new("autodesk.spec.aec:costRatePower-2.0.0");
        public static ForgeTypeId CrackWidth { get; } = new("autodesk.spec.aec:crackWidth-2.0.0");
        public static ForgeTypeId CrossSection { get; } = new("autodesk.spec.aec:crossSection-2.0.0");
        public static ForgeTypeId Currency { get; } = new("autodesk.spec.aec:currency-2.0.0");
        public static ForgeTypeId Current { get; } = new("autodesk.spec.aec:current-2.0.0");
        public static ForgeTypeId Custom { get; } = new("autodesk.spec.aec:custom-2.0.0");
        public static ForgeTypeId DecimalSheetLength { get; } = new("autodesk.spec.aec:decimalSheetLength-2.0.0");
        public static ForgeTypeId DemandFactor { get; } = new("autodesk.spec.aec:demandFactor-2.0.0");
        public static ForgeTypeId Diffusivity { get; } = new("autodesk.spec.aec:diffusivity-2.0.0");
        public static ForgeTypeId Displacement { get; } = new("autodesk.spec.aec:displacement-2.0.0");
        public static ForgeTypeId Distance { get; } = new("autodesk.spec.aec:distance-2.0.0");
        public static ForgeTypeId DuctInsulationThickness { get; } = new("autodesk.spec.aec:ductInsulationThickness-2.0.0");
        public static ForgeTypeId DuctLiningThickness { get; } = new("autodesk.spec.aec:ductLiningThickness-2.0.0");
        public static ForgeTypeId DuctSize { get; } = new("autodesk.spec.aec:ductSize-2.0.0");
        public static ForgeTypeId Efficacy { get; } = new("autodesk.spec.aec:efficacy-2.0.0");
        public static ForgeTypeId ElectricalFrequency { get; } = new("autodesk.spec.aec:electricalFrequency-2.0.0");
        public static ForgeTypeId ElectricalPotential { get; } = new("autodesk.spec.aec:electricalPotential-2.0.0");
        public static ForgeTypeId ElectricalPower { get; } = new("autodesk.spec.aec:electricalPower-2.0.0");
        public static ForgeTypeId ElectricalPowerDensity { get; } = new("autodesk.spec.aec:electricalPowerDensity-2.0.0");
        public static ForgeTypeId ElectricalResistivity { get; } = new("autodesk.spec.aec:electricalResistivity-2.0.0");
        public static ForgeTypeId ElectricalTemperature { get; } = new("autodesk.spec.aec:electricalTemperature-2.0.0");
        public static ForgeTypeId ElectricalTemperatureDifference { get; } = new("autodesk.spec.aec:electricalTemperatureDifference-2.0.0");
        public static ForgeTypeId Energy { get; } = new("autodesk.spec.aec:energy-2.0.0");
        public static ForgeTypeId Factor { get; } = new("autodesk.spec.aec:factor-2.0.0");
        public static ForgeTypeId Flow { get; } = new("autodesk.spec.aec:flow-2.0.0");
        public static ForgeTypeId FlowPerPower { get; } = new("autodesk.spec.aec:flowPerPower-2.0.0");
        public static ForgeTypeId Force { get; } = new("autodesk.spec.aec:force-2.0.0");
        public static ForgeTypeId ForceScale { get; } = new("autodesk.spec.aec:forceScale-2.0.0");
        public static ForgeTypeId HeatCapacityPerArea { get; } = new("autodesk.spec.aec:heatCapacityPerArea-2.0.0");
        public static ForgeTypeId HeatGain { get; } = new("autodesk.spec.aec:heatGain-2.0.0");
        public static ForgeTypeId HeatTransferCoefficient { get; } = new("autodesk.spec.aec:heatTransferCoefficient-2.0.0");
        public static ForgeTypeId HeatingLoad { get; } = new("autodesk.spec.aec:heatingLoad-2.0.0");
        public static ForgeTypeId HeatingLoadDividedByArea { get; } = new("autodesk.spec.aec:heatingLoadDividedByArea-2.0.0");
        public static ForgeTypeId HeatingLoadDividedByVolume { get; } = new("autodesk.spec.aec:heatingLoadDividedByVolume-2.0.0");
        public static ForgeTypeId HvacDensity { get; } = new("autodesk.spec.aec:hvacDensity-2.0.0");
        public static ForgeTypeId HvacEnergy { get; } = new("autodesk.spec.aec:hvacEnergy-2.0.0");
        public static ForgeTypeId HvacFriction { get; } = new("autodesk.spec.aec:hvacFriction-2.0.0");
        public static ForgeTypeId HvacMassPerTime { get; } = new("autodesk.spec.aec:hvacMassPerTime-2.0.0");
        public static ForgeTypeId HvacPower { get; } = new("autodesk.spec.aec:hvacPower-2.0.0");
        public static ForgeTypeId HvacPowerDensity { get; } = new("autodesk.spec.aec:hvacPowerDensity-2.0.0");
        public static ForgeTypeId HvacPressure { get; } = new("autodesk.spec.aec:hvacPressure-2.0.0");
        public static ForgeTypeId HvacRoughness { get; } = new("autodesk.spec.aec:hvacRoughness-2.0.0");
        public static ForgeTypeId HvacSlope { get; } = new("autodesk.spec.aec:hvacSlope-2.0.0");
        public static ForgeTypeId HvacTemperature { get; } = new("autodesk.spec.aec:hvacTemperature-2.0.0");
        public static ForgeTypeId HvacTemperatureDifference { get; } = new("autodesk.spec.aec:hvacTemperatureDifference-2.0.0");
        public static ForgeTypeId HvacVelocity { get; } = new("autodesk.spec.aec:hvacVelocity-2.0.0");
        public static ForgeTypeId HvacViscosity { get; } = new("autodesk.spec.aec:hvacViscosity-2.0.0");
        public static ForgeTypeId Illuminance { get; } = new("autodesk.spec.aec:illuminance-2.0.0");
        public static ForgeTypeId IsothermalMoistureCapacity { get; } = new("autodesk.spec.aec:isothermalMoistureCapacity-2.0.0");
        public static ForgeTypeId Length { get; } = new("autodesk.spec.aec:length-2.0.0");
        public static ForgeTypeId LineSpringCoefficient { get; } = new("autodesk.spec.aec:lineSpringCoefficient-2.0.0");
        public static ForgeTypeId LinearForce { get; } = new("autodesk.spec.aec:linearForce-2.0.0");
        public static ForgeTypeId LinearForceScale { get; } = new("autodesk.spec.aec:linearForceScale-2.0.0");
        public static ForgeTypeId LinearMoment { get; } = new("autodesk.spec.aec:linearMoment-2.0.0");
        public static ForgeTypeId LinearMomentScale { get; } = new("autodesk.spec.aec:linearMomentScale-2.0.0");
        public static ForgeTypeId Luminance { get; } = new("autodesk.spec.aec:luminance-2.0.0");
        public static ForgeTypeId LuminousFlux { get; } = new("autodesk.spec.aec:luminousFlux-2.0.0");
        public static ForgeTypeId LuminousIntensity { get; } = new("autodesk.spec.aec:luminousIntensity-2.0.0");
        public static ForgeTypeId Mass { get; } = new("autodesk.spec.aec:mass-2.0.0");
        public static ForgeTypeId MassDensity { get; } = new("autodesk.spec.aec:massDensity-2.0.0");
        public static ForgeTypeId MassPerUnitArea { get; } = new("autodesk.spec.aec:massPerUnitArea-2.0.0");
        public static ForgeTypeId MassPerUnitLength { get; } = new("autodesk.spec.aec:massPerUnitLength-2.0.0");
        public static ForgeTypeId Moment { get; } = new("autodesk.spec.aec:moment-2.0.0");
        public static ForgeTypeId MomentOfInertia { get; } = new("autodesk.spec.aec:momentOfInertia-2.0.0");
        public static ForgeTypeId MomentScale { get; } = new("autodesk.spec.aec:momentScale-2.0.0");
        public static ForgeTypeId Number { get; } = new("autodesk.spec.aec:number-2.0.0");
        public static ForgeTypeId Period { get; } = new("autodesk.spec.aec:period-2.0.0");
        public static ForgeTypeId Permeability { get; } = new("autodesk.spec.aec:permeability-2.0.0");
        public static ForgeTypeId PipeDimension { get; } = new("autodesk.spec.aec:pipeDimension-2.0.0");
        public static ForgeTypeId PipeInsulationThickness { get; } = new("autodesk.spec.aec:pipeInsulationThickness-2.0.0");
        public static ForgeTypeId PipeMassPerUnitLength { get; } = new("autodesk.spec.aec:pipeMassPerUnitLength-2.0.0");
        public static ForgeTypeId PipeSize { get; } = new("autodesk.spec.aec:pipeSize-2.0.0");
        public static ForgeTypeId PipingDensity { get; } = new("autodesk.spec.aec:pipingDensity-2.0.0");
        public static ForgeTypeId PipingFriction { get; } = new("autodesk.spec.aec:pipingFriction-2.0.0");
        public static ForgeTypeId PipingMass { get; } = new("autodesk.spec.aec:pipingMass-2.0.0");
        public static ForgeTypeId PipingMassPerTime { get; } = new("autodesk.spec.aec:pipingMassPerTime-2.0.0");
        public static ForgeTypeId PipingPressure { get; } = new("autodesk.spec.aec:pipingPressure-2.0.0");
        public static ForgeTypeId PipingRoughness { get; } = new("autodesk.spec.aec:pipingRoughness-2.0.0");
        public static ForgeTypeId PipingSlope { get; } = new("autodesk.spec.aec:pipingSlope-2.0.0");
        public static ForgeTypeId PipingTemperature { get; } = new("autodesk.spec.aec:pipingTemperature-2.0.0");
        public static ForgeTypeId PipingTemperatureDifference { get; } = new("autodesk.spec.aec:pipingTemperatureDifference-2.0.0");
        public static ForgeTypeId PipingVelocity { get; } = new("autodesk.spec.aec:pipingVelocity-2.0.0");
        public static ForgeTypeId PipingViscosity { get; } = new("autodesk.spec.aec:pipingViscosity-2.0.0");
        public static ForgeTypeId PipingVolume { get; } = new("autodesk.spec.aec:pipingVolume-2.0.0");
        public static ForgeTypeId PointSpringCoefficient { get; } = new("autodesk.spec.aec:pointSpringCoefficient-2.0.0");
        public static ForgeTypeId PowerPerFlow { get; } = new("autodesk.spec.aec:powerPerFlow-2.0.0");
        public static ForgeTypeId PowerPerLength { get; } = new("autodesk.spec.aec:powerPerLength-2.0.0");
        public static ForgeTypeId Pulsation { get; } = new("autodesk.spec.aec:pulsation-2.0.0");
        public static ForgeTypeId ReinforcementArea { get; } = new("autodesk.spec.aec:reinforcementArea-2.0.0");
        public static ForgeTypeId ReinforcementAreaPerUnitLength { get; } = new("autodesk.spec.aec:reinforcementAreaPerUnitLength-2.0.0");
        public static ForgeTypeId ReinforcementCover { get; } = new("autodesk.spec.aec:reinforcementCover-2.0.0");
        public static ForgeTypeId ReinforcementLength { get; } = new("autodesk.spec.aec:reinforcementLength-2.0.0");
        public static ForgeTypeId ReinforcementSpacing { get; } = new("autodesk.spec.aec:reinforcementSpacing-2.0.0");
        public static ForgeTypeId ReinforcementVolume { get; } = new("autodesk.spec.aec:reinforcementVolume-2.0.0");
        public static ForgeTypeId Rotation { get; } = new("autodesk.spec.aec:rotation-2.0.0");
        public static ForgeTypeId RotationAngle { get; } = new("autodesk.spec.aec:rotationAngle-2.0.0");
        public static ForgeTypeId RotationalLineSpringCoefficient { get; } = new("autodesk.spec.aec:rotationalLineSpringCoefficient-2.0.0");
        public static ForgeTypeId RotationalPointSpringCoefficient { get; } = new("autodesk.spec.aec:rotationalPointSpringCoefficient-2.0.0");
        public static ForgeTypeId SectionArea { get; } = new("autodesk.spec.aec:sectionArea-2.0.0");
        public static ForgeTypeId SectionDimension { get; } = new("autodesk.spec.aec:sectionDimension-2.0.0");
        public static ForgeTypeId SectionModulus { get; } = new("autodesk.spec.aec:sectionModulus-2.0.0");
        public static ForgeTypeId SectionProperty { get; } = new("autodesk.spec.aec:sectionProperty-2.0.0");
        public static ForgeTypeId SheetLength { get; } = new("autodesk.spec.aec:sheetLength-2.0.0");
        public static ForgeTypeId SiteAngle { get; } = new("autodesk.spec.aec:siteAngle-2.0.0");
        public static ForgeTypeId Slope { get; } = new("autodesk.spec.aec:slope-2.0.0");
        public static ForgeTypeId SpecificHeat { get; } = new("autodesk.spec.aec:specificHeat-2.0.0");
        public static ForgeTypeId SpecificHeatOfVaporization { get; } = new("autodesk.spec.aec:specificHeatOfVaporization-2.0.0");
        public static ForgeTypeId Speed { get; } = new("autodesk.spec.aec:speed-2.0.0");
        public static ForgeTypeId Stationing { get; } = new("autodesk.spec.aec:stationing-2.0.0");
        public static ForgeTypeId StationingInterval { get; } = new("autodesk.spec.aec:stationingInterval-2.0.0");
        public static ForgeTypeId Stress { get; } = new("autodesk.spec.aec:stress-2.0.0");
        public static ForgeTypeId StructuralFrequency { get; } = new("autodesk.spec.aec:structuralFrequency-2.0.0");
        public static ForgeTypeId StructuralVelocity { get; } = new("autodesk.spec.aec:structuralVelocity-2.0.0");
        public static ForgeTypeId SurfaceAreaPerUnitLength { get; } = new("autodesk.spec.aec:surfaceAreaPerUnitLength-2.0.0");
        public static ForgeTypeId ThermalConductivity { get; } = new("autodesk.spec.aec:thermalConductivity-2.0.0");
        public static ForgeTypeId ThermalExpansionCoefficient { get; } = new("autodesk.spec.aec:thermalExpansionCoefficient-2.0.0");
        public static ForgeTypeId ThermalGradientCoefficientForMoistureCapacity { get; } = new("autodesk.spec.aec:thermalGradientCoefficientForMoistureCapacity-2.0.0");
        public static ForgeTypeId ThermalMass { get; } = new("autodesk.spec.aec:thermalMass-2.0.0");
        public static ForgeTypeId ThermalResistance { get; } = new("autodesk.spec.aec:thermalResistance-2.0.0");
        public static ForgeTypeId Time { get; } = new("autodesk.spec.aec:time-2.0.0");
        public static ForgeTypeId UnitWeight { get; } = new("autodesk.spec.aec:unitWeight-2.0.0");
        public static ForgeTypeId Volume { get; } = new("autodesk.spec.aec:volume-2.0.0");
        public static ForgeTypeId WarpingConstant { get; } = new("autodesk.spec.aec:warpingConstant-2.0.0");
        public static ForgeTypeId Wattage { get; } = new("autodesk.spec.aec:wattage-2.0.0");
        public static ForgeTypeId Weight { get; } = new("autodesk.spec.aec:weight-2.0.0");
        public static ForgeTypeId WeightPerUnitLength { get; } = new("autodesk.spec.aec:weightPerUnitLength-2.0.0");
        public static ForgeTypeId WireDiameter { get; } = new("autodesk.spec.aec:wireDiameter-2.0.0");

        /// <summary>
        /// In Revit, the Yes/No, integer and text specs are named in the plain autodesk.spec
        /// namespace, as spec.bool, spec.int64 and spec.string. Revit's real ids therefore would
        /// not match the autodesk.spec.bool, .int and .string kinds that these stub ids carry and
        /// that the stub's storage-type mapping tests for.
        /// </summary>
        public static class Boolean
        {
            public static ForgeTypeId YesNo { get; } = new("autodesk.spec.bool:yesNo-2.0.0");
        }

        public static class Int
        {
            public static ForgeTypeId Integer { get; } = new("autodesk.spec.int:integer-2.0.0");
            public static ForgeTypeId NumberOfPoles { get; } = new("autodesk.spec.int:numberOfPoles-2.0.0");
        }

        public static class Reference
        {
            public static ForgeTypeId Image { get; } = new("autodesk.spec.reference:image-2.0.0");
            public static ForgeTypeId LoadClassification { get; } = new("autodesk.spec.reference:loadClassification-2.0.0");
            public static ForgeTypeId Material { get; } = new("autodesk.spec.reference:material-2.0.0");
        }

        public static class String
        {
            public static ForgeTypeId MultilineText { get; } = new("autodesk.spec.string:multilineText-2.0.0");
            public static ForgeTypeId Text { get; } = new("autodesk.spec.string:text-2.0.0");
            public static ForgeTypeId Url { get; } = new("autodesk.spec.string:url-2.0.0");
        }
    }
}

/*
 * Wraps Revit ForgeTypeId spec ids in a ForgeDataType struct, which converts implicitly in both
 * directions and has mixed == and != operators, so a definition's data type can be compared
 * directly against named specs. ForgeDataTypeId republishes SpecTypeId members as get-only
 * ForgeDataType properties, each fixed when that class first initializes.
 * ExtensionForgeDataTypeId.Values holds a name-to-value dictionary that SharedUtils builds from
 * the ForgeDataTypeId type. ForgeDataType.ToString reads that dictionary to turn a wrapped id back
 * into a name. GetForgeDataType is the entry point from a parameter definition, yielding a value
 * ready for those comparisons.
 */
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// ExtensionForgeDataTypeId
    /// </summary>
    public static class ExtensionForgeDataTypeId
    {
        /// <summary>
        /// GetForgeDataType
        /// </summary>
        /// <param name="definition"></param>
        /// <returns></returns>
        public static ForgeDataType GetForgeDataType(this Definition definition)
        {
            // GetDataType yields a ForgeTypeId, and the implicit operator declared on
            // ForgeDataType wraps it on return, so callers can test the result against
            // ForgeDataTypeId members with == without unwrapping. Because GetDataType is an
            // instance call, a null definition throws NullReferenceException here instead of
            // producing a default value.
            return definition.GetDataType();
        }

        /// <summary>
        /// Values
        /// </summary>
        public static Dictionary<string, ForgeDataType> Values { get; } = SharedUtils.GetPropertiesValues<ForgeDataType>(typeof(ForgeDataTypeId));
    }

    /// <summary>
    /// ForgeDataType
    /// </summary>
    public struct ForgeDataType
    {
        /// <summary>
        /// The wrapped id is the struct's only state, and default(ForgeDataType) wraps null. Equals
        /// defers to ValueType, which compares this field, so two wrappers are equal exactly when
        /// ForgeTypeId's own Equals says their ids are. Every == and != overload reaches that same
        /// test after converting any ForgeTypeId operand into a ForgeDataType, and each call boxes
        /// the struct on the way.
        /// </summary>
        private readonly ForgeTypeId value;
        /// <summary>
        /// The constructor is private, so apart from default the implicit ForgeTypeId conversion is
        /// the only way to build a value. It accepts any id, including null, without checking it
        /// against the known specs, so a wrapper may hold an id that ToString cannot name.
        /// </summary>
        private ForgeDataType(ForgeTypeId value) { this.value = value; }
        /// <summary>
        /// == ForgeTypeId
        /// </summary>
        public static implicit operator ForgeDataType(ForgeTypeId value) => new(value);
        /// <summary>
        /// ==
        /// </summary>
        public static implicit operator ForgeTypeId(ForgeDataType type) => type.value;
        /// <summary>
        /// ==
        /// </summary>
        public static bool operator ==(ForgeTypeId lhs, ForgeDataType rhs) => rhs.Equals((ForgeDataType)lhs);
        /// <summary>
        /// !=
        /// </summary>
        public static bool operator !=(ForgeTypeId lhs, ForgeDataType rhs) => !rhs.Equals((ForgeDataType)lhs);
        /// <summary>
        /// ==
        /// </summary>
        public static bool operator ==(ForgeDataType lhs, ForgeTypeId rhs) => lhs.Equals((ForgeDataType)rhs);
        /// <summary>
        /// !=
        /// </summary>
        public static bool operator !=(ForgeDataType lhs, ForgeTypeId rhs) => !lhs.Equals((ForgeDataType)rhs);
        /// <summary>
        /// ==
        /// </summary>
        public static bool operator ==(ForgeDataType lhs, ForgeDataType rhs) => lhs.Equals(rhs);
        /// <summary>
        /// !=
        /// </summary>
        public static bool operator !=(ForgeDataType lhs, ForgeDataType rhs) => !lhs.Equals(rhs);
        /// <inheritdoc/>
        public override bool Equals(object obj) => base.Equals(obj);
        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();
        /// <inheritdoc/>
        public override string ToString()
        {
            // Values is a static get-only property, so one dictionary is built once and shared by
            // every call. Each ToString scans it linearly rather than keeping a reverse map from
            // id to name.
            Dictionary<string, ForgeDataType> allTypeIds = ExtensionForgeDataTypeId.Values;

            // The ForgeTypeId field is converted back to ForgeDataType for this test.
            // ContainsValue compares through the default equality comparer, which for this struct,
            // lacking IEquatable, ends in the ValueType-based Equals above. A match therefore
            // means some entry holds an id equal to this one, not necessarily the same object.
            if (allTypeIds.ContainsValue(value))
            {
                // Lambdas inside a struct cannot capture this, so the instance is copied into a
                // local that the predicate below can close over.
                var current = this;
                // Walks the keys in the dictionary's enumeration order and returns the last key
                // whose value equals this one. When several keys map to equal ids, the last of
                // them wins, so the name returned for an id that appears under two property names
                // depends on that order. The ContainsValue check above ensures at least one key
                // matches, so the default null of LastOrDefault is not the expected outcome here.
                return allTypeIds.Keys.LastOrDefault(k => allTypeIds[k].Equals(current));
            }

            // An id with no entry, including the null-wrapping default unless some entry also
            // wraps null, falls to the inherited ToString. That returns the struct's full type
            // name, Autodesk.Revit.DB.ForgeDataType, not any text of the id itself.
            return base.ToString();
        }
    }

    /// <summary>
    /// ForgeDataTypeId
    /// </summary>
    public static class ForgeDataTypeId
    {
        /// <summary>
        /// WireDiameter
        /// </summary>
        public static ForgeDataType WireDiameter { get; } = SpecTypeId.WireDiameter;
        /// <summary>
        /// WeightPerUnitLength
        /// </summary>
        public static ForgeDataType WeightPerUnitLength { get; } = SpecTypeId.WeightPerUnitLength;
        /// <summary>
        /// Weight
        /// </summary>
        public static ForgeDataType Weight { get; } = SpecTypeId.Weight;
        /// <summary>
        /// Wattage
        /// </summary>
        public static ForgeDataType Wattage { get; } = SpecTypeId.Wattage;
        /// <summary>
        /// WarpingConstant
        /// </summary>
        public static ForgeDataType WarpingConstant { get; } = SpecTypeId.WarpingConstant;
        /// <summary>
        /// Volume
        /// </summary>
        public static ForgeDataType Volume { get; } = SpecTypeId.Volume;
        /// <summary>
        /// UnitWeight
        /// </summary>
        public static ForgeDataType UnitWeight { get; } = SpecTypeId.UnitWeight;
        /// <summary>
        /// Time
        /// </summary>
        public static ForgeDataType Time { get; } = SpecTypeId.Time;
        /// <summary>
        /// ThermalResistance
        /// </summary>
        public static ForgeDataType ThermalResistance { get; } = SpecTypeId.ThermalResistance;
        /// <summary>
        /// ThermalMass
        /// </summary>
        public static ForgeDataType ThermalMass { get; } = SpecTypeId.ThermalMass;
        /// <summary>
        /// ThermalGradientCoefficientForMoistureCapacity
        /// </summary>
        public static ForgeDataType ThermalGradientCoefficientForMoistureCapacity { get; } = SpecTypeId.ThermalGradientCoefficientForMoistureCapacity;
        /// <summary>
        /// ThermalExpansionCoefficient
        /// </summary>
        public static ForgeDataType ThermalExpansionCoefficient { get; } = SpecTypeId.ThermalExpansionCoefficient;
        /// <summary>
        /// ThermalConductivity
        /// </summary>
        public static ForgeDataType ThermalConductivity { get; } = SpecTypeId.ThermalConductivity;
        /// <summary>
        /// SurfaceAreaPerUnitLength
        /// </summary>
        public static ForgeDataType SurfaceAreaPerUnitLength { get; } = SpecTypeId.SurfaceAreaPerUnitLength;
        /// <summary>
        /// StructuralVelocity
        /// </summary>
        public static ForgeDataType StructuralVelocity { get; } = SpecTypeId.StructuralVelocity;
        /// <summary>
        /// StructuralFrequency
        /// </summary>
        public static ForgeDataType StructuralFrequency { get; } = SpecTypeId.StructuralFrequency;
        /// <summary>
        /// Stress
        /// </summary>
        public static ForgeDataType Stress { get; } = SpecTypeId.Stress;
        /// <summary>
        /// StationingInterval
        /// </summary>
        public static ForgeDataType StationingInterval { get; } = SpecTypeId.StationingInterval;
        /// <summary>
        /// Stationing
        /// </summary>
        public static ForgeDataType Stationing { get; } = SpecTypeId.Stationing;
        /// <summary>
        /// Speed
        /// </summary>
        public static ForgeDataType Speed { get; } = SpecTypeId.Speed;
        /// <summary>
        /// SpecificHeatOfVaporization
        /// </summary>
        public static ForgeDataType SpecificHeatOfVaporization { get; } = SpecTypeId.SpecificHeatOfVaporization;
        /// <summary>
        /// SpecificHeat
        /// </summary>
        public static ForgeDataType SpecificHeat { get; } = SpecTypeId.SpecificHeat;
        /// <summary>
        /// Slope
        /// </summary>
        public static ForgeDataType Slope { get; } = SpecTypeId.Slope;
        /// <summary>
        /// SiteAngle
        /// </summary>
        public static ForgeDataType SiteAngle { get; } = SpecTypeId.SiteAngle;
        /// <summary>
        /// SheetLength
        /// </summary>
        public static ForgeDataType SheetLength { get; } = SpecTypeId.SheetLength;
        /// <summary>
        /// SectionProperty
        /// </summary>
        public static ForgeDataType SectionProperty { get; } = SpecTypeId.SectionProperty;
        /// <summary>
        /// SectionModulus
        /// </summary>
        public static ForgeDataType SectionModulus { get; } = SpecTypeId.SectionModulus;
        /// <summary>
        /// SectionDimension
        /// </summary>
        public static ForgeDataType SectionDimension { get; } = SpecTypeId.SectionDimension;
        /// <summary>
        /// SectionArea
        /// </summary>
        public static ForgeDataType SectionArea { get; } = SpecTypeId.SectionArea;
        /// <summary>
        /// RotationalPointSpringCoefficient
        /// </summary>
        public static ForgeDataType RotationalPointSpringCoefficient { get; } = SpecTypeId.RotationalPointSpringCoefficient;
        /// <summary>
        /// RotationalLineSpringCoefficient
        /// </summary>
        public static ForgeDataType RotationalLineSpringCoefficient { get; } = SpecTypeId.RotationalLineSpringCoefficient;
        /// <summary>
        /// RotationAngle
        /// </summary>
        public static ForgeDataType RotationAngle { get; } = SpecTypeId.RotationAngle;
        /// <summary>
        /// Rotation
        /// </summary>
        public static ForgeDataType Rotation { get; } = SpecTypeId.Rotation;
        /// <summary>
        /// ReinforcementVolume
        /// </summary>
        public static ForgeDataType ReinforcementVolume { get; } = SpecTypeId.ReinforcementVolume;
        /// <summary>
        /// ReinforcementSpacing
        /// </summary>
        public static ForgeDataType ReinforcementSpacing { get; } = SpecTypeId.ReinforcementSpacing;
        /// <summary>
        /// ReinforcementLength
        /// </summary>
        public static ForgeDataType ReinforcementLength { get; } = SpecTypeId.ReinforcementLength;
        /// <summary>
        /// ReinforcementCover
        /// </summary>
        public static ForgeDataType ReinforcementCover { get; } = SpecTypeId.ReinforcementCover;
        /// <summary>
        /// ReinforcementAreaPerUnitLength
        /// </summary>
        public static ForgeDataType ReinforcementAreaPerUnitLength { get; } = SpecTypeId.ReinforcementAreaPerUnitLength;
        /// <summary>
        /// ReinforcementArea
        /// </summary>
        public static ForgeDataType ReinforcementArea { get; } = SpecTypeId.ReinforcementArea;
        /// <summary>
        /// Pulsation
        /// </summary>
        public static ForgeDataType Pulsation { get; } = SpecTypeId.Pulsation;
        /// <summary>
        /// PowerPerLength
        /// </summary>
        public static ForgeDataType PowerPerLength { get; } = SpecTypeId.PowerPerLength;
        /// <summary>
        /// PowerPerFlow
        /// </summary>
        public static ForgeDataType PowerPerFlow { get; } = SpecTypeId.PowerPerFlow;
        /// <summary>
        /// PointSpringCoefficient
        /// </summary>
        public static ForgeDataType PointSpringCoefficient { get; } = SpecTypeId.PointSpringCoefficient;
        /// <summary>
        /// PipingVolume
        /// </summary>
        public static ForgeDataType PipingVolume { get; } = SpecTypeId.PipingVolume;
        /// <summary>
        /// PipingViscosity
        /// </summary>
        public static ForgeDataType PipingViscosity { get; } = SpecTypeId.PipingViscosity;
        /// <summary>
        /// PipingVelocity
        /// </summary>
        public static ForgeDataType PipingVelocity { get; } = SpecTypeId.PipingVelocity;
        /// <summary>
        /// PipingTemperatureDifference
        /// </summary>
        public static ForgeDataType PipingTemperatureDifference { get; } = SpecTypeId.PipingTemperatureDifference;
        /// <summary>
        /// PipingTemperature
        /// </summary>
        public static ForgeDataType PipingTemperature { get; } = SpecTypeId.PipingTemperature;
        /// <summary>
        /// PipingSlope
        /// </summary>
        public static ForgeDataType PipingSlope { get; } = SpecTypeId.PipingSlope;
        /// <summary>
        /// PipingRoughness
        /// </summary>
        public static ForgeDataType PipingRoughness { get; } = SpecTypeId.PipingRoughness;
        /// <summary>
        /// PipingPressure
        /// </summary>
        public static ForgeDataType PipingPressure { get; } = SpecTypeId.PipingPressure;
        /// <summary>
        /// PipingMassPerTime
        /// </summary>
        public static ForgeDataType PipingMassPerTime { get; } = SpecTypeId.PipingMassPerTime;
        /// <summary>
        /// PipingMass
        /// </summary>
        public static ForgeDataType PipingMass { get; } = SpecTypeId.PipingMass;
        /// <summary>
        /// PipingFriction
        /// </summary>
        public static ForgeDataType PipingFriction { get; } = SpecTypeId.PipingFriction;
        /// <summary>
        /// PipingDensity
        /// </summary>
        public static ForgeDataType PipingDensity { get; } = SpecTypeId.PipingDensity;
        /// <summary>
        /// PipeSize
        /// </summary>
        public static ForgeDataType PipeSize { get; } = SpecTypeId.PipeSize;
        /// <summary>
        /// PipeMassPerUnitLength
        /// </summary>
        public static ForgeDataType PipeMassPerUnitLength { get; } = SpecTypeId.PipeMassPerUnitLength;
        /// <summary>
        /// PipeInsulationThickness
        /// </summary>
        public static ForgeDataType PipeInsulationThickness { get; } = SpecTypeId.PipeInsulationThickness;
        /// <summary>
        /// PipeDimension
        /// </summary>
        public static ForgeDataType PipeDimension { get; } = SpecTypeId.PipeDimension;
        /// <summary>
        /// Permeability
        /// </summary>
        public static ForgeDataType Permeability { get; } = SpecTypeId.Permeability;
        /// <summary>
        /// Period
        /// </summary>
        public static ForgeDataType Period { get; } = SpecTypeId.Period;
        /// <summary>
        /// Number
        /// </summary>
        public static ForgeDataType Number { get; } = SpecTypeId.Number;
        /// <summary>
        /// MomentScale
        /// </summary>
        public static ForgeDataType MomentScale { get; } = SpecTypeId.MomentScale;
        /// <summary>
        /// MomentOfInertia
        /// </summary>
        public static ForgeDataType MomentOfInertia { get; } = SpecTypeId.MomentOfInertia;
        /// <summary>
        /// Moment
        /// </summary>
        public static ForgeDataType Moment { get; } = SpecTypeId.Moment;
        /// <summary>
        /// MassPerUnitLength
        /// </summary>
        public static ForgeDataType MassPerUnitLength { get; } = SpecTypeId.MassPerUnitLength;
        /// <summary>
        /// MassPerUnitArea
        /// </summary>
        public static ForgeDataType MassPerUnitArea { get; } = SpecTypeId.MassPerUnitArea;
        /// <summary>
        /// MassDensity
        /// </summary>
        public static ForgeDataType MassDensity { get; } = SpecTypeId.MassDensity;
        /// <summary>
        /// Mass
        /// </summary>
        public static ForgeDataType Mass { get; } = SpecTypeId.Mass;
        /// <summary>
        /// LuminousIntensity
        /// </summary>
        public static ForgeDataType LuminousIntensity { get; } = SpecTypeId.LuminousIntensity;
        /// <summary>
        /// LuminousFlux
        /// </summary>
        public static ForgeDataType LuminousFlux { get; } = SpecTypeId.LuminousFlux;
        /// <summary>
        /// Luminance
        /// </summary>
        public static ForgeDataType Luminance { get; } = SpecTypeId.Luminance;
        /// <summary>
        /// LinearMomentScale
        /// </summary>
        public static ForgeDataType LinearMomentScale { get; } = SpecTypeId.LinearMomentScale;
        /// <summary>
        /// LinearMoment
        /// </summary>
        public static ForgeDataType LinearMoment { get; } = SpecTypeId.LinearMoment;
        /// <summary>
        /// LinearForceScale
        /// </summary>
        public static ForgeDataType LinearForceScale { get; } = SpecTypeId.LinearForceScale;
        /// <summary>
        /// LinearForce
        /// </summary>
        public static ForgeDataType LinearForce { get; } = SpecTypeId.LinearForce;
        /// <summary>
        /// LineSpringCoefficient
        /// </summary>
        public static ForgeDataType LineSpringCoefficient { get; } = SpecTypeId.LineSpringCoefficient;
        /// <summary>
        /// Length
        /// </summary>
        public static ForgeDataType Length { get; } = SpecTypeId.Length;
        /// <summary>
        /// IsothermalMoistureCapacity
        /// </summary>
        public static ForgeDataType IsothermalMoistureCapacity { get; } = SpecTypeId.IsothermalMoistureCapacity;
        /// <summary>
        /// Illuminance
        /// </summary>
        public static ForgeDataType Illuminance { get; } = SpecTypeId.Illuminance;
        /// <summary>
        /// HvacViscosity
        /// </summary>
        public static ForgeDataType HvacViscosity { get; } = SpecTypeId.HvacViscosity;
        /// <summary>
        /// HvacVelocity
        /// </summary>
        public static ForgeDataType HvacVelocity { get; } = SpecTypeId.HvacVelocity;
        /// <summary>
        /// HvacTemperatureDifference
        /// </summary>
        public static ForgeDataType HvacTemperatureDifference { get; } = SpecTypeId.HvacTemperatureDifference;
        /// <summary>
        /// HvacTemperature
        /// </summary>
        public static ForgeDataType HvacTemperature { get; } = SpecTypeId.HvacTemperature;
        /// <summary>
        /// HvacSlope
        /// </summary>
        public static ForgeDataType HvacSlope { get; } = SpecTypeId.HvacSlope;
        /// <summary>
        /// HvacRoughness
        /// </summary>
        public static ForgeDataType HvacRoughness { get; } = SpecTypeId.HvacRoughness;
        /// <summary>
        /// HvacPressure
        /// </summary>
        public static ForgeDataType HvacPressure { get; } = SpecTypeId.HvacPressure;
        /// <summary>
        /// HvacPowerDensity
        /// </summary>
        public static ForgeDataType HvacPowerDensity { get; } = SpecTypeId.HvacPowerDensity;
        /// <summary>
        /// HvacPower
        /// </summary>
        public static ForgeDataType HvacPower { get; } = SpecTypeId.HvacPower;
        /// <summary>
        /// HvacMassPerTime
        /// </summary>
        public static ForgeDataType HvacMassPerTime { get; } = SpecTypeId.HvacMassPerTime;
        /// <summary>
        /// HvacFriction
        /// </summary>
        public static ForgeDataType HvacFriction { get; } = SpecTypeId.HvacFriction;
        /// <summary>
        /// HvacEnergy
        /// </summary>
        public static ForgeDataType HvacEnergy { get; } = SpecTypeId.HvacEnergy;
        /// <summary>
        /// HvacDensity
        /// </summary>
        public static ForgeDataType HvacDensity { get; } = SpecTypeId.HvacDensity;
        /// <summary>
        /// HeatingLoadDividedByVolume
        /// </summary>
        public static ForgeDataType HeatingLoadDividedByVolume { get; } = SpecTypeId.HeatingLoadDividedByVolume;
        /// <summary>
        /// HeatingLoadDividedByArea
        /// </summary>
        public static ForgeDataType HeatingLoadDividedByArea { get; } = SpecTypeId.HeatingLoadDividedByArea;
        /// <summary>
        /// HeatingLoad
        /// </summary>
        public static ForgeDataType HeatingLoad { get; } = SpecTypeId.HeatingLoad;
        /// <summary>
        /// HeatTransferCoefficient
        /// </summary>
        public static ForgeDataType HeatTransferCoefficient { get; } = SpecTypeId.HeatTransferCoefficient;
        /// <summary>
        /// HeatGain
        /// </summary>
        public static ForgeDataType HeatGain { get; } = SpecTypeId.HeatGain;
        /// <summary>
        /// ForceScale
        /// </summary>
        public static ForgeDataType ForceScale { get; } = SpecTypeId.ForceScale;
        /// <summary>
        /// Force
        /// </summary>
        public static ForgeDataType Force { get; } = SpecTypeId.Force;
        /// <summary>
        /// FlowPerPower
        /// </summary>
        public static ForgeDataType FlowPerPower { get; } = SpecTypeId.FlowPerPower;
        /// <summary>
        /// Flow
        /// </summary>
        public static ForgeDataType Flow { get; } = SpecTypeId.Flow;
        /// <summary>
        /// Factor
        /// </summary>
        public static ForgeDataType Factor { get; } = SpecTypeId.Factor;
        /// <summary>
        /// Energy
        /// </summary>
        public static ForgeDataType Energy { get; } = SpecTypeId.Energy;
        /// <summary>
        /// ElectricalTemperatureDifference
        /// </summary>
        public static ForgeDataType ElectricalTemperatureDifference { get; } = SpecTypeId.ElectricalTemperatureDifference;
        /// <summary>
        /// ElectricalTemperature
        /// </summary>
        public static ForgeDataType ElectricalTemperature { get; } = SpecTypeId.ElectricalTemperature;
        /// <summary>
        /// ElectricalResistivity
        /// </summary>
        public static ForgeDataType ElectricalResistivity { get; } = SpecTypeId.ElectricalResistivity;
        /// <summary>
        /// ElectricalPowerDensity
        /// </summary>
        public static ForgeDataType ElectricalPowerDensity { get; } = SpecTypeId.ElectricalPowerDensity;
        /// <summary>
        /// ElectricalPower
        /// </summary>
        public static ForgeDataType ElectricalPower { get; } = SpecTypeId.ElectricalPower;
        /// <summary>
        /// ElectricalPotential
        /// </summary>
        public static ForgeDataType ElectricalPotential { get; } = SpecTypeId.ElectricalPotential;
        /// <summary>
        /// ElectricalFrequency
        /// </summary>
        public static ForgeDataType ElectricalFrequency { get; } = SpecTypeId.ElectricalFrequency;
        /// <summary>
        /// Efficacy
        /// </summary>
        public static ForgeDataType Efficacy { get; } = SpecTypeId.Efficacy;
        /// <summary>
        /// DuctSize
        /// </summary>
        public static ForgeDataType DuctSize { get; } = SpecTypeId.DuctSize;
        /// <summary>
        /// DuctLiningThickness
        /// </summary>
        public static ForgeDataType DuctLiningThickness { get; } = SpecTypeId.DuctLiningThickness;
        /// <summary>
        /// DuctInsulationThickness
        /// </summary>
        public static ForgeDataType DuctInsulationThickness { get; } = SpecTypeId.DuctInsulationThickness;
        /// <summary>
        /// Distance
        /// </summary>
        public static ForgeDataType Distance { get; } = SpecTypeId.Distance;
        /// <summary>
        /// Displacement
        /// </summary>
        public static ForgeDataType Displacement { get; } = SpecTypeId.Displacement;
        /// <summary>
        /// Diffusivity
        /// </summary>
        public static ForgeDataType Diffusivity { get; } = SpecTypeId.Diffusivity;
        /// <summary>
        /// DemandFactor
        /// </summary>
        public static ForgeDataType DemandFactor { get; } = SpecTypeId.DemandFactor;
        /// <summary>
        /// DecimalSheetLength
        /// </summary>
        public static ForgeDataType DecimalSheetLength { get; } = SpecTypeId.DecimalSheetLength;
        /// <summary>
        /// Current
        /// </summary>
        public static ForgeDataType Current { get; } = SpecTypeId.Current;
        /// <summary>
        /// Currency
        /// </summary>
        public static ForgeDataType Currency { get; } = SpecTypeId.Currency;
        /// <summary>
        /// CrossSection
        /// </summary>
        public static ForgeDataType CrossSection { get; } = SpecTypeId.CrossSection;
        /// <summary>
        /// CrackWidth
        /// </summary>
        public static ForgeDataType CrackWidth { get; } = SpecTypeId.CrackWidth;
        /// <summary>
        /// CostRatePower
        /// </summary>
        public static ForgeDataType CostRatePower { get; } = SpecTypeId.CostRatePower;
        /// <summary>
        /// CostRateEnergy
        /// </summary>
        public static ForgeDataType CostRateEnergy { get; } = SpecTypeId.CostRateEnergy;
        /// <summary>
        /// CostPerArea
        /// </summary>
        public static ForgeDataType CostPerArea { get; } = SpecTypeId.CostPerArea;
        /// <summary>
        /// CoolingLoadDividedByVolume
        /// </summary>
        public static ForgeDataType CoolingLoadDividedByVolume { get; } = SpecTypeId.CoolingLoadDividedByVolume;
        /// <summary>
        /// CoolingLoadDividedByArea
        /// </summary>
        public static ForgeDataType CoolingLoadDividedByArea { get; } = SpecTypeId.CoolingLoadDividedByArea;
        /// <summary>
        /// CoolingLoad
        /// </summary>
        public static ForgeDataType CoolingLoad { get; } = SpecTypeId.CoolingLoad;
        /// <summary>
        /// ConduitSize
        /// </summary>
        public static ForgeDataType ConduitSize { get; } = SpecTypeId.ConduitSize;
        /// <summary>
        /// ColorTemperature
        /// </summary>
        public static ForgeDataType ColorTemperature { get; } = SpecTypeId.ColorTemperature;
        /// <summary>
        /// CableTraySize
        /// </summary>
        public static ForgeDataType CableTraySize { get; } = SpecTypeId.CableTraySize;
        /// <summary>
        /// BarDiameter
        /// </summary>
        public static ForgeDataType BarDiameter { get; } = SpecTypeId.BarDiameter;
        /// <summary>
        /// AreaSpringCoefficient
        /// </summary>
        public static ForgeDataType AreaSpringCoefficient { get; } = SpecTypeId.AreaSpringCoefficient;
        /// <summary>
        /// AreaForceScale
        /// </summary>
        public static ForgeDataType AreaForceScale { get; } = SpecTypeId.AreaForceScale;
        /// <summary>
        /// AreaForce
        /// </summary>
        public static ForgeDataType AreaForce { get; } = SpecTypeId.AreaForce;
        /// <summary>
        /// AreaDividedByHeatingLoad
        /// </summary>
        public static ForgeDataType AreaDividedByHeatingLoad { get; } = SpecTypeId.AreaDividedByHeatingLoad;
        /// <summary>
        /// AreaDividedByCoolingLoad
        /// </summary>
        public static ForgeDataType AreaDividedByCoolingLoad { get; } = SpecTypeId.AreaDividedByCoolingLoad;
        /// <summary>
        /// Area
        /// </summary>
        public static ForgeDataType Area { get; } = SpecTypeId.Area;
        /// <summary>
        /// ApparentPower
        /// </summary>
        public static ForgeDataType ApparentPower { get; } = SpecTypeId.ApparentPower;
        /// <summary>
        /// AngularSpeed
        /// </summary>
        public static ForgeDataType AngularSpeed { get; } = SpecTypeId.AngularSpeed;
        /// <summary>
        /// Angle
        /// </summary>
        public static ForgeDataType Angle { get; } = SpecTypeId.Angle;
        /// <summary>
        /// AirFlowDividedByVolume
        /// </summary>
        public static ForgeDataType AirFlowDividedByVolume { get; } = SpecTypeId.AirFlowDividedByVolume;
        /// <summary>
        /// AirFlowDividedByCoolingLoad
        /// </summary>
        public static ForgeDataType AirFlowDividedByCoolingLoad { get; } = SpecTypeId.AirFlowDividedByCoolingLoad;
        /// <summary>
        /// AirFlowDensity
        /// </summary>
        public static ForgeDataType AirFlowDensity { get; } = SpecTypeId.AirFlowDensity;
        /// <summary>
        /// AirFlow
        /// </summary>
        public static ForgeDataType AirFlow { get; } = SpecTypeId.AirFlow;
        /// <summary>
        /// Acceleration
        /// </summary>
        public static ForgeDataType Acceleration { get; } = SpecTypeId.Acceleration;
    }
}

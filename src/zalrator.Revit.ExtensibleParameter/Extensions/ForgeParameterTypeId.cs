/*
 * Exposes Revit spec type ids as static wrapped values, and lets a wrapped symbol id be turned
 * back into the name of the property that holds it. ForgeParameterTypeId mirrors SpecTypeId,
 * including its nested Boolean, Int, Reference and String groups, and converts each value to
 * ForgeParameterType when the class is first used. SharedUtils uses reflection to gather a type's
 * public static properties, and those of its public nested classes, into one dictionary keyed by
 * name. ExtensionForgeSymbolTypeId builds that dictionary once for ForgeSymbolTypeId.
 * ForgeSymbolType, a struct wrapping a ForgeTypeId, searches that dictionary in ToString to report
 * the name behind an equal id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Methods for ForgeParameterTypeId
    /// </summary>
    public static class ForgeParameterTypeId
    {
        /// <summary>
        /// Each entry is a get-only static auto-property, so its initializer runs once, in textual
        /// order with the others, when ForgeParameterTypeId is first touched. The cast converts the
        /// SpecTypeId value of the same name to ForgeParameterType. If any one of these conversions
        /// throws, the whole class fails to initialize with a TypeInitializationException, and
        /// later accesses fail the same way.
        /// </summary>
        public static ForgeParameterType WireDiameter { get; } = (ForgeParameterType)SpecTypeId.WireDiameter;
        public static ForgeParameterType WeightPerUnitLength { get; } = (ForgeParameterType)SpecTypeId.WeightPerUnitLength;
        public static ForgeParameterType Weight { get; } = (ForgeParameterType)SpecTypeId.Weight;
        public static ForgeParameterType Wattage { get; } = (ForgeParameterType)SpecTypeId.Wattage;
        public static ForgeParameterType WarpingConstant { get; } = (ForgeParameterType)SpecTypeId.WarpingConstant;
        public static ForgeParameterType Volume { get; } = (ForgeParameterType)SpecTypeId.Volume;
        public static ForgeParameterType UnitWeight { get; } = (ForgeParameterType)SpecTypeId.UnitWeight;
        public static ForgeParameterType Time { get; } = (ForgeParameterType)SpecTypeId.Time;
        public static ForgeParameterType ThermalResistance { get; } = (ForgeParameterType)SpecTypeId.ThermalResistance;
        public static ForgeParameterType ThermalMass { get; } = (ForgeParameterType)SpecTypeId.ThermalMass;
        public static ForgeParameterType ThermalGradientCoefficientForMoistureCapacity { get; } = (ForgeParameterType)SpecTypeId.ThermalGradientCoefficientForMoistureCapacity;
        public static ForgeParameterType ThermalExpansionCoefficient { get; } = (ForgeParameterType)SpecTypeId.ThermalExpansionCoefficient;
        public static ForgeParameterType ThermalConductivity { get; } = (ForgeParameterType)SpecTypeId.ThermalConductivity;
        public static ForgeParameterType SurfaceAreaPerUnitLength { get; } = (ForgeParameterType)SpecTypeId.SurfaceAreaPerUnitLength;
        public static ForgeParameterType StructuralVelocity { get; } = (ForgeParameterType)SpecTypeId.StructuralVelocity;
        public static ForgeParameterType StructuralFrequency { get; } = (ForgeParameterType)SpecTypeId.StructuralFrequency;
        public static ForgeParameterType Stress { get; } = (ForgeParameterType)SpecTypeId.Stress;
        public static ForgeParameterType StationingInterval { get; } = (ForgeParameterType)SpecTypeId.StationingInterval;
        public static ForgeParameterType Stationing { get; } = (ForgeParameterType)SpecTypeId.Stationing;
        public static ForgeParameterType Speed { get; } = (ForgeParameterType)SpecTypeId.Speed;
        public static ForgeParameterType SpecificHeatOfVaporization { get; } = (ForgeParameterType)SpecTypeId.SpecificHeatOfVaporization;
        public static ForgeParameterType SpecificHeat { get; } = (ForgeParameterType)SpecTypeId.SpecificHeat;
        public static ForgeParameterType Slope { get; } = (ForgeParameterType)SpecTypeId.Slope;
        public static ForgeParameterType SiteAngle { get; } = (ForgeParameterType)SpecTypeId.SiteAngle;
        public static ForgeParameterType SheetLength { get; } = (ForgeParameterType)SpecTypeId.SheetLength;
        public static ForgeParameterType SectionProperty { get; } = (ForgeParameterType)SpecTypeId.SectionProperty;
        public static ForgeParameterType SectionModulus { get; } = (ForgeParameterType)SpecTypeId.SectionModulus;
        public static ForgeParameterType SectionDimension { get; } = (ForgeParameterType)SpecTypeId.SectionDimension;
        public static ForgeParameterType SectionArea { get; } = (ForgeParameterType)SpecTypeId.SectionArea;
        public static ForgeParameterType RotationalPointSpringCoefficient { get; } = (ForgeParameterType)SpecTypeId.RotationalPointSpringCoefficient;
        public static ForgeParameterType RotationalLineSpringCoefficient { get; } = (ForgeParameterType)SpecTypeId.RotationalLineSpringCoefficient;
        public static ForgeParameterType RotationAngle { get; } = (ForgeParameterType)SpecTypeId.RotationAngle;
        public static ForgeParameterType Rotation { get; } = (ForgeParameterType)SpecTypeId.Rotation;
        public static ForgeParameterType ReinforcementVolume { get; } = (ForgeParameterType)SpecTypeId.ReinforcementVolume;
        public static ForgeParameterType ReinforcementSpacing { get; } = (ForgeParameterType)SpecTypeId.ReinforcementSpacing;
        public static ForgeParameterType ReinforcementLength { get; } = (ForgeParameterType)SpecTypeId.ReinforcementLength;
        public static ForgeParameterType ReinforcementCover { get; } = (ForgeParameterType)SpecTypeId.ReinforcementCover;
        public static ForgeParameterType ReinforcementAreaPerUnitLength { get; } = (ForgeParameterType)SpecTypeId.ReinforcementAreaPerUnitLength;
        public static ForgeParameterType ReinforcementArea { get; } = (ForgeParameterType)SpecTypeId.ReinforcementArea;
        public static ForgeParameterType Pulsation { get; } = (ForgeParameterType)SpecTypeId.Pulsation;
        public static ForgeParameterType PowerPerLength { get; } = (ForgeParameterType)SpecTypeId.PowerPerLength;
        public static ForgeParameterType PowerPerFlow { get; } = (ForgeParameterType)SpecTypeId.PowerPerFlow;
        public static ForgeParameterType PointSpringCoefficient { get; } = (ForgeParameterType)SpecTypeId.PointSpringCoefficient;
        public static ForgeParameterType PipingVolume { get; } = (ForgeParameterType)SpecTypeId.PipingVolume;
        public static ForgeParameterType PipingViscosity { get; } = (ForgeParameterType)SpecTypeId.PipingViscosity;
        public static ForgeParameterType PipingVelocity { get; } = (ForgeParameterType)SpecTypeId.PipingVelocity;
        public static ForgeParameterType PipingTemperatureDifference { get; } = (ForgeParameterType)SpecTypeId.PipingTemperatureDifference;
        public static ForgeParameterType PipingTemperature { get; } = (ForgeParameterType)SpecTypeId.PipingTemperature;
        public static ForgeParameterType PipingSlope { get; } = (ForgeParameterType)SpecTypeId.PipingSlope;
        public static ForgeParameterType PipingRoughness { get; } = (ForgeParameterType)SpecTypeId.PipingRoughness;
        public static ForgeParameterType PipingPressure { get; } = (ForgeParameterType)SpecTypeId.PipingPressure;
        public static ForgeParameterType PipingMassPerTime { get; } = (ForgeParameterType)SpecTypeId.PipingMassPerTime;
        public static ForgeParameterType PipingMass { get; } = (ForgeParameterType)SpecTypeId.PipingMass;
        public static ForgeParameterType PipingFriction { get; } = (ForgeParameterType)SpecTypeId.PipingFriction;
        public static ForgeParameterType PipingDensity { get; } = (ForgeParameterType)SpecTypeId.PipingDensity;
        public static ForgeParameterType PipeSize { get; } = (ForgeParameterType)SpecTypeId.PipeSize;
        public static ForgeParameterType PipeMassPerUnitLength { get; } = (ForgeParameterType)SpecTypeId.PipeMassPerUnitLength;
        public static ForgeParameterType PipeInsulationThickness { get; } = (ForgeParameterType)SpecTypeId.PipeInsulationThickness;
        public static ForgeParameterType PipeDimension { get; } = (ForgeParameterType)SpecTypeId.PipeDimension;
        public static ForgeParameterType Permeability { get; } = (ForgeParameterType)SpecTypeId.Permeability;
        public static ForgeParameterType Period { get; } = (ForgeParameterType)SpecTypeId.Period;
        public static ForgeParameterType Number { get; } = (ForgeParameterType)SpecTypeId.Number;
        public static ForgeParameterType MomentScale { get; } = (ForgeParameterType)SpecTypeId.MomentScale;
        public static ForgeParameterType MomentOfInertia { get; } = (ForgeParameterType)SpecTypeId.MomentOfInertia;
        public static ForgeParameterType Moment { get; } = (ForgeParameterType)SpecTypeId.Moment;
        public static ForgeParameterType MassPerUnitLength { get; } = (ForgeParameterType)SpecTypeId.MassPerUnitLength;
        public static ForgeParameterType MassPerUnitArea { get; } = (ForgeParameterType)SpecTypeId.MassPerUnitArea;
        public static ForgeParameterType MassDensity { get; } = (ForgeParameterType)SpecTypeId.MassDensity;
        public static ForgeParameterType Mass { get; } = (ForgeParameterType)SpecTypeId.Mass;
        public static ForgeParameterType LuminousIntensity { get; } = (ForgeParameterType)SpecTypeId.LuminousIntensity;
        public static ForgeParameterType LuminousFlux { get; } = (ForgeParameterType)SpecTypeId.LuminousFlux;
        public static ForgeParameterType Luminance { get; } = (ForgeParameterType)SpecTypeId.Luminance;
        public static ForgeParameterType LinearMomentScale { get; } = (ForgeParameterType)SpecTypeId.LinearMomentScale;
        public static ForgeParameterType LinearMoment { get; } = (ForgeParameterType)SpecTypeId.LinearMoment;
        public static ForgeParameterType LinearForceScale { get; } = (ForgeParameterType)SpecTypeId.LinearForceScale;
        public static ForgeParameterType LinearForce { get; } = (ForgeParameterType)SpecTypeId.LinearForce;
        public static ForgeParameterType LineSpringCoefficient { get; } = (ForgeParameterType)SpecTypeId.LineSpringCoefficient;
        public static ForgeParameterType Length { get; } = (ForgeParameterType)SpecTypeId.Length;
        public static ForgeParameterType IsothermalMoistureCapacity { get; } = (ForgeParameterType)SpecTypeId.IsothermalMoistureCapacity;
        public static ForgeParameterType Illuminance { get; } = (ForgeParameterType)SpecTypeId.Illuminance;
        public static ForgeParameterType HvacViscosity { get; } = (ForgeParameterType)SpecTypeId.HvacViscosity;
        public static ForgeParameterType HvacVelocity { get; } = (ForgeParameterType)SpecTypeId.HvacVelocity;
        public static ForgeParameterType HvacTemperatureDifference { get; } = (ForgeParameterType)SpecTypeId.HvacTemperatureDifference;
        public static ForgeParameterType HvacTemperature { get; } = (ForgeParameterType)SpecTypeId.HvacTemperature;
        public static ForgeParameterType HvacSlope { get; } = (ForgeParameterType)SpecTypeId.HvacSlope;
        public static ForgeParameterType HvacRoughness { get; } = (ForgeParameterType)SpecTypeId.HvacRoughness;
        public static ForgeParameterType HvacPressure { get; } = (ForgeParameterType)SpecTypeId.HvacPressure;
        public static ForgeParameterType HvacPowerDensity { get; } = (ForgeParameterType)SpecTypeId.HvacPowerDensity;
        public static ForgeParameterType HvacPower { get; } = (ForgeParameterType)SpecTypeId.HvacPower;
        public static ForgeParameterType HvacMassPerTime { get; } = (ForgeParameterType)SpecTypeId.HvacMassPerTime;
        public static ForgeParameterType HvacFriction { get; } = (ForgeParameterType)SpecTypeId.HvacFriction;
        public static ForgeParameterType HvacEnergy { get; } = (ForgeParameterType)SpecTypeId.HvacEnergy;
        public static ForgeParameterType HvacDensity { get; } = (ForgeParameterType)SpecTypeId.HvacDensity;
        public static ForgeParameterType HeatingLoadDividedByVolume { get; } = (ForgeParameterType)SpecTypeId.HeatingLoadDividedByVolume;
        public static ForgeParameterType HeatingLoadDividedByArea { get; } = (ForgeParameterType)SpecTypeId.HeatingLoadDividedByArea;
        public static ForgeParameterType HeatingLoad { get; } = (ForgeParameterType)SpecTypeId.HeatingLoad;
        public static ForgeParameterType HeatTransferCoefficient { get; } = (ForgeParameterType)SpecTypeId.HeatTransferCoefficient;
        public static ForgeParameterType HeatGain { get; } = (ForgeParameterType)SpecTypeId.HeatGain;
        public static ForgeParameterType HeatCapacityPerArea { get; } = (ForgeParameterType)SpecTypeId.HeatCapacityPerArea;
        public static ForgeParameterType ForceScale { get; } = (ForgeParameterType)SpecTypeId.ForceScale;
        public static ForgeParameterType Force { get; } = (ForgeParameterType)SpecTypeId.Force;
        public static ForgeParameterType FlowPerPower { get; } = (ForgeParameterType)SpecTypeId.FlowPerPower;
        public static ForgeParameterType Flow { get; } = (ForgeParameterType)SpecTypeId.Flow;
        public static ForgeParameterType Factor { get; } = (ForgeParameterType)SpecTypeId.Factor;
        public static ForgeParameterType Energy { get; } = (ForgeParameterType)SpecTypeId.Energy;
        public static ForgeParameterType ElectricalTemperatureDifference { get; } = (ForgeParameterType)SpecTypeId.ElectricalTemperatureDifference;
        public static ForgeParameterType ElectricalTemperature { get; } = (ForgeParameterType)SpecTypeId.ElectricalTemperature;
        public static ForgeParameterType ElectricalResistivity { get; } = (ForgeParameterType)SpecTypeId.ElectricalResistivity;
        public static ForgeParameterType ElectricalPowerDensity { get; } = (ForgeParameterType)SpecTypeId.ElectricalPowerDensity;
        public static ForgeParameterType ElectricalPower { get; } = (ForgeParameterType)SpecTypeId.ElectricalPower;
        public static ForgeParameterType ElectricalPotential { get; } = (ForgeParameterType)SpecTypeId.ElectricalPotential;
        public static ForgeParameterType ElectricalFrequency { get; } = (ForgeParameterType)SpecTypeId.ElectricalFrequency;
        public static ForgeParameterType Efficacy { get; } = (ForgeParameterType)SpecTypeId.Efficacy;
        public static ForgeParameterType DuctSize { get; } = (ForgeParameterType)SpecTypeId.DuctSize;
        public static ForgeParameterType DuctLiningThickness { get; } = (ForgeParameterType)SpecTypeId.DuctLiningThickness;
        public static ForgeParameterType DuctInsulationThickness { get; } = (ForgeParameterType)SpecTypeId.DuctInsulationThickness;
        public static ForgeParameterType Distance { get; } = (ForgeParameterType)SpecTypeId.Distance;
        public static ForgeParameterType Displacement { get; } = (ForgeParameterType)SpecTypeId.Displacement;
        public static ForgeParameterType Diffusivity { get; } = (ForgeParameterType)SpecTypeId.Diffusivity;
        public static ForgeParameterType DemandFactor { get; } = (ForgeParameterType)SpecTypeId.DemandFactor;
        public static ForgeParameterType DecimalSheetLength { get; } = (ForgeParameterType)SpecTypeId.DecimalSheetLength;
        public static ForgeParameterType Current { get; } = (ForgeParameterType)SpecTypeId.Current;
        public static ForgeParameterType Currency { get; } = (ForgeParameterType)SpecTypeId.Currency;
        public static ForgeParameterType CrossSection { get; } = (ForgeParameterType)SpecTypeId.CrossSection;
        public static ForgeParameterType CrackWidth { get; } = (ForgeParameterType)SpecTypeId.CrackWidth;
        public static ForgeParameterType CostRatePower { get; } = (ForgeParameterType)SpecTypeId.CostRatePower;
        public static ForgeParameterType CostRateEnergy { get; } = (ForgeParameterType)SpecTypeId.CostRateEnergy;
        public static ForgeParameterType CostPerArea { get; } = (ForgeParameterType)SpecTypeId.CostPerArea;
        public static ForgeParameterType CoolingLoadDividedByVolume { get; } = (ForgeParameterType)SpecTypeId.CoolingLoadDividedByVolume;
        public static ForgeParameterType CoolingLoadDividedByArea { get; } = (ForgeParameterType)SpecTypeId.CoolingLoadDividedByArea;
        public static ForgeParameterType CoolingLoad { get; } = (ForgeParameterType)SpecTypeId.CoolingLoad;
        public static ForgeParameterType ConduitSize { get; } = (ForgeParameterType)SpecTypeId.ConduitSize;
        public static ForgeParameterType ColorTemperature { get; } = (ForgeParameterType)SpecTypeId.ColorTemperature;
        public static ForgeParameterType CableTraySize { get; } = (ForgeParameterType)SpecTypeId.CableTraySize;
        public static ForgeParameterType BarDiameter { get; } = (ForgeParameterType)SpecTypeId.BarDiameter;
        public static ForgeParameterType AreaSpringCoefficient { get; } = (ForgeParameterType)SpecTypeId.AreaSpringCoefficient;
        public static ForgeParameterType AreaForceScale { get; } = (ForgeParameterType)SpecTypeId.AreaForceScale;
        public static ForgeParameterType AreaForce { get; } = (ForgeParameterType)SpecTypeId.AreaForce;
        public static ForgeParameterType AreaDividedByHeatingLoad { get; } = (ForgeParameterType)SpecTypeId.AreaDividedByHeatingLoad;
        public static ForgeParameterType AreaDividedByCoolingLoad { get; } = (ForgeParameterType)SpecTypeId.AreaDividedByCoolingLoad;
        public static ForgeParameterType Area { get; } = (ForgeParameterType)SpecTypeId.Area;
        public static ForgeParameterType ApparentPower { get; } = (ForgeParameterType)SpecTypeId.ApparentPower;
        public static ForgeParameterType AngularSpeed { get; } = (ForgeParameterType)SpecTypeId.AngularSpeed;
        public static ForgeParameterType Angle { get; } = (ForgeParameterType)SpecTypeId.Angle;
        public static ForgeParameterType AirFlowDividedByVolume { get; } = (ForgeParameterType)SpecTypeId.AirFlowDividedByVolume;
        public static ForgeParameterType AirFlowDividedByCoolingLoad { get; } = (ForgeParameterType)SpecTypeId.AirFlowDividedByCoolingLoad;
        public static ForgeParameterType AirFlowDensity { get; } = (ForgeParameterType)SpecTypeId.AirFlowDensity;
        public static ForgeParameterType AirFlow { get; } = (ForgeParameterType)SpecTypeId.AirFlow;
        public static ForgeParameterType Acceleration { get; } = (ForgeParameterType)SpecTypeId.Acceleration;
        /// <summary>
        /// Custom sits last but is initialized like every other top-level entry, when the outer
        /// class is first accessed, independently of the nested groups below.
        /// </summary>
        public static ForgeParameterType Custom { get; } = (ForgeParameterType)SpecTypeId.Custom;

        /// <summary>
        /// The nested groups repeat the nested classes of SpecTypeId under the same names. Each one
        /// is initialized on its own first access, not together with the outer class. Inside
        /// ForgeParameterTypeId, the simple names Boolean and String resolve to these nested
        /// classes, not to System.Boolean and System.String, so code in this class needs the System
        /// prefix to reach the built-in types.
        /// </summary>
        public static class Boolean
        {
            public static ForgeParameterType YesNo { get; } = (ForgeParameterType)SpecTypeId.Boolean.YesNo;
        }

        /// <summary>
        /// Mirrors SpecTypeId.Int. A reflective walk like SharedUtils.GetPropertiesValues would key
        /// these entries as "Int.NumberOfPoles" and "Int.Integer".
        /// </summary>
        public static class Int
        {
            public static ForgeParameterType NumberOfPoles { get; } = (ForgeParameterType)SpecTypeId.Int.NumberOfPoles;
            public static ForgeParameterType Integer { get; } = (ForgeParameterType)SpecTypeId.Int.Integer;
        }

        /// <summary>
        /// Mirrors SpecTypeId.Reference. Each value is converted to ForgeParameterType in the same
        /// way as the top-level entries.
        /// </summary>
        public static class Reference
        {
            public static ForgeParameterType Material { get; } = (ForgeParameterType)SpecTypeId.Reference.Material;
            public static ForgeParameterType LoadClassification { get; } = (ForgeParameterType)SpecTypeId.Reference.LoadClassification;
            public static ForgeParameterType Image { get; } = (ForgeParameterType)SpecTypeId.Reference.Image;
        }

        /// <summary>
        /// Mirrors SpecTypeId.String. Inside the outer class, this class hides System.String for
        /// the simple name String.
        /// </summary>
        public static class String
        {
            public static ForgeParameterType Url { get; } = (ForgeParameterType)SpecTypeId.String.Url;
            public static ForgeParameterType Text { get; } = (ForgeParameterType)SpecTypeId.String.Text;
            public static ForgeParameterType MultilineText { get; } = (ForgeParameterType)SpecTypeId.String.MultilineText;
        }
    }

    /// <summary>
    /// Holds the reflection helper behind ExtensionForgeSymbolTypeId.Values. Because it is
    /// internal, only this assembly can call it.
    /// </summary>
    internal static class SharedUtils
    {
        /// <summary>
        /// Builds a flat name-to-value map from the public static properties of type and of its
        /// public nested classes. Nested entries get a "NestedClass.Property" key and are added
        /// first; top-level entries get a bare property name and are added after them. For a type
        /// shaped like ForgeParameterTypeId, YesNo would be keyed "Boolean.YesNo" and Length would
        /// be keyed "Length". Only one level of nesting is visited, so classes nested inside a
        /// nested class contribute nothing.
        /// </summary>
        internal static Dictionary<string, T> GetPropertiesValues<T>(Type type)
        {
            // A single dictionary collects both passes. Values.Add throws ArgumentException on a
            // repeated key, but a nested key always contains a dot and a property name never does,
            // so the two passes cannot collide with each other.
            var values = new Dictionary<string, T>();

            // GetNestedTypes with no flags returns only public nested types, so private or
            // internal groups are skipped. If type has no nested types, only the top-level pass
            // below contributes.
            foreach (var nestedType in type.GetNestedTypes())
            {
                // Each getter is invoked with a null target, which works because only static
                // properties are selected. The value comes back as object and is cast to T as a
                // runtime cast, so user-defined conversions such as ForgeSymbolType's implicit
                // operator are not applied. The property's value must already be a T, or
                // InvalidCastException is thrown. A getter that throws surfaces as
                // TargetInvocationException.
                nestedType.GetProperties(BindingFlags.Public | BindingFlags.Static)
                    .ToDictionary(f => $"{nestedType.Name}.{f.Name}", f => (T)f.GetValue(null))
                    .ToList().ForEach(x => values.Add(x.Key, x.Value));
            }

            // The same projection applied to type itself, keyed by the bare property name. A type
            // with no public static properties adds nothing here, and an empty dictionary is
            // returned when neither pass finds anything.
            type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .ToDictionary(f => f.Name, f => (T)f.GetValue(null))
                .ToList().ForEach(x => values.Add(x.Key, x.Value));

            // The caller receives a new dictionary on every call. ExtensionForgeSymbolTypeId
            // stores one instance in a static property, so there it is built only once.
            return values;
        }
    }

    /// <summary>
    /// Methods for ForgeSymbolTypeId
    /// </summary>
    public static class ExtensionForgeSymbolTypeId
    {
        // Create Dictionary with all ForgeTypeIds where keys are names of ForgeTypeIds properties
        public static Dictionary<string, ForgeSymbolType> Values { get; } = SharedUtils.GetPropertiesValues<ForgeSymbolType>(typeof(ForgeSymbolTypeId));
    }

    /// <summary>
    /// Wraps a ForgeTypeId so it can be converted both ways implicitly, compared with == against
    /// either type, and printed by name. The default value of the struct wraps null, and converting
    /// it back yields a null ForgeTypeId.
    /// </summary>
    public struct ForgeSymbolType
    {
        // Wraps a ForgeTypeId object
        private readonly ForgeTypeId value;

        /// <summary>
        /// Private, so instances come only from the implicit conversion below or from default.
        /// </summary>
        private ForgeSymbolType(ForgeTypeId value)
        {
            this.value = value;
        }

        /// <summary>
        /// Lets a ForgeTypeId be assigned or passed wherever a ForgeSymbolType is expected. It
        /// stores the reference as is, so a null ForgeTypeId yields a wrapper around null.
        /// </summary>
        public static implicit operator ForgeSymbolType(ForgeTypeId value)
        {
            return new ForgeSymbolType(value);
        }

        /// <summary>
        /// Unwraps the stored reference, so converting from ForgeTypeId to ForgeSymbolType and back
        /// returns the same object.
        /// </summary>
        public static implicit operator ForgeTypeId(ForgeSymbolType type)
        {
            return type.value;
        }

        /// <summary>
        /// Mixed comparisons convert the ForgeTypeId side to a wrapper first, so every == and !=
        /// overload ends in the same Equals below. This keeps a == b and b == a in agreement.
        /// </summary>
        public static bool operator ==(ForgeTypeId lhs, ForgeSymbolType rhs)
        {
            return rhs.Equals((ForgeSymbolType)lhs);
        }

        public static bool operator !=(ForgeTypeId lhs, ForgeSymbolType rhs)
        {
            return !rhs.Equals((ForgeSymbolType)lhs);
        }

        /// <summary>
        /// The mirror of the operator above, with the wrapper on the left. The ForgeTypeId on the
        /// right is wrapped before Equals is called.
        /// </summary>
        public static bool operator ==(ForgeSymbolType lhs, ForgeTypeId rhs)
        {
            return lhs.Equals((ForgeSymbolType)rhs);
        }

        public static bool operator !=(ForgeSymbolType lhs, ForgeTypeId rhs)
        {
            return !lhs.Equals((ForgeSymbolType)rhs);
        }

        /// <summary>
        /// Both sides are already wrappers, so this delegates straight to Equals. != is its exact
        /// negation.
        /// </summary>
        public static bool operator ==(ForgeSymbolType lhs, ForgeSymbolType rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ForgeSymbolType lhs, ForgeSymbolType rhs)
        {
            return !lhs.Equals(rhs);
        }

        /// <summary>
        /// ValueType.Equals returns false unless obj is a boxed ForgeSymbolType, and otherwise
        /// compares the wrapped field with that field's own Equals. Equality therefore follows
        /// ForgeTypeId.Equals. Passing a bare ForgeTypeId as object gives false; the == operators
        /// avoid this by converting first.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        /// <summary>
        /// Uses ValueType's default hash computed from the struct's field. Dictionary and
        /// ContainsValue in ToString rely on Equals for matching, with this as the paired hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Converts ForgeTypeId to class name of ForgeTypeIds
        public override string ToString()
        {
            // Reading Values triggers the one-time reflective build in ExtensionForgeSymbolTypeId
            // on first use. Any failure there appears here as a TypeInitializationException.
            Dictionary<string, ForgeSymbolType> allTypeIds = ExtensionForgeSymbolTypeId.Values;
            // The ForgeTypeId is implicitly wrapped before the lookup. ContainsValue scans every
            // value linearly and compares with the default comparer, which for this struct calls
            // Equals(object).
            if (allTypeIds.ContainsValue(this.value))
            {
                // A lambda inside a struct instance member cannot capture this, so a copy of the
                // struct is taken for the predicate to use.
                var current = this; // Variable for lambda
                // The keys are scanned again for one whose value equals this wrapper. When several
                // keys map to equal ids, for example a nested "Group.Name" and a top-level "Name",
                // the last matching key in the dictionary's enumeration wins.
                return allTypeIds.Keys.LastOrDefault(k => allTypeIds[k].Equals(current));
            }
            // When no stored id matches, including the null-wrapping default value, ValueType's
            // ToString is used, which gives the struct's full type name rather than the id.
            return base.ToString();
        }
    }
}

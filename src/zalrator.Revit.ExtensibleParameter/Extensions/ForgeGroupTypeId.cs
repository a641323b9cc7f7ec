/*
 * Exposes Revit's GroupTypeId parameter-group identifiers as ForgeGroupType wrappers and defines
 * that wrapper struct. A static class holds one read-only property per group, each set once, when
 * the class is first touched, by implicitly converting the GroupTypeId value. Only
 * WallCrossSection is resolved by name at run time, through reflection. ForgeGroupType converts
 * implicitly to and from ForgeTypeId, and its equality operators accept either type on either side
 * by wrapping the ForgeTypeId first. ToString turns a wrapped id back into a name by searching
 * ExtensionForgeGroupTypeId.Values.
 */
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Extension for <see cref="ForgeGroupTypeId"/> values.
    /// </summary>
    public static class ForgeGroupTypeId
    {
        /// <summary>
        /// Reads the group id by reflection, so neither property name has to exist at compile time:
        /// it tries WallCrossSectionDefinition on GroupTypeId first and WallCrossSection second. A
        /// missing property makes GetProperty return null, and the chained GetValue then throws,
        /// which triggers the fallback. A property that exists but returns null is wrapped as is,
        /// with no fallback.
        /// </summary>
        private static ForgeGroupType GetWallCrossSectionDefinition()
        {
            // The empty catch swallows every exception from the first lookup, so any failure there
            // moves on to the second name.
            try
            {
                // GetValue(null) reads a static property, so no instance is passed. The result is
                // cast to ForgeTypeId, and the method's return type then converts it implicitly to
                // ForgeGroupType.
                return (ForgeTypeId)typeof(GroupTypeId).GetProperty("WallCrossSectionDefinition").GetValue(null);
            }
            catch { }
            // The second lookup is not guarded. If this name is missing too, the exception leaves
            // the helper, and because the helper runs from a static property initializer it
            // surfaces as a TypeInitializationException on first use of the class.
            return (ForgeTypeId)typeof(GroupTypeId).GetProperty("WallCrossSection").GetValue(null);
        }

        /// <summary>
        /// Auto-property initializers run once, in declaration order, inside the type initializer.
        /// Each copies the current GroupTypeId value into a ForgeGroupType, so later reads return
        /// that stored value without touching GroupTypeId again.
        /// </summary>
        public static ForgeGroupType ElectricalAnalysis { get; } = GroupTypeId.ElectricalAnalysis;

        public static ForgeGroupType AlternateUnits { get; } = GroupTypeId.AlternateUnits;

        public static ForgeGroupType PrimaryUnits { get; } = GroupTypeId.PrimaryUnits;

        public static ForgeGroupType RouteAnalysis { get; } = GroupTypeId.RouteAnalysis;

        public static ForgeGroupType GeoLocation { get; } = GroupTypeId.GeoLocation;

        public static ForgeGroupType FabricationProductData { get; } = GroupTypeId.FabricationProductData;

        public static ForgeGroupType SystemtypeRisedrop { get; } = GroupTypeId.SystemtypeRisedrop;

        public static ForgeGroupType Lining { get; } = GroupTypeId.Lining;

        public static ForgeGroupType Insulation { get; } = GroupTypeId.Insulation;

        public static ForgeGroupType RailingSystemSegmentVGrid { get; } = GroupTypeId.RailingSystemSegmentVGrid;

        public static ForgeGroupType RailingSystemSegmentUGrid { get; } = GroupTypeId.RailingSystemSegmentUGrid;

        public static ForgeGroupType RailingSystemSegmentPosts { get; } = GroupTypeId.RailingSystemSegmentPosts;

        public static ForgeGroupType RailingSystemSegmentPatternRemainder { get; } = GroupTypeId.RailingSystemSegmentPatternRemainder;

        public static ForgeGroupType RailingSystemSegmentPatternRepeat { get; } = GroupTypeId.RailingSystemSegmentPatternRepeat;

        public static ForgeGroupType RailingSystemFamilySegmentPattern { get; } = GroupTypeId.RailingSystemFamilySegmentPattern;

        public static ForgeGroupType ConceptualEnergyDataBuildingServices { get; } = GroupTypeId.ConceptualEnergyDataBuildingServices;

        public static ForgeGroupType OverallLegend { get; } = GroupTypeId.OverallLegend;

        public static ForgeGroupType Visibility { get; } = GroupTypeId.Visibility;

        public static ForgeGroupType Data { get; } = GroupTypeId.Data;

        public static ForgeGroupType ElectricalCircuiting { get; } = GroupTypeId.ElectricalCircuiting;

        public static ForgeGroupType General { get; } = GroupTypeId.General;

        public static ForgeGroupType Flexible { get; } = GroupTypeId.Flexible;

        public static ForgeGroupType ConceptualEnergyData { get; } = GroupTypeId.ConceptualEnergyData;

        public static ForgeGroupType Length { get; } = GroupTypeId.Length;

        public static ForgeGroupType Area { get; } = GroupTypeId.Area;

        public static ForgeGroupType AdskModelProperties { get; } = GroupTypeId.AdskModelProperties;

        public static ForgeGroupType AnalysisResults { get; } = GroupTypeId.AnalysisResults;

        public static ForgeGroupType LightPhotometrics { get; } = GroupTypeId.LightPhotometrics;

        public static ForgeGroupType GreenBuilding { get; } = GroupTypeId.GreenBuilding;

        public static ForgeGroupType Profilen2 { get; } = GroupTypeId.Profilen2;

        public static ForgeGroupType Profilen1 { get; } = GroupTypeId.Profilen1;

        public static ForgeGroupType Profile { get; } = GroupTypeId.Profile;

        public static ForgeGroupType Title { get; } = GroupTypeId.Title;

        public static ForgeGroupType FireProtection { get; } = GroupTypeId.FireProtection;

        public static ForgeGroupType RotationAbout { get; } = GroupTypeId.RotationAbout;

        public static ForgeGroupType TranslationIn { get; } = GroupTypeId.TranslationIn;

        public static ForgeGroupType Ifc { get; } = GroupTypeId.Ifc;

        public static ForgeGroupType EnergyAnalysis { get; } = GroupTypeId.EnergyAnalysis;

        public static ForgeGroupType Phasing { get; } = GroupTypeId.Phasing;

        public static ForgeGroupType IdentityData { get; } = GroupTypeId.IdentityData;

        public static ForgeGroupType Moments { get; } = GroupTypeId.Moments;

        public static ForgeGroupType Forces { get; } = GroupTypeId.Forces;

        public static ForgeGroupType StructuralSectionGeometry { get; } = GroupTypeId.StructuralSectionGeometry;

        public static ForgeGroupType StructuralAnalysis { get; } = GroupTypeId.StructuralAnalysis;

        public static ForgeGroupType ReleasesMemberForces { get; } = GroupTypeId.ReleasesMemberForces;

        public static ForgeGroupType AnalyticalAlignment { get; } = GroupTypeId.AnalyticalAlignment;

        public static ForgeGroupType AnalyticalProperties { get; } = GroupTypeId.AnalyticalProperties;

        public static ForgeGroupType AnalyticalModel { get; } = GroupTypeId.AnalyticalModel;

        public static ForgeGroupType EnergyAnalysisBldgConsMtlThermalProps { get; } = GroupTypeId.EnergyAnalysisBldgConsMtlThermalProps;

        public static ForgeGroupType EnergyAnalysisRoomSpaceData { get; } = GroupTypeId.EnergyAnalysisRoomSpaceData;

        public static ForgeGroupType EnergyAnalysisBuildingData { get; } = GroupTypeId.EnergyAnalysisBuildingData;

        public static ForgeGroupType EnergyAnalysisAdvanced { get; } = GroupTypeId.EnergyAnalysisAdvanced;

        public static ForgeGroupType EnergyAnalysisConceptualModel { get; } = GroupTypeId.EnergyAnalysisConceptualModel;

        public static ForgeGroupType EnergyAnalysisDetailedModel { get; } = GroupTypeId.EnergyAnalysisDetailedModel;

        public static ForgeGroupType EnergyAnalysisDetailedAndConceptualModels { get; } = GroupTypeId.EnergyAnalysisDetailedAndConceptualModels;

        public static ForgeGroupType ViewCamera { get; } = GroupTypeId.ViewCamera;

        public static ForgeGroupType ViewExtents { get; } = GroupTypeId.ViewExtents;

        public static ForgeGroupType Support { get; } = GroupTypeId.Support;

        public static ForgeGroupType Termination { get; } = GroupTypeId.Termination;

        public static ForgeGroupType ContinuousrailEndTopExtension { get; } = GroupTypeId.ContinuousrailEndTopExtension;

        public static ForgeGroupType ContinuousrailBeginBottomExtension { get; } = GroupTypeId.ContinuousrailBeginBottomExtension;

        public static ForgeGroupType RailingSystemSecondaryFamilyHandrails { get; } = GroupTypeId.RailingSystemSecondaryFamilyHandrails;

        public static ForgeGroupType RailingSystemFamilyHandrails { get; } = GroupTypeId.RailingSystemFamilyHandrails;

        public static ForgeGroupType RailingSystemFamilyTopRail { get; } = GroupTypeId.RailingSystemFamilyTopRail;

        public static ForgeGroupType StairsTreadsRisers { get; } = GroupTypeId.StairsTreadsRisers;

        public static ForgeGroupType SplitProfileDimensions { get; } = GroupTypeId.SplitProfileDimensions;

        public static ForgeGroupType MechanicalLoads { get; } = GroupTypeId.MechanicalLoads;

        public static ForgeGroupType MechanicalAirflow { get; } = GroupTypeId.MechanicalAirflow;

        public static ForgeGroupType Mechanical { get; } = GroupTypeId.Mechanical;

        public static ForgeGroupType Geometry { get; } = GroupTypeId.Geometry;

        public static ForgeGroupType StairsWinders { get; } = GroupTypeId.StairsWinders;

        public static ForgeGroupType SlabShapeEdit { get; } = GroupTypeId.SlabShapeEdit;

        public static ForgeGroupType RebarSystemLayers { get; } = GroupTypeId.RebarSystemLayers;

        public static ForgeGroupType Structural { get; } = GroupTypeId.Structural;

        public static ForgeGroupType SecondaryEnd { get; } = GroupTypeId.SecondaryEnd;

        public static ForgeGroupType PrimaryEnd { get; } = GroupTypeId.PrimaryEnd;

        public static ForgeGroupType Fitting { get; } = GroupTypeId.Fitting;

        public static ForgeGroupType Plumbing { get; } = GroupTypeId.Plumbing;

        public static ForgeGroupType SegmentsFittings { get; } = GroupTypeId.SegmentsFittings;

        public static ForgeGroupType ElectricalLoads { get; } = GroupTypeId.ElectricalLoads;

        public static ForgeGroupType ElectricalLighting { get; } = GroupTypeId.ElectricalLighting;

        public static ForgeGroupType ElectricalEngineering { get; } = GroupTypeId.ElectricalEngineering;

        public static ForgeGroupType Electrical { get; } = GroupTypeId.Electrical;

        public static ForgeGroupType Nodes { get; } = GroupTypeId.Nodes;

        public static ForgeGroupType CurtainMullionn2 { get; } = GroupTypeId.CurtainMullionn2;

        public static ForgeGroupType CurtainMullionHoriz { get; } = GroupTypeId.CurtainMullionHoriz;

        public static ForgeGroupType CurtainMullionn1 { get; } = GroupTypeId.CurtainMullionn1;

        public static ForgeGroupType CurtainMullionVert { get; } = GroupTypeId.CurtainMullionVert;

        public static ForgeGroupType Display { get; } = GroupTypeId.Display;

        public static ForgeGroupType PatternApplication { get; } = GroupTypeId.PatternApplication;

        public static ForgeGroupType CurtainGridV { get; } = GroupTypeId.CurtainGridV;

        public static ForgeGroupType CurtainGridU { get; } = GroupTypeId.CurtainGridU;

        public static ForgeGroupType CurtainGridn2 { get; } = GroupTypeId.CurtainGridn2;

        public static ForgeGroupType CurtainGridHoriz { get; } = GroupTypeId.CurtainGridHoriz;

        public static ForgeGroupType CurtainGrid { get; } = GroupTypeId.CurtainGrid;

        public static ForgeGroupType CurtainGridn1 { get; } = GroupTypeId.CurtainGridn1;

        public static ForgeGroupType CurtainGridVert { get; } = GroupTypeId.CurtainGridVert;

        public static ForgeGroupType Pattern { get; } = GroupTypeId.Pattern;

        public static ForgeGroupType DivisionGeometry { get; } = GroupTypeId.DivisionGeometry;

        public static ForgeGroupType StairStringers { get; } = GroupTypeId.StairStringers;

        public static ForgeGroupType StairRisers { get; } = GroupTypeId.StairRisers;

        public static ForgeGroupType StairTreads { get; } = GroupTypeId.StairTreads;

        public static ForgeGroupType Materials { get; } = GroupTypeId.Materials;

        public static ForgeGroupType Text { get; } = GroupTypeId.Text;

        public static ForgeGroupType Underlay { get; } = GroupTypeId.Underlay;

        public static ForgeGroupType Graphics { get; } = GroupTypeId.Graphics;

        public static ForgeGroupType Reference { get; } = GroupTypeId.Reference;

        public static ForgeGroupType CouplerArray { get; } = GroupTypeId.CouplerArray;

        public static ForgeGroupType RebarArray { get; } = GroupTypeId.RebarArray;

        public static ForgeGroupType StairsSupports { get; } = GroupTypeId.StairsSupports;

        public static ForgeGroupType StairsOpenEndConnection { get; } = GroupTypeId.StairsOpenEndConnection;

        /// <summary>
        /// Unlike its neighbours, this value comes from the reflection helper, so it resolves
        /// against whichever of the two property names GroupTypeId offers at run time.
        /// </summary>
        public static ForgeGroupType WallCrossSection { get; } = GetWallCrossSectionDefinition();

        public static ForgeGroupType Construction { get; } = GroupTypeId.Construction;

        public static ForgeGroupType GeometryPositioning { get; } = GroupTypeId.GeometryPositioning;

        public static ForgeGroupType Constraints { get; } = GroupTypeId.Constraints;

        public static ForgeGroupType StairsCalculatorRules { get; } = GroupTypeId.StairsCalculatorRules;

        public static ForgeGroupType TrussFamilyBottomChord { get; } = GroupTypeId.TrussFamilyBottomChord;

        public static ForgeGroupType TrussFamilyDiagWeb { get; } = GroupTypeId.TrussFamilyDiagWeb;

        public static ForgeGroupType TrussFamilyVertWeb { get; } = GroupTypeId.TrussFamilyVertWeb;

        public static ForgeGroupType TrussFamilyTopChord { get; } = GroupTypeId.TrussFamilyTopChord;
    }

    /// <summary>
    /// Value wrapper around a ForgeTypeId. default(ForgeGroupType) holds a null id, and converting
    /// it back to ForgeTypeId yields null.
    /// </summary>
    public struct ForgeGroupType
    {
        /// <summary>
        /// This is the struct's only field, so equality and hashing, which are left to ValueType,
        /// depend on it alone.
        /// </summary>
        private readonly ForgeTypeId value;

        private ForgeGroupType(ForgeTypeId value)
        {
            this.value = value;
        }

        /// <summary>
        /// Wraps any ForgeTypeId, null included, without checking it; this is what lets the
        /// GroupTypeId values above be assigned straight to ForgeGroupType properties.
        /// </summary>
        public static implicit operator ForgeGroupType(ForgeTypeId value)
        {
            return new ForgeGroupType(value);
        }

        /// <summary>
        /// Returns the stored id itself, so converting a ForgeTypeId to ForgeGroupType and back
        /// gives the same reference.
        /// </summary>
        public static implicit operator ForgeTypeId(ForgeGroupType type)
        {
            return type.value;
        }

        /// <summary>
        /// The mixed operators convert the ForgeTypeId side to ForgeGroupType before calling
        /// Equals. Equals(object) compares through ValueType, which returns false whenever the
        /// argument's runtime type is not ForgeGroupType.
        /// </summary>
        public static bool operator ==(ForgeTypeId lhs, ForgeGroupType rhs)
        {
            return rhs.Equals((ForgeGroupType)lhs);
        }

        /// <summary>
        /// Negation of the matching == operator, so the two always agree.
        /// </summary>
        public static bool operator !=(ForgeTypeId lhs, ForgeGroupType rhs)
        {
            return !rhs.Equals((ForgeGroupType)lhs);
        }

        public static bool operator ==(ForgeGroupType lhs, ForgeTypeId rhs)
        {
            return lhs.Equals((ForgeGroupType)rhs);
        }

        public static bool operator !=(ForgeGroupType lhs, ForgeTypeId rhs)
        {
            return !lhs.Equals((ForgeGroupType)rhs);
        }

        /// <summary>
        /// Both sides are already wrapped, so the call goes straight to Equals; the argument is
        /// boxed on the way.
        /// </summary>
        public static bool operator ==(ForgeGroupType lhs, ForgeGroupType rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ForgeGroupType lhs, ForgeGroupType rhs)
        {
            return !lhs.Equals(rhs);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // ValueType.Equals requires obj to be a ForgeGroupType and then compares the value
            // fields with their own Equals. Two default instances, both holding null, compare
            // equal.
            return base.Equals(obj);
        }

        /// <inheritdoc/>  
        public override int GetHashCode()
        {
            // Delegates to ValueType.GetHashCode, which derives the hash from the struct's fields,
            // here the single ForgeTypeId.
            return base.GetHashCode();
        }

        /// <inheritdoc/>  
        public override string ToString()
        {
            // Reverse lookup through ExtensionForgeGroupTypeId.Values. ContainsValue checks that
            // some entry holds this id before LastOrDefault scans the keys. When several keys map
            // to the id, the last one in the dictionary's enumeration order is returned.
            var allTypeIds = ExtensionForgeGroupTypeId.Values;
            if(allTypeIds.ContainsValue(this.value))
            {
                // A lambda inside a struct instance member cannot capture this, so the struct is
                // copied to a local and the copy is captured.
                var local = this;
                return allTypeIds.Keys.LastOrDefault(k => allTypeIds[k].Equals(local));
            }
            // Ids missing from the dictionary fall back to ValueType.ToString, which returns the
            // struct's type name.
            return base.ToString();
        }
    }
}

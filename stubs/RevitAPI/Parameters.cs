// Stand-in for Autodesk Revit's API (RevitAPI.dll), which no registry serves: definitions, element parameters and global parameters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None = 0,
        Integer = 1,
        Double = 2,
        String = 3,
        ElementId = 4,
    }

    /// <summary>
    /// Only two members here, while Revit's BuiltInParameter lists thousands of built-in
    /// parameters.
    /// </summary>
    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_INSTANCE_COMMENTS = -1010106,
    }

    public abstract class Definition
    {
        private readonly ForgeTypeId dataType;
        private protected ForgeTypeId groupTypeId;

        private protected Definition(string name, ForgeTypeId dataType, ForgeTypeId groupTypeId)
        {
            Name = name;
            this.dataType = dataType;
            this.groupTypeId = groupTypeId;
        }

        public string Name { get; }

        public ForgeTypeId GetDataType() => dataType;

        public virtual ForgeTypeId GetGroupTypeId() => groupTypeId;

        /// <summary>Yes/No and integers are stored as Integer, text as String, references as ElementId, and the rest as Double.</summary>
        internal StorageType StorageType =>
            dataType.IsOfKind("autodesk.spec.bool") || dataType.IsOfKind("autodesk.spec.int") ? StorageType.Integer
            : dataType.IsOfKind("autodesk.spec.string") ? StorageType.String
            : dataType.IsOfKind("autodesk.spec.reference") ? StorageType.ElementId
            : StorageType.Double;
    }

    public class InternalDefinition : Definition
    {
        /// <summary>The built-in parameters that every element of a category carries.</summary>
        internal static readonly InternalDefinition[] BuiltIns =
        {
            new InternalDefinition(new ElementId(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS), "Comments", SpecTypeId.String.Text, GroupTypeId.IdentityData, Guid.Empty, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS),
        };

        internal InternalDefinition(ElementId id, string name, ForgeTypeId dataType, ForgeTypeId groupTypeId, Guid guid, BuiltInParameter builtInParameter = BuiltInParameter.INVALID)
            : base(name, dataType, groupTypeId)
        {
            Id = id;
            Guid = guid;
            BuiltInParameter = builtInParameter;
        }

        public ElementId Id { get; }

        public BuiltInParameter BuiltInParameter { get; }

        internal Guid Guid { get; }

        public void SetGroupTypeId(ForgeTypeId groupTypeId) { this.groupTypeId = groupTypeId; }
    }

    public class Parameter
    {
        private readonly InternalDefinition definition;

        internal Parameter(Element element, InternalDefinition definition)
        {
            Element = element;
            this.definition = definition;
        }

        public Definition Definition => definition;

        public Element Element { get; }

        public StorageType StorageType => definition.StorageType;

        public bool HasValue => Element.GetValue(definition) switch
        {
            null => false,
            string text => text.Length > 0,
            ElementId id => id != ElementId.InvalidElementId,
            _ => true,
        };

        public int AsInteger() => Element.GetValue(definition) is int value ? value : 0;

        public double AsDouble() => Element.GetValue(definition) is double value ? value : 0;

        public string AsString() => Element.GetValue(definition) as string;

        public ElementId AsElementId() => Element.GetValue(definition) as ElementId ?? ElementId.InvalidElementId;

        /// <summary>Yes or No, a number in the document's display unit, or an element's name.</summary>
        public string AsValueString() => StorageType switch
        {
            StorageType.Integer when definition.GetDataType() == SpecTypeId.Boolean.YesNo => AsInteger() != 0 ? "Yes" : "No",
            StorageType.Integer => AsInteger().ToString(),
            StorageType.Double => UnitFormatUtils.Format(Element.Document.GetUnits(), definition.GetDataType(), AsDouble(), false),
            StorageType.ElementId => Element.Document.GetElement(AsElementId())?.Name,
            _ => AsString(),
        };

        public bool Set(int value) => Store(StorageType.Integer, value);

        public bool Set(double value) => Store(StorageType.Double, value);

        public bool Set(string value) => Store(StorageType.String, value);

        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        /// <summary>Reads the text in the document's units.</summary>
        public bool SetValueString(string valueString) =>
            StorageType == StorageType.Double
            && UnitFormatUtils.TryParse(Element.Document.GetUnits(), definition.GetDataType(), valueString, out var value)
            && Set(value);

        /// <summary>
        /// Writes even when no transaction is open, whereas Revit throws
        /// ModificationOutsideTransactionException for a change made to a document outside a
        /// transaction.
        /// </summary>
        private bool Store(StorageType storageType, object value)
        {
            if (StorageType != storageType)
                return false;
            Element.SetValue(definition, value);
            return true;
        }
    }

    public class ParameterMap
    {
        private readonly IList<Parameter> parameters;

        internal ParameterMap(IList<Parameter> parameters) { this.parameters = parameters; }

        public ParameterMapIterator ForwardIterator() => new ParameterMapIterator(parameters);
    }

    public class ParameterMapIterator
    {
        private readonly IList<Parameter> parameters;
        private int index = -1;

        internal ParameterMapIterator(IList<Parameter> parameters) { this.parameters = parameters; }

        public object Current => parameters[index];

        public bool MoveNext() => ++index < parameters.Count;
    }

    public class ParameterElement : Element
    {
        internal InternalDefinition Definition { get; set; }

        public InternalDefinition GetDefinition() => Definition;
    }

    public class SharedParameterElement : ParameterElement
    {
        public Guid GuidValue { get; internal set; }
    }

    public class GlobalParameter : ParameterElement
    {
        private ParameterValue value;

        /// <summary>Its first value is the empty value of the spec's storage.</summary>
        public static GlobalParameter Create(Document document, string name, ForgeTypeId specTypeId)
        {
            // This stub creates the element even when no transaction is open, unlike Revit, which
            // throws for a global parameter created outside a transaction.
            if (new FilteredElementCollector(document).OfClass(typeof(GlobalParameter)).Any(e => e.Name == name))
                throw new ArgumentException($"The name '{name}' is already in use by a global parameter.", nameof(name));
            var globalParameter = document.Add(new GlobalParameter { Name = name });
            globalParameter.Definition = new InternalDefinition(globalParameter.Id, name, specTypeId, new ForgeTypeId(), Guid.Empty);
            globalParameter.value = globalParameter.Definition.StorageType switch
            {
                StorageType.Integer => new IntegerParameterValue(),
                StorageType.String => new StringParameterValue(string.Empty),
                StorageType.ElementId => new ElementIdParameterValue(ElementId.InvalidElementId),
                _ => new DoubleParameterValue(),
            };
            return globalParameter;
        }

        public ParameterValue GetValue() => value.Copy();

        public void SetValue(ParameterValue value)
        {
            if (value?.GetType() != this.value.GetType())
                throw new ArgumentException("The value is not of the parameter's storage type.", nameof(value));
            this.value = value.Copy();
        }
    }

    /// <summary>
    /// AreGlobalParametersAllowed returns false for a null document, where Revit throws
    /// ArgumentNullException. It returns true for every other document, whereas Revit returns false
    /// for a family document.
    /// </summary>
    public static class GlobalParametersManager
    {
        /// <summary>The stand-in makes project documents only, and they allow global parameters.</summary>
        public static bool AreGlobalParametersAllowed(Document document) => document is not null;

        public static ISet<ElementId> GetAllGlobalParameters(Document document) =>
            new HashSet<ElementId>(new FilteredElementCollector(document).OfClass(typeof(GlobalParameter)).Select(e => e.Id));
    }

    public abstract class ParameterValue
    {
        internal ParameterValue Copy() => (ParameterValue)MemberwiseClone();
    }

    public class IntegerParameterValue : ParameterValue
    {
        public IntegerParameterValue() { }

        public IntegerParameterValue(int value) { Value = value; }

        public int Value { get; set; }
    }

    public class DoubleParameterValue : ParameterValue
    {
        public DoubleParameterValue() { }

        public DoubleParameterValue(double value) { Value = value; }

        public double Value { get; set; }
    }

    public class StringParameterValue : ParameterValue
    {
        public StringParameterValue() { }

        public StringParameterValue(string value) { Value = value; }

        public string Value { get; set; }
    }

    public class ElementIdParameterValue : ParameterValue
    {
        public ElementIdParameterValue() { }

        public ElementIdParameterValue(ElementId value) { Value = value; }

        public ElementId Value { get; set; }
    }
}

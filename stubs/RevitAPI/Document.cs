// Stand-in for Autodesk Revit's API (RevitAPI.dll), which no registry serves: the application, documents, categories and elements.
// A document keeps its elements in memory; there are no transactions, views or geometry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>
    /// Only three of Revit's language members exist here.
    /// </summary>
    public enum LanguageType
    {
        Unknown = -1,
        English_USA = 0,
        Brazilian_Portuguese = 14,
    }

    /// <summary>In Revit the host hands its application to an add-in; the stand-in's is made directly.</summary>
    public class Application
    {
        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();

        public string SharedParametersFilename { get; set; } = string.Empty;

        /// <summary>The file of <see cref="SharedParametersFilename"/>, or null where it doesn't exist.</summary>
        public DefinitionFile OpenSharedParameterFile() => File.Exists(SharedParametersFilename) ? new DefinitionFile(SharedParametersFilename) : null;

        public Document NewProjectDocument(UnitSystem unitSystem) => new Document(this, new Units(unitSystem));
    }
}

namespace Autodesk.Revit.Creation
{
    public class Application
    {
        public CategorySet NewCategorySet() => new CategorySet();

        public InstanceBinding NewInstanceBinding(CategorySet categorySet) => new InstanceBinding(categorySet);

        public TypeBinding NewTypeBinding(CategorySet categorySet) => new TypeBinding(categorySet);
    }
}

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly Dictionary<ElementId, Element> elements = new();
        private readonly Units units;
        private long lastId;

        internal Document(Autodesk.Revit.ApplicationServices.Application application, Units units)
        {
            Application = application;
            this.units = units;
            Settings = new Settings();
            ParameterBindings = new BindingMap(this);
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }

        public Settings Settings { get; }

        public BindingMap ParameterBindings { get; }

        /// <summary>
        /// This returns the document's own Units object, so changes made to it apply at once.
        /// Revit's GetUnits gives a copy, which takes effect only when passed back through
        /// Document.SetUnits.
        /// </summary>
        public Units GetUnits() => units;

        public Element GetElement(ElementId id) => id is not null && elements.TryGetValue(id, out var element) ? element : null;

        /// <summary>Deletes the element; a shared parameter's binding goes with it.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            if (!elements.Remove(elementId))
                throw new ArgumentException($"The element {elementId} does not exist in the document.", nameof(elementId));
            ParameterBindings.RemoveDefinitionOf(elementId);
            // The list holds only the given id. Revit's Delete also returns the ids of elements
            // deleted along with it.
            return new List<ElementId> { elementId };
        }

        internal T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(++lastId);
            element.Document = this;
            elements.Add(element.Id, element);
            return element;
        }

        internal IEnumerable<Element> Elements => elements.Values;
    }

    public class Settings
    {
        public Categories Categories { get; } = new Categories();
    }

    public enum BuiltInCategory
    {
        OST_GenericModel = -2000151,
        OST_Walls = -2000011,
    }

    public class Categories
    {
        private readonly Dictionary<BuiltInCategory, Category> categories = new();

        public Category get_Item(BuiltInCategory categoryId)
        {
            // Only the two members of the stub's BuiltInCategory pass this check, and any other
            // cast value throws, though Revit defines many more built-in categories.
            if (!Enum.IsDefined(categoryId))
                throw new ArgumentException($"{categoryId} is not a category of the document.", nameof(categoryId));
            if (!categories.TryGetValue(categoryId, out var category))
                categories.Add(categoryId, category = new Category(categoryId));
            return category;
        }
    }

    public class Category
    {
        internal Category(BuiltInCategory builtInCategory) { Id = new ElementId(builtInCategory); }

        public ElementId Id { get; }
    }

    public class CategorySet
    {
        private readonly List<Category> categories = new();

        public bool Insert(Category item)
        {
            if (Contains(item))
                return false;
            categories.Add(item);
            return true;
        }

        public bool Contains(Category item) => categories.Any(c => c.Id == item?.Id);
    }

    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(long id) { Value = id; }

        public ElementId(BuiltInCategory categoryId) : this((long)categoryId) { }

        public ElementId(BuiltInParameter parameterId) : this((long)parameterId) { }

        public static ElementId InvalidElementId { get; } = new ElementId(-1L);

        public long Value { get; }

        public bool Equals(ElementId other) => other is not null && Value == other.Value;

        public override bool Equals(object obj) => Equals(obj as ElementId);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();

        public static bool operator ==(ElementId left, ElementId right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(ElementId left, ElementId right) => !(left == right);
    }

    public class Element
    {
        private readonly Dictionary<ElementId, object> values = new();

        public ElementId Id { get; internal set; }

        public virtual string Name { get; set; } = string.Empty;

        public Document Document { get; internal set; }

        public Category Category { get; internal set; }

        public Parameter get_Parameter(BuiltInParameter parameterId) => Find(d => d.BuiltInParameter == parameterId && parameterId != BuiltInParameter.INVALID);

        /// <summary>The parameter of an internal definition, or of a shared parameter's external definition by its GUID.</summary>
        public Parameter get_Parameter(Definition definition) => definition is ExternalDefinition external
            ? get_Parameter(external.GUID)
            : Find(d => d == definition);

        public Parameter get_Parameter(Guid guid) => Find(d => d.Guid == guid && guid != Guid.Empty);

        public Parameter LookupParameter(string name) => Find(d => d.Name == name);

        public ParameterMap ParametersMap => new ParameterMap(Definitions().Select(d => new Parameter(this, d)).ToList());

        internal object GetValue(InternalDefinition definition) => values.TryGetValue(definition.Id, out var value) ? value : null;

        internal void SetValue(InternalDefinition definition, object value) { values[definition.Id] = value; }

        /// <summary>An element of a category carries the built-in parameters and those bound to instances of its category.</summary>
        private IEnumerable<InternalDefinition> Definitions() => Category is null
            ? Enumerable.Empty<InternalDefinition>()
            : InternalDefinition.BuiltIns.Concat(Document.ParameterBindings.InstanceDefinitionsOf(Category));

        private Parameter Find(Func<InternalDefinition, bool> match) => Definitions().Where(match).Select(d => new Parameter(this, d)).FirstOrDefault();
    }

    public class ElementType : Element
    {
    }

    public class ImageType : ElementType
    {
    }

    public class Material : Element
    {
        public static ElementId Create(Document document, string name)
        {
            if (new FilteredElementCollector(document).OfClass(typeof(Material)).Any(m => m.Name == name))
                throw new ArgumentException($"The name '{name}' is already in use as a material element name.", nameof(name));
            return document.Add(new Material { Name = name }).Id;
        }
    }

    public class DirectShape : Element
    {
        public static DirectShape CreateElement(Document document, ElementId categoryId)
        {
            var category = document.Settings.Categories.get_Item((BuiltInCategory)categoryId.Value);
            return document.Add(new DirectShape { Category = category });
        }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> elements;

        public FilteredElementCollector(Document document) { elements = document.Elements; }

        public FilteredElementCollector OfClass(Type type)
        {
            elements = elements.Where(type.IsInstanceOfType);
            return this;
        }

        /// <summary>
        /// Enumerating with no filter applied yields every element here, whereas Revit throws in
        /// that case.
        /// </summary>
        public IEnumerator<Element> GetEnumerator() => elements.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    public class ElectricalLoadClassification : Element
    {
    }
}

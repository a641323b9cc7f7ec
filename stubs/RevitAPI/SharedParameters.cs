// Stand-in for Autodesk Revit's API (RevitAPI.dll), which no registry serves: shared parameter files and parameter bindings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Revit's shared parameter file: tab-separated lines of groups and parameters, written again on each change.</summary>
    public class DefinitionFile
    {
        internal DefinitionFile(string filename)
        {
            Filename = filename;
            Groups = new DefinitionGroups(this);
            var groupsById = new Dictionary<string, DefinitionGroup>();
            foreach (var fields in File.ReadLines(filename).Select(line => line.Split('\t')))
            {
                if (fields[0] == "GROUP")
                    groupsById[fields[1]] = Groups.Add(fields[2]);
                else if (fields[0] == "PARAM")
                    groupsById[fields[5]].Definitions.Add(new ExternalDefinition(fields[2], new ForgeTypeId(fields[3]), Guid.Parse(fields[1]))
                    {
                        Visible = fields[6] == "1",
                        Description = fields[7],
                        UserModifiable = fields[8] == "1",
                    });
            }
        }

        public string Filename { get; }

        public DefinitionGroups Groups { get; }

        internal void Save()
        {
            var groups = Groups.ToList();
            var lines = new List<string> { "# This is a Revit shared parameter file.", "# Do not edit manually.", "*META\tVERSION\tMINVERSION", "META\t2\t1", "*GROUP\tID\tNAME" };
            lines.AddRange(groups.Select((group, i) => $"GROUP\t{i + 1}\t{group.Name}"));
            lines.Add("*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE\tHIDEWHENNOVALUE");
            lines.AddRange(groups.SelectMany((group, i) => group.Definitions.Cast<ExternalDefinition>().Select(d =>
                $"PARAM\t{d.GUID}\t{d.Name}\t{d.GetDataType().TypeId}\t\t{i + 1}\t{(d.Visible ? 1 : 0)}\t{d.Description}\t{(d.UserModifiable ? 1 : 0)}\t0")));
            File.WriteAllLines(Filename, lines);
        }
    }

    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private readonly DefinitionFile file;
        private readonly List<DefinitionGroup> groups = new();

        internal DefinitionGroups(DefinitionFile file) { this.file = file; }

        public DefinitionGroup Create(string name)
        {
            if (string.IsNullOrEmpty(name) || groups.Any(g => g.Name == name))
                throw new ArgumentException($"The group name '{name}' is empty or already in use.", nameof(name));
            var group = Add(name);
            file.Save();
            return group;
        }

        internal DefinitionGroup Add(string name)
        {
            var group = new DefinitionGroup(file, name);
            groups.Add(group);
            return group;
        }

        public IEnumerator<DefinitionGroup> GetEnumerator() => groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(DefinitionFile file, string name)
        {
            Name = name;
            Definitions = new Definitions(file);
        }

        public string Name { get; }

        public Definitions Definitions { get; }
    }

    public class Definitions : IEnumerable<Definition>
    {
        private readonly DefinitionFile file;
        private readonly List<Definition> definitions = new();

        internal Definitions(DefinitionFile file) { this.file = file; }

        /// <summary>A definition with the GUID of the options, or a new one where they leave it empty.</summary>
        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            if (string.IsNullOrEmpty(options.Name) || definitions.Any(d => d.Name == options.Name))
                throw new ArgumentException($"The parameter name '{options.Name}' is empty or already in use.", nameof(options));
            var definition = Add(new ExternalDefinition(options.Name, options.DataType, options.GUID == Guid.Empty ? Guid.NewGuid() : options.GUID)
            {
                Description = options.Description,
                UserModifiable = options.UserModifiable,
                Visible = options.Visible,
            });
            file.Save();
            return definition;
        }

        internal Definition Add(Definition definition)
        {
            definitions.Add(definition);
            return definition;
        }

        public IEnumerator<Definition> GetEnumerator() => definitions.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType)
        {
            Name = name;
            DataType = dataType;
        }

        public string Name { get; set; }

        internal ForgeTypeId DataType { get; }

        public Guid GUID { get; set; }

        public string Description { get; set; } = string.Empty;

        public bool UserModifiable { get; set; } = true;

        public bool Visible { get; set; } = true;
    }

    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string name, ForgeTypeId dataType, Guid guid) : base(name, dataType, new ForgeTypeId()) { GUID = guid; }

        public Guid GUID { get; }

        public string Description { get; internal set; }

        public bool UserModifiable { get; internal set; }

        public bool Visible { get; internal set; }
    }

    public abstract class Binding
    {
    }

    public abstract class ElementBinding : Binding
    {
        private protected ElementBinding(CategorySet categories) { Categories = categories; }

        public CategorySet Categories { get; set; }
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categorySet) : base(categorySet) { }
    }

    public class TypeBinding : ElementBinding
    {
        public TypeBinding(CategorySet categorySet) : base(categorySet) { }
    }

    public class DefinitionBindingMap
    {
        private protected readonly List<(InternalDefinition Definition, Binding Binding)> entries = new();

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(entries.ToList());
    }

    public class BindingMap : DefinitionBindingMap
    {
        private readonly Document document;

        internal BindingMap(Document document) { this.document = document; }

        /// <summary>
        /// Makes the document's SharedParameterElement of a shared parameter's definition and binds its internal definition;
        /// false where a parameter of that GUID is bound already.
        /// </summary>
        public virtual bool Insert(Definition key, Binding item, ForgeTypeId groupTypeId)
        {
            if (key is not ExternalDefinition external)
                throw new NotSupportedException("The Revit stand-in binds the definitions of shared parameter files only.");
            if (entries.Any(e => e.Definition.Guid == external.GUID))
                return false;
            var element = document.Add(new SharedParameterElement { Name = external.Name, GuidValue = external.GUID });
            element.Definition = new InternalDefinition(element.Id, external.Name, external.GetDataType(), groupTypeId, external.GUID);
            entries.Add((element.Definition, item));
            return true;
        }

        internal void RemoveDefinitionOf(ElementId id) => entries.RemoveAll(e => e.Definition.Id == id);

        internal IEnumerable<InternalDefinition> InstanceDefinitionsOf(Category category) =>
            entries.Where(e => e.Binding is InstanceBinding binding && binding.Categories.Contains(category)).Select(e => e.Definition);
    }

    public class DefinitionBindingMapIterator
    {
        private readonly IList<(InternalDefinition Definition, Binding Binding)> entries;
        private int index = -1;

        internal DefinitionBindingMapIterator(IList<(InternalDefinition, Binding)> entries) { this.entries = entries; }

        public Definition Key => entries[index].Definition;

        public object Current => entries[index].Binding;

        public bool MoveNext() => ++index < entries.Count;

        public void Reset() { index = -1; }
    }
}

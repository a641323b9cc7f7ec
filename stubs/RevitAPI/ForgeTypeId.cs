// Stand-in for Autodesk Revit's API (RevitAPI.dll), which no registry serves: the identifier of specs, groups, units and symbols.
using System;

namespace Autodesk.Revit.DB
{
    public class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        /// <summary>The empty identifier.</summary>
        public ForgeTypeId() : this(string.Empty) { }

        public ForgeTypeId(string typeId) { TypeId = typeId ?? throw new ArgumentNullException(nameof(typeId)); }

        public string TypeId { get; }

        public bool Empty() => TypeId.Length == 0;

        public bool Equals(ForgeTypeId other) => other is not null && TypeId == other.TypeId;

        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);

        public override int GetHashCode() => TypeId.GetHashCode();

        public override string ToString() => TypeId;

        public static bool operator ==(ForgeTypeId left, ForgeTypeId right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(ForgeTypeId left, ForgeTypeId right) => !(left == right);

        /// <summary>Whether the id names a thing of one kind, by the namespace before its colon, such as "autodesk.unit.unit".</summary>
        internal bool IsOfKind(string kind) => TypeId.StartsWith(kind + ":", StringComparison.Ordinal) || TypeId.StartsWith(kind + ".", StringComparison.Ordinal);

        /// <summary>The name between the colon and the version, such as "squareMeters".</summary>
        internal string Name => TypeId.Substring(TypeId.IndexOf(':') + 1, TypeId.LastIndexOf('-') - TypeId.IndexOf(':') - 1);
    }
}

/*
 * Wraps Revit's ForgeTypeId in a ForgeParameterType struct that converts implicitly both ways and
 * compares through equality operators that accept either type on either side. Extension methods
 * turn a ForgeTypeId, or the data type a Definition reports through GetDataType, into that
 * wrapper. ToString searches the Values dictionary, built once from ForgeParameterTypeId through
 * SharedUtils, for a name. GetReferenceType compares the wrapped id with a set of
 * ForgeParameterTypeId entries and falls back to typeof(double).
 */
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Extension for <see cref="ForgeParameterTypeId"/> values.
    /// </summary>
    public static class ExtensionForgeParameterTypeId
    {
        /// <summary>
        /// Converts implicitly to ForgeParameterType and delegates, so a raw ForgeTypeId gets the
        /// same result as the wrapper's own GetReferenceType.
        /// </summary>
        public static Type GetReferenceType(this ForgeTypeId forgeTypeId) => ((ForgeParameterType)forgeTypeId).GetReferenceType();

        /// <summary>
        /// GetDataType returns a ForgeTypeId, which the implicit conversion wraps on return.
        /// </summary>
        public static ForgeParameterType GetForgeParameterType(this Definition definition) => definition.GetDataType();

        /// <summary>
        /// Filled once, when the class is first initialized; ForgeParameterType.ToString reads it
        /// on every call.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, ForgeParameterType> Values { get; } = SharedUtils.GetPropertiesValues<ForgeParameterType>(typeof(ForgeParameterTypeId));
    }
}

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Mirrors ForgeGroupType: it has one ForgeTypeId field and leaves Equals and GetHashCode to
    /// ValueType, so the mixed operators cast the ForgeTypeId side before comparing.
    /// </summary>
    public struct ForgeParameterType
    {
        private readonly ForgeTypeId value;

        private ForgeParameterType(ForgeTypeId value)
        {
            this.value = value;
        }

        public static implicit operator ForgeParameterType(ForgeTypeId value)
        {
            return new ForgeParameterType(value);
        }

        public static implicit operator ForgeTypeId(ForgeParameterType type)
        {
            return type.value;
        }

        public static bool operator ==(ForgeTypeId lhs, ForgeParameterType rhs)
        {
            return rhs.Equals((ForgeParameterType)lhs);
        }

        public static bool operator !=(ForgeTypeId lhs, ForgeParameterType rhs)
        {
            return !rhs.Equals((ForgeParameterType)lhs);
        }

        public static bool operator ==(ForgeParameterType lhs, ForgeTypeId rhs)
        {
            return lhs.Equals((ForgeParameterType)rhs);
        }

        public static bool operator !=(ForgeParameterType lhs, ForgeTypeId rhs)
        {
            return !lhs.Equals((ForgeParameterType)rhs);
        }

        public static bool operator ==(ForgeParameterType lhs, ForgeParameterType rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ForgeParameterType lhs, ForgeParameterType rhs)
        {
            return !lhs.Equals(rhs);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var allTypeIds = ExtensionForgeParameterTypeId.Values;
            if (allTypeIds.ContainsValue(this.value))
            {
                // Copied to a local because a lambda in a struct member cannot capture this.
                var local = this;
                return allTypeIds.Keys.LastOrDefault(k => allTypeIds[k].Equals(local));
            }
            return base.ToString();
        }

        public Type GetReferenceType()
        {
            if (Equals(ForgeParameterTypeId.Reference.Material))
                return typeof(Material);
            else
            if (Equals(ForgeParameterTypeId.Reference.LoadClassification))
                return typeof(Autodesk.Revit.DB.Electrical.ElectricalLoadClassification);
            else
            if (Equals(ForgeParameterTypeId.Reference.Image))
                return typeof(ImageType);
            else
            if (Equals(ForgeParameterTypeId.Boolean.YesNo))
                return typeof(bool);
            else
            if (Equals(ForgeParameterTypeId.Int.Integer))
                return typeof(int);
            else
            if (Equals(ForgeParameterTypeId.Int.NumberOfPoles))
                return typeof(int);
            else
            if (Equals(ForgeParameterTypeId.String.MultilineText))
                return typeof(string);
            else
            if (Equals(ForgeParameterTypeId.String.Text))
                return typeof(string);
            else
            if (Equals(ForgeParameterTypeId.String.Url))
                return typeof(string);

            // Reached by any id that matched none of the comparisons above, including
            // default(ForgeParameterType).
            return typeof(double);
        }
    }
}

/*
 * Wraps a Revit ForgeTypeId in a struct that converts implicitly both ways, so unit ids compare
 * with == and != in any mix of the two types. ToString names the id using a table built from
 * ForgeUnitTypeId.
 */
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class ExtensionForgeUnitTypeId
    {
        /// <summary>
        /// Built once on first use and shared by every ToString call.
        /// </summary>
        public static Dictionary<string, ForgeUnitType> Values { get; } = SharedUtils.GetPropertiesValues<ForgeUnitType>(typeof(ForgeUnitTypeId));
    }

    public struct ForgeUnitType
    {
        private readonly ForgeTypeId value;

        private ForgeUnitType(ForgeTypeId value)
        {
            this.value = value;
        }

        public static implicit operator ForgeUnitType(ForgeTypeId value)
        {
            return new ForgeUnitType(value);
        }

        public static implicit operator ForgeTypeId(ForgeUnitType type)
        {
            return type.value;
        }


        /// <summary>
        /// Mixed comparisons wrap the ForgeTypeId first, so every operator ends in Equals.
        /// </summary>
        public static bool operator ==(ForgeTypeId lhs, ForgeUnitType rhs)
        {
            return rhs.Equals((ForgeUnitType)lhs);
        }

        public static bool operator !=(ForgeTypeId lhs, ForgeUnitType rhs)
        {
            return !rhs.Equals((ForgeUnitType)lhs);
        }

        public static bool operator ==(ForgeUnitType lhs, ForgeTypeId rhs)
        {
            return lhs.Equals((ForgeUnitType)rhs);
        }

        public static bool operator !=(ForgeUnitType lhs, ForgeTypeId rhs)
        {
            return !lhs.Equals((ForgeUnitType)rhs);
        }

        public static bool operator ==(ForgeUnitType lhs, ForgeUnitType rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ForgeUnitType lhs, ForgeUnitType rhs)
        {
            return !lhs.Equals(rhs);
        }

        /// <summary>
        /// Default struct equality compares the wrapped id field.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            var allTypeIds = ExtensionForgeUnitTypeId.Values;

            if (allTypeIds.ContainsValue(value))
            {
                // A lambda cannot capture this in a struct, so a copy is used.
                var local = this;
                // When several names hold equal ids, the last key enumerated wins.
                return allTypeIds.Keys.LastOrDefault(k => allTypeIds[k].Equals(local));
            }

            // Ids not in the table give the default struct text.
            return base.ToString();
        }
    }
}

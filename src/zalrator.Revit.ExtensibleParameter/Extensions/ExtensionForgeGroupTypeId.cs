/*
 * Extension methods read a definition's group type id as a ForgeGroupType and write one back onto
 * an internal definition. Values holds a name-to-value dictionary that SharedUtils builds from the
 * ForgeGroupTypeId type, computed once when the class first initializes.
 */
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// ExtensionForgeGroupTypeId
    /// </summary>
    public static class ExtensionForgeGroupTypeId
    {
        /// <summary>
        /// GetForgeGroupTypeId
        /// </summary>
        public static ForgeGroupType GetForgeGroupTypeId(this Definition definition)
        {
            return definition.GetGroupTypeId();
        }

        /// <summary>
        /// SetForgeGroupTypeId
        /// </summary>
        public static void SetForgeGroupTypeId(this InternalDefinition definition, ForgeGroupType forgeGroupType)
        {
            definition.SetGroupTypeId(forgeGroupType);
        }

        /// <summary>
        /// Values
        /// </summary>
        public static Dictionary<string, ForgeGroupType> Values { get; } = SharedUtils.GetPropertiesValues<ForgeGroupType>(typeof(ForgeGroupTypeId));
    }
}

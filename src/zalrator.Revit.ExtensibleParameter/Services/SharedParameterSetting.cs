using Autodesk.Revit.DB;

using System;

namespace zalrator.Revit.ExtensibleParameter.Services
{
    /// <summary>
    /// SharedParameterSetting
    /// </summary>
    public class SharedParameterSetting
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Type
        /// </summary>
        public ForgeParameterType Type { get; set; }
        /// <summary>
        /// Group
        /// </summary>
        public ForgeGroupType Group { get; set; }
        /// <summary>
        /// BuiltInCategory
        /// </summary>
        public BuiltInCategory[] Categorys { get; set; }
        /// <summary>
        /// Is Instance Parameter
        /// </summary>
        public bool Isntance { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Visible
        /// </summary>
        [System.Obsolete("Breaking change on Revit 2023 deprecated, does not work. Use Extensible Storage to store hidden values.")]
        public bool Visible { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// UserModifiable
        /// </summary>
        public bool UserModifiable { get; set; } = true;
    }
}

using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Services
{
    /// <summary>
    /// GlobalParameterSetting
    /// </summary>
    public class GlobalParameterSetting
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
        /// Value
        /// </summary>
        public object Value { get; set; }
    }
}

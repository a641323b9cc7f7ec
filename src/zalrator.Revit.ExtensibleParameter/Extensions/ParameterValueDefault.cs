using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// ParameterValueDefault
    /// </summary>
    public partial class ParameterValueDefault
    {
        /// <summary>
        /// Integer
        /// </summary>
        public static int Integer { get; } = 0;
        /// <summary>
        /// Double
        /// </summary>
        public static double Double { get; } = 0;
        /// <summary>
        /// String
        /// </summary>
        public static string String { get; } = "";
        /// <summary>
        /// ElementId
        /// </summary>
        public static ElementId ElementId { get; } = ElementId.InvalidElementId;
    }
}

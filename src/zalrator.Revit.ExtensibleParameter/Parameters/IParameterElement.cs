using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// The element and the parameter that hold a value.
    /// </summary>
    /// <typeparam name="T">Type of the parameter</typeparam>
    public interface IParameterElement<T>
    {
        /// <summary>
        /// Gets the element.
        /// </summary>
        Element GetElement();

        /// <summary>
        /// Gets the parameter.
        /// </summary>
        T GetParameter();
    }
}

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// Format and validation of a value given as text.
    /// </summary>
    public interface IParameterFormatOptions
    {
        /// <summary>
        /// Forge FormatOptions
        /// </summary>
        ForgeFormatOptions ForgeFormatOptions { get; set; }
    }
}

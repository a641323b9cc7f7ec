using System;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// A parameter whose value is read and written as an <see cref="object"/>.
    /// </summary>
    public interface IParameterFactory
    {
        /// <summary>
        /// Name of the parameter.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Value of the parameter.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Type of the value, from the parameter's data type.
        /// </summary>
        Type GetValueType();

        /// <summary>
        /// Sets the empty value of the parameter's storage.
        /// </summary>
        void ClearValue();

        /// <summary>
        /// Whether the value is the empty value of the parameter's storage; null without a parameter.
        /// </summary>
        bool? IsValueClear();

        /// <summary>
        /// Sets the default value of the value's type.
        /// </summary>
        void DefaultValue();

        /// <summary>
        /// Whether the parameter has a value.
        /// </summary>
        bool HasValue();
    }

    /// <summary>
    /// A parameter whose value is read and written as <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">Type of value</typeparam>
    public interface IParameterFactory<T>
    {
        /// <summary>
        /// Value of the parameter.
        /// </summary>
        T Value { get; set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        T GetValue();

        /// <summary>
        /// Sets the value.
        /// </summary>
        void SetValue(T value);
    }
}

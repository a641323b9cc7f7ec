using System;
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// Provides a set of static (Shared in Visual Basic) methods for <see cref="Parameter"/>.
    /// </summary>
    public static class ParameterFactoryExtension
    {
        /// <summary>
        /// Get Parameter value using <typeparamref name="T"/> type. 
        /// </summary>
        /// <typeparam name="T">Type of the value</typeparam>
        /// <param name="parameter">Parameter</param>
        /// <returns></returns>
        public static T GetValue<T>(this Parameter parameter)
        {
            // Null options: text is returned raw and other values use Revit's own value string.
            return parameter.GetValue<T>(null);
        }

        /// <summary>
        /// Get Parameter value using <typeparamref name="T"/> type. 
        /// </summary>
        /// <typeparam name="T">Type of the value</typeparam>
        /// <param name="parameter">Parameter</param>
        /// <param name="options">Format and Validation</param>
        /// <returns></returns>
        public static T GetValue<T>(this Parameter parameter, ForgeFormatOptions options)
        {
            object value = default;
            Type type = typeof(T);

            // The reader is picked by an exact match on T. Bool is true for any positive integer.
            // An Element subclass is resolved by id in the document of the parameter's element.
            // Any other T leaves value null.
            if (type.Equals(typeof(bool)))
                value = parameter.AsInteger() > 0; // Boolean = 1 yesNo
            else if (type.Equals(typeof(int)))
                value = parameter.AsInteger();
            else if (type.Equals(typeof(string)))
                value = parameter.AsFormattedString(options);
            else if (type.Equals(typeof(double)))
                value = parameter.AsDouble();
            else if (type.Equals(typeof(ElementId)))
                value = parameter.AsElementId();
            else if (typeof(Element).IsAssignableFrom(type))
                value = parameter.Element.Document.GetElement(parameter.AsElementId());
            else if (type.Equals(typeof(Color)))
                value = parameter.AsColor();

            // Only null returns default(T). A boxed false or 0 is not null and goes on to the
            // cast.
            if (value == default)
            {
                return default(T);
            }

            // A value already of type T is returned as is. Otherwise Convert.ChangeType is
            // attempted, and it throws if no conversion exists.
            return value is T typed ? typed : (T)Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Get the value as string using unit placeholder.
        /// </summary>
        /// <returns>string value formatted as unit placeholder</returns>
        public static string AsValueString(this Parameter parameter, ForgeFormatOptions options)
        {
            return parameter.AsFormattedString(options);
        }

        /// <summary>
        /// Get the value as string mount a string using the options <see cref="ForgeFormatOptions"/>.
        /// </summary>
        /// <returns>string formatted with value and units</returns>
        private static string AsFormattedString(this Parameter parameter, ForgeFormatOptions options = null)
        {
            // Text is returned raw and doubles honour the options. All other storage types use
            // Revit's AsValueString.
            if(Autodesk.Revit.DB.StorageType.String == parameter.StorageType)
                return parameter.AsString();

            if(Autodesk.Revit.DB.StorageType.Double == parameter.StorageType)
                return parameter.AsDoubleString(options);

            return parameter.AsValueString();
        }

        /// <summary>
        /// Get the double value formatted as string
        /// </summary>
        /// <returns>string value formatted as double placeholder</returns>
        private static string AsDoubleString(this Parameter parameter, ForgeFormatOptions options = null)
        {
            // With options, the raw double is formatted by them. Without options, Revit's
            // AsValueString formats it with the document's units.
            if (options is not null)
            {
                var value = parameter.AsDouble();
                return options.Format(value);
            }
            return parameter.AsValueString();
        }

        /// <summary>
        /// Sets the <typeparamref name="T"/> value on the parameter.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool SetValue<T>(this Parameter parameter, T value)
        {
            // Boxing routes every T through the object dispatcher, so unsupported types return
            // false.
            return parameter.SetValue((object)value);
        }

        /// <summary>
        /// Sets the <typeparamref name="T"/> value on the parameter.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="options">Format and Validation</param>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool SetValue<T>(this Parameter parameter, T value, ForgeFormatOptions options)
        {
            return parameter.SetValue((object)value, options);
        }

        /// <summary>
        /// Sets the <typeparamref name="object"/> value on the parameter.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetValue(this Parameter parameter, object value)
        {
            return parameter.SetValue(value, null);
        }

        /// <summary>
        /// Sets the <typeparamref name="object"/> value on the parameter.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="options">Format and Validation</param>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetValue(this Parameter parameter, object value, ForgeFormatOptions options)
        {
            // Null clears the parameter to the default of its storage type.
            if (value == null)
                return parameter.SetValueClear();

            // The runtime type must match exactly. A long, float or decimal is not converted and
            // returns false.
            var type = value.GetType();

            // True and false are written as 1 and 0 through the integer setter.
            if (type.Equals(typeof(bool)))
                return parameter.Set((bool)value ? 1 : 0);
            if (type.Equals(typeof(int)))
                return parameter.Set((int)value);
            if (type.Equals(typeof(double)))
                return parameter.Set((double)value);
            if (type.Equals(typeof(string)))
                return parameter.SetString((string)value, options);
            if (type.Equals(typeof(ElementId)))
                return parameter.Set((ElementId)value);
            // An element is written by its Id.
            if (typeof(Element).IsAssignableFrom(type))
                return parameter.Set(((Element)value).Id);
            // A color becomes hex text, so only a string parameter accepts it.
            if (type.Equals(typeof(Color)))
                return parameter.Set((Color)value);

            return false;
        }

        /// <summary>
        /// Sets the value as a string.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetString(this Parameter parameter, string value, ForgeFormatOptions options = null)
        {
            // Parsing follows the storage type. Bool and int specs that share integer storage are
            // told apart further down by the spec reference type.
            switch (parameter.StorageType)
            {
                case Autodesk.Revit.DB.StorageType.Integer:
                    return parameter.SetIntegerAsString(value);
                case Autodesk.Revit.DB.StorageType.Double:
                    return parameter.SetDoubleAsString(value, options);
                case Autodesk.Revit.DB.StorageType.String:
                    return parameter.Set(value);
                case Autodesk.Revit.DB.StorageType.ElementId:
                    return parameter.SetElementIdAsString(value);
            }
            // StorageType.None falls back to Revit's SetValueString.
            return parameter.SetValueString(value);
        }

        /// <summary>
        /// Sets the integer as a string.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetIntegerAsString(this Parameter parameter, string value)
        {
            var forgeParameterType = parameter.Definition.GetForgeParameterType();
            Type type = forgeParameterType.GetReferenceType();

            // Yes/No words come before numeric parsing. So they set 1 or 0 on any integer
            // parameter, not only on yes/no specs.
            if (ParameterValueDefault.Utils.IsNoString(value))
            {
                return parameter.Set(0); // zero is no
            }
            if (ParameterValueDefault.Utils.IsYesString(value))
            {
                return parameter.Set(1); // one is yes
            }

            // A yes/no spec clamps parsed numbers to 0..1: "7" stores 1 and "-2" stores 0.
            // Unparsable text returns false and writes nothing.
            if (int.TryParse(value, out int valueInt))
            {
                if (type.Equals(typeof(bool)))
                {
                    valueInt = Math.Max(Math.Min(valueInt, 1), 0);
                }
                return parameter.Set(valueInt);
            }
            return false;
        }

        /// <summary>
        /// Sets the ElementId as a string name in Revit document.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetElementIdAsString(this Parameter parameter, string value)
        {
            // Any exception in lookup or assignment is swallowed and reported as false. A name
            // with no matching element also returns false.
            try
            {
                var forgeParameterType = parameter.Definition.GetForgeParameterType();
                Type type = forgeParameterType.GetReferenceType();
                // The lookup uses the spec's reference type together with the given name, in the
                // document of the parameter's element.
                Element element = ParameterValueDefault.Utils.GetElementByName(parameter.Element.Document, type, value);
                if(element is not null)
                {
                    return parameter.Set(element.Id);
                }
            }
            catch 
            {
            }
            return false;
        }

        /// <summary>
        /// Sets the double as a string.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetDoubleAsString(this Parameter parameter, string value, ForgeFormatOptions options = null)
        {
            // Only double specs are parsed. A double-stored parameter whose spec reference type is
            // something else returns false.
            var forgeParameterType = parameter.Definition.GetForgeParameterType();
            Type type = forgeParameterType.GetReferenceType();
            bool isValueType = type.Equals(typeof(double));
            if (isValueType)
            {
                // The options get the first try. When they are null or reject the text, Revit's
                // SetValueString parses it with the document's units.
                if (options is not null && options.TryParse(value, out double valueDouble))
                {
                    return parameter.SetValue(valueDouble);
                }
                return parameter.SetValueString(value);
            }
            return false;
        }

        /// <summary>
        /// Sets the empty value on the parameter.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool SetValueClear(this Parameter parameter)
        {
            // Resets to the ParameterValueDefault of the storage type. None storage writes nothing
            // and returns false.
            switch (parameter.StorageType)
            {
                case Autodesk.Revit.DB.StorageType.Integer:
                    return parameter.Set(ParameterValueDefault.Integer);
                case Autodesk.Revit.DB.StorageType.Double:
                    return parameter.Set(ParameterValueDefault.Double);
                case Autodesk.Revit.DB.StorageType.ElementId:
                    return parameter.Set(ParameterValueDefault.ElementId);
                case Autodesk.Revit.DB.StorageType.String:
                    return parameter.Set(ParameterValueDefault.String);
            }
            return false;
        }

        /// <summary>
        /// Check is the parameter value is empty.
        /// </summary>
        /// <returns>Return True is the parameter is empty</returns>
        public static bool IsValueClear(this Parameter parameter)
        {
            // Doubles are compared exactly against the default. ElementId and String values also
            // count null as clear.
            switch (parameter.StorageType)
            {
                case Autodesk.Revit.DB.StorageType.Integer:
                    return parameter.AsInteger() == ParameterValueDefault.Integer;
                case Autodesk.Revit.DB.StorageType.Double:
                    return parameter.AsDouble() == ParameterValueDefault.Double;
                case Autodesk.Revit.DB.StorageType.ElementId:
                    return parameter.AsElementId() == null || parameter.AsElementId() == ParameterValueDefault.ElementId;
                case Autodesk.Revit.DB.StorageType.String:
                    return parameter.AsString() == null || parameter.AsString() == ParameterValueDefault.String;
            }
            return false;
        }
    }

    /// <summary>
    /// A string view of a parameter. ForgeFormatOptions, which may be null, shapes both the
    /// formatting on read and the parsing on write.
    /// </summary>
    public class ParameterStringFactory : ParameterFactory<string>, IParameterFormatOptions
    {
        public ParameterStringFactory(Parameter parameter) : base(parameter)
        {
        }

        public ParameterStringFactory(Element element, BuiltInParameter builtInParameter) : base(element, builtInParameter)
        {
        }

        public ParameterStringFactory(Element element, Definition definition) : base(element, definition)
        {
        }

        public ParameterStringFactory(Element element, Guid guid) : base(element, guid)
        {
        }

        public ParameterStringFactory(Element element, string name) : base(element, name)
        {
        }

        public ForgeFormatOptions ForgeFormatOptions { get; set; }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public override void SetValue(string value)
        {
            Parameter parameter = GetParameter();
            // Without a bound parameter, the text is held locally by the base class.
            if (parameter is null)
                base.SetValue(value);
            else
                parameter.SetValue(value, ForgeFormatOptions);
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public override string GetValue()
        {
            Parameter parameter = GetParameter();
            if (parameter is null)
                return base.GetValue();
            // Unlike the base ToString, this read applies ForgeFormatOptions.
            return parameter.GetValue<string>(ForgeFormatOptions);
        }
    }
}

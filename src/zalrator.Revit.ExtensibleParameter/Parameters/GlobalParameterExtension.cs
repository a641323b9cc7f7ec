using System;
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// Provides a set of static (Shared in Visual Basic) methods for <see cref="GlobalParameter"/> with <see cref="Options"/>.
    /// </summary>
    public static class GlobalParameterFactoryExtension
    {
        /// <summary>
        /// Get GlobalParameter value using <typeparamref name="T"/> type. 
        /// </summary>
        /// <typeparam name="T">Type of the value</typeparam>
        /// <param name="parameter">GlobalParameter</param>
        /// <returns></returns>
        public static T GetValue<T>(this GlobalParameter parameter)
        {
            // Passes null options, so non-text values are formatted with the document's unit
            // settings instead of ForgeFormatOptions.
            return parameter.GetValue<T>(default(ForgeFormatOptions));
        }

        /// <summary>
        /// Get GlobalParameter value using <typeparamref name="T"/> type. 
        /// </summary>
        /// <typeparam name="T">Type of the value</typeparam>
        /// <param name="parameter">GlobalParameter</param>
        /// <param name="options">Format and Validation</param>
        /// <returns></returns>
        public static T GetValue<T>(this GlobalParameter parameter, ForgeFormatOptions options)
        {
            object value = default;
            Type type = typeof(T);

            // The reader is picked by an exact match on T. Bool is true for any positive integer,
            // so 2 also reads as true. An Element subclass is resolved through the stored
            // ElementId. Any other T leaves value null.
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
                value = parameter.Document.GetElement(parameter.AsElementId());
            else if (type.Equals(typeof(Color)))
                value = parameter.AsColor();

            // This compares the boxed object with null only. A boxed false or 0 is not null and
            // goes on to the cast. An unsupported T, a null string or a missing element returns
            // default(T).
            if (value == default)
            {
                return default(T);
            }

            // A value already of type T is returned as is. Otherwise Convert.ChangeType is tried,
            // and it throws if no conversion exists.
            return value is T typed ? typed : (T)Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Get the value as integer.
        /// </summary>
        /// <returns>
        /// if none <see cref="ParameterValueDefault.Integer"/> 
        /// </returns>
        public static int AsInteger(this GlobalParameter globalParameter)
        {
            // A value that is not an IntegerParameterValue yields the default and is not
            // converted. This includes the value of a double or string global parameter.
            if (globalParameter.GetValue() is IntegerParameterValue value)
                return value.Value;
            return ParameterValueDefault.Integer;
        }

        /// <summary>
        /// Get the value as double.
        /// </summary>
        /// <returns>
        /// if none <see cref="ParameterValueDefault.Double"/> 
        /// </returns>
        public static double AsDouble(this GlobalParameter globalParameter)
        {
            if (globalParameter.GetValue() is DoubleParameterValue value)
                return value.Value;
            return ParameterValueDefault.Double;
        }

        /// <summary>
        /// Get the value as string.
        /// </summary>
        /// <returns>
        /// if none <see cref="ParameterValueDefault.String"/> 
        /// </returns>
        public static string AsString(this GlobalParameter globalParameter)
        {
            if (globalParameter.GetValue() is StringParameterValue value)
                return value.Value;
            return ParameterValueDefault.String;
        }

        /// <summary>
        /// Get the value as <see cref="ElementId"/>.
        /// </summary>
        /// <returns>
        /// if none <see cref="ParameterValueDefault.ElementId"/> 
        /// </returns>
        public static ElementId AsElementId(this GlobalParameter globalParameter)
        {
            if (globalParameter.GetValue() is ElementIdParameterValue value)
                return value.Value;
            return ParameterValueDefault.ElementId;
        }

        /// <summary>
        /// Get the value as string mount a string using the options <see cref="ForgeFormatOptions"/>.
        /// </summary>
        /// <returns>string formatted with value and units</returns>
        private static string AsFormattedString(this GlobalParameter globalParameter, ForgeFormatOptions options = null)
        {
            // Text-stored values are returned raw. Every other storage type goes through the
            // spec-based formatting below.
            if (Autodesk.Revit.DB.StorageType.String == globalParameter.GetStorageType())
                return globalParameter.AsString();
            return globalParameter.AsValueString(options);
        }

        /// <summary>
        /// Get the double value formatted as string
        /// </summary>
        /// <returns>string value formatted as double placeholder</returns>
        private static string AsDoubleString(this GlobalParameter globalParameter, ForgeFormatOptions options = null)
        {
            // Explicit options win. Without them, the document's unit settings for this definition
            // format the value.
            var value = globalParameter.AsDouble();
            if (options != null)
                return options.Format(value);

            var document = globalParameter.Document;
            return document.GetUnitsConvertFormat(globalParameter.GetDefinition(), value);
        }

        /// <summary>
        /// Get the value as string using unit placeholder.
        /// </summary>
        /// <returns>string value formatted as unit placeholder</returns>
        public static string AsValueString(this GlobalParameter globalParameter)
        {
            return globalParameter.AsValueString(null);
        }

        /// <summary>
        /// Get the value as string using unit placeholder.
        /// </summary>
        /// <returns>string value formatted as unit placeholder</returns>
        public static string AsValueString(this GlobalParameter globalParameter, ForgeFormatOptions options)
        {
            // Dispatch is on the spec's reference type, not the storage type. So a yes/no spec
            // stored as an integer prints the Yes/No labels.
            var forgeParameterType = globalParameter.GetDefinition().GetForgeParameterType();
            Type type = forgeParameterType.GetReferenceType();

            if (type.Equals(typeof(bool)))
            {
                bool value = globalParameter.AsBoolean();
                if (!value)
                    return ParameterValueDefault.Utils.No;
                return ParameterValueDefault.Utils.Yes;
            }
            if (type.Equals(typeof(int)))
                return globalParameter.AsInteger().ToString();
            if (type.Equals(typeof(double)))
                return globalParameter.AsDoubleString(options);
            if (type.Equals(typeof(string)))
                return globalParameter.AsString();
            // An element spec shows the referenced element's name. An empty id falls through to
            // None, and an id with no element gives null.
            if (typeof(Element).IsAssignableFrom(type))
            {
                var elementId = globalParameter.AsElementId();
                if (elementId != ParameterValueDefault.ElementId)
                {
                    var element = globalParameter.Document.GetElement(elementId);
                    return element?.Name;
                }
            }
            return ParameterValueDefault.Utils.None;
        }

        /// <summary>
        /// Gets the storage type of the parameter.
        /// </summary>
        /// <returns>
        /// The <see cref="StorageType"/> of the value: integer, double, string or ElementId. 
        /// Return <see cref="Autodesk.Revit.DB.StorageType.None"/> if the value does not match any type.
        /// </returns>
        public static Autodesk.Revit.DB.StorageType GetStorageType(this GlobalParameter globalParameter)
        {
            // The storage type is inferred from the ParameterValue subclass. Any other kind of
            // value, or null, maps to None. The clear, check and string setters then return false.
            ParameterValue parameterValue = globalParameter.GetValue();

            if(parameterValue is IntegerParameterValue)
                return Autodesk.Revit.DB.StorageType.Integer;

            if(parameterValue is DoubleParameterValue)
                return Autodesk.Revit.DB.StorageType.Double;

            if(parameterValue is StringParameterValue)
                return Autodesk.Revit.DB.StorageType.String;

            if(parameterValue is ElementIdParameterValue)
                return Autodesk.Revit.DB.StorageType.ElementId;

            return Autodesk.Revit.DB.StorageType.None;
        }

        /// <summary>
        /// Gets the value as bool.
        /// </summary>
        /// <returns>
        /// Returns true if the value is equal to 1.
        /// </returns>
        public static bool AsBoolean(this GlobalParameter globalParameter)
        {
            return globalParameter.AsInteger() > 0;
        }

        /// <summary>
        /// Set <see cref="bool"/> in <see cref="GlobalParameter"/> as integer.
        /// </summary>
        /// <param name="value">bool value</param>
        /// <returns>true if the value is set</returns>
        public static bool Set(this GlobalParameter globalParameter, bool value)
        {
            // The value is stored as 1 or 0. This fails when the global parameter does not hold an
            // integer value.
            return globalParameter.Set(value ? 1 : 0);
        }

        /// <summary>
        /// Sets the <typeparamref name="T"/> value on the parameter.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool SetValue<T>(this GlobalParameter parameter, T value)
        {
            // Boxing routes every T through the object dispatcher. Unsupported types return false
            // at run time rather than failing to compile.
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
        public static bool SetValue<T>(this GlobalParameter parameter, T value, ForgeFormatOptions options)
        {
            return parameter.SetValue((object)value, options);
        }

        /// <summary>
        /// Sets the value on the parameter.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool Set(this GlobalParameter globalParameter, int value)
        {
            // This only writes when the current value is already an integer value, so the stored
            // kind never changes and a mismatch returns false. The modified value object is passed
            // back through SetValue to store it.
            if (globalParameter.GetValue() is IntegerParameterValue integerParameterValue)
            {
                integerParameterValue.Value = value;
                globalParameter.SetValue(integerParameterValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the value on the parameter.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool Set(this GlobalParameter globalParameter, double value)
        {
            // Same rule as the integer setter: only an existing double value is overwritten.
            if (globalParameter.GetValue() is DoubleParameterValue doubleParameterValue)
            {
                doubleParameterValue.Value = value;
                globalParameter.SetValue(doubleParameterValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the value on the parameter.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool Set(this GlobalParameter globalParameter, string value)
        {
            if (globalParameter.GetValue() is StringParameterValue stringParameterValue)
            {
                stringParameterValue.Value = value;
                globalParameter.SetValue(stringParameterValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the value on the parameter.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool Set(this GlobalParameter globalParameter, ElementId value)
        {
            if (globalParameter.GetValue() is ElementIdParameterValue elementIdParameterValue)
            {
                elementIdParameterValue.Value = value;
                globalParameter.SetValue(elementIdParameterValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the <typeparamref name="object"/> value on the parameter.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetValue(this GlobalParameter globalParameter, object value)
        {
            return globalParameter.SetValue(value, null);
        }

        /// <summary>
        /// Sets the <typeparamref name="object"/> value on the parameter.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="options">Format and Validation</param>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetValue(this GlobalParameter globalParameter, object value, ForgeFormatOptions options)
        {
            // Null means clear: the parameter is reset to the default of its storage type.
            if (value == null)
                return globalParameter.SetValueClear();

            // The runtime type must match exactly. A long, float or decimal is not converted and
            // returns false.
            var type = value.GetType();

            if (type.Equals(typeof(bool)))
                return globalParameter.Set((bool)value ? 1 : 0);
            if (type.Equals(typeof(int)))
                return globalParameter.Set((int)value);
            if (type.Equals(typeof(double)))
                return globalParameter.Set((double)value);
            if (type.Equals(typeof(string)))
                return globalParameter.SetString((string)value, options);
            if (type.Equals(typeof(ElementId)))
                return globalParameter.Set((ElementId)value);
            // An element is stored by its Id, which is resolved again in this parameter's document
            // on read.
            if (typeof(Element).IsAssignableFrom(type))
                return globalParameter.Set(((Element)value).Id);
            // A color goes through the string setter as hex text, so it only succeeds on a text
            // value.
            if (type.Equals(typeof(Color)))
                return globalParameter.Set((Color)value);

            return false;
        }

        /// <summary>
        /// Sets the value as a string.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetString(this GlobalParameter globalParameter, string value, ForgeFormatOptions options = null)
        {
            // Text is parsed according to how the value is stored. None storage returns false.
            switch (globalParameter.GetStorageType())
            {
                case Autodesk.Revit.DB.StorageType.Integer:
                    return globalParameter.SetIntegerAsString(value);
                case Autodesk.Revit.DB.StorageType.Double:
                    return globalParameter.SetDoubleAsString(value, options);
                case Autodesk.Revit.DB.StorageType.String:
                    return globalParameter.Set(value);
                case Autodesk.Revit.DB.StorageType.ElementId:
                    return globalParameter.SetElementIdAsString(value);
            }
            return false;
        }

        /// <summary>
        /// Sets the integer as a string.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetIntegerAsString(this GlobalParameter globalParameter, string value)
        {
            var forgeParameterType = globalParameter.GetDefinition().GetForgeParameterType();
            Type type = forgeParameterType.GetReferenceType();

            // Yes/No words are checked before numeric parsing. So they set 1 or 0 on any integer
            // parameter, not only on yes/no specs.
            if (ParameterValueDefault.Utils.IsNoString(value))
            {
                return globalParameter.Set(0); // zero is no
            }
            if (ParameterValueDefault.Utils.IsYesString(value))
            {
                return globalParameter.Set(1); // one is yes
            }

            // A yes/no spec clamps parsed numbers to 0..1: "5" stores 1 and "-3" stores 0. Other
            // integer specs keep the parsed number. Unparsable text returns false.
            if (int.TryParse(value, out int valueInt))
            {
                if (type.Equals(typeof(bool)))
                {
                    valueInt = Math.Max(Math.Min(valueInt, 1), 0);
                }
                return globalParameter.Set(valueInt);
            }
            return false;
        }

        /// <summary>
        /// Sets the double as a string.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetDoubleAsString(this GlobalParameter globalParameter, string value, ForgeFormatOptions options = null)
        {
            // Only double specs are parsed. A double value whose spec reference type is something
            // else returns false.
            var forgeParameterType = globalParameter.GetDefinition().GetForgeParameterType();
            Type type = forgeParameterType.GetReferenceType();
            bool isValueType = type.Equals(typeof(double));
            if (isValueType)
            {
                // The options get the first try. When they are null or reject the text, the
                // document's unit parser gets a second try.
                if (options != null && options.TryParse(value, out double valueDouble))
                {
                    return globalParameter.SetValue(valueDouble);
                }
                return globalParameter.SetValueString(value);
            }
            return false;
        }

        /// <summary>
        /// Sets the double as a string in Revit document.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetValueString(this GlobalParameter globalParameter, string value)
        {
            var document = globalParameter.Document;
            // If parsing fails, the parameter is left unchanged and false is returned.
            if (document.GetUnitsConvertTryParse(globalParameter.GetDefinition(), value, out double valueDouble))
            {
                return globalParameter.SetValue(valueDouble);
            }
            return false;
        }

        /// <summary>
        /// Sets the ElementId as a string name in Revit document.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        private static bool SetElementIdAsString(this GlobalParameter globalParameter, string value)
        {
            // Any exception during lookup or assignment is swallowed and reported as false. A name
            // with no matching element also returns false.
            try
            {
                var forgeParameterType = globalParameter.GetDefinition().GetForgeParameterType();
                Type type = forgeParameterType.GetReferenceType();
                Element element = ParameterValueDefault.Utils.GetElementByName(globalParameter.Document, type, value);
                if (element != null)
                {
                    return globalParameter.Set(element.Id);
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Sets the empty value on the parameter.
        /// </summary>
        /// <returns>
        /// Returns True if value is set.
        /// </returns>
        public static bool SetValueClear(this GlobalParameter parameter)
        {
            // Each storage type is reset to its ParameterValueDefault. None storage writes nothing
            // and returns false.
            switch (parameter.GetStorageType())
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
        public static bool IsValueClear(this GlobalParameter parameter)
        {
            // Doubles are compared exactly, so a value that differs from the default only by
            // rounding counts as set.
            switch (parameter.GetStorageType())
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
    /// A string view of a global parameter. ForgeFormatOptions shapes both the formatting on read
    /// and the parsing on write. It may stay null to fall back to document units.
    /// </summary>
    public class GlobalParameterStringFactory : GlobalParameterFactory<string>, IParameterFormatOptions
    {
        public GlobalParameterStringFactory(GlobalParameter globalParameter) : base(globalParameter)
        {
        }

        public ForgeFormatOptions ForgeFormatOptions { get; set; }

        /// <summary>
        /// Sets the value in <see cref="GlobalParameter"/>.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public override void SetValue(string value)
        {
            GlobalParameter parameter = GetParameter();
            // A string the parameter rejects leaves the old value in place.
            parameter.SetValue(value, ForgeFormatOptions);
        }

        /// <summary>
        /// Gets the value in the <see cref="GlobalParameter"/>.
        /// </summary>
        public override string GetValue()
        {
            GlobalParameter parameter = GetParameter();
            return parameter.GetValue<string>(ForgeFormatOptions);
        }
    }
}

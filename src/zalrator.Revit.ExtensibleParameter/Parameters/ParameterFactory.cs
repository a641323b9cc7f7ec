/*
 * Binds a typed value to one parameter of an element, found by built-in id, definition, shared
 * GUID or name. Reads and writes are forwarded to the typed GetValue and SetValue extensions for
 * Parameter. When no parameter is found, the instance keeps the value in a private field instead,
 * so the same object still works as a plain holder. The parameter is resolved once in the
 * constructor and never looked up again.
 */
using System;
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// Parameter API includes several optimizations for improved extensibility.
    /// <para/>The Value is stored in <typeparamref name="T"/> representation because of the Revit parameter units.
    /// <para/>Some Revit parameter require transaction to <see cref="SetValue(T)"/>. Others can return the default value.
    /// </summary>
    public class ParameterFactory<T> : IParameterFactory<T>, IParameterFactory, IParameterElement<Parameter>
    {
        private Element element;
        private Parameter parameter;
        /// <summary>
        /// Holds the value only while no parameter is bound; once a parameter exists, this field is
        /// neither written nor read.
        /// </summary>
        private T _value;

        public ParameterFactory(Parameter parameter)
        {
            this.parameter = parameter;
            this.element = parameter.Element;
        }

        public ParameterFactory(Element element, BuiltInParameter builtInParameter)
        {
            this.element = element;
            this.parameter = element.get_Parameter(builtInParameter);
        }

        public ParameterFactory(Element element, Definition definition)
        {
            this.element = element;
            this.parameter = element.get_Parameter(definition);
        }

        public ParameterFactory(Element element, Guid guid)
        {
            this.element = element;
            this.parameter = element.get_Parameter(guid);
        }

        public ParameterFactory(Element element, string name)
        {
            this.element = element;
            this.parameter = element.LookupParameter(name);

            // When the exact-name lookup fails, takes the first parameter in the map's iteration
            // order whose name ends with the given text, so "Width" can match "Door Width". With
            // several matches, the result depends on that order.
            if (this.parameter is null)
            {
                var parameterIterator = element.ParametersMap.ForwardIterator();
                while (parameterIterator.MoveNext())
                {
                    if(parameterIterator.Current is Parameter p)
                    {
                        if (p.Definition.Name.EndsWith(name))
                        {
                            this.parameter = p;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public Element GetElement()
        {
            return this.element;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public Parameter GetParameter()
        {
            return this.parameter;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public string Name => this.parameter?.Definition.Name;

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public Type GetValueType()
        {
            return parameter?.Definition.GetForgeParameterType().GetReferenceType();
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public T Value { get => this.GetValue(); set => this.SetValue(value); }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        object IParameterFactory.Value { get => Value; set => Value = value is T typed ? typed : (T)Convert.ChangeType(value, typeof(T)); }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public virtual void SetValue(T value)
        {
            // The bool result of the extension is discarded, so a value the parameter rejects,
            // such as a string that does not parse, fails silently.
            if (this.parameter is not null)
                this.parameter.SetValue<T>(value);
            
            if (this.parameter is null)
            {
                this._value = value;
            }
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public virtual T GetValue()
        {
            if (this.parameter is not null)
                return this.parameter.GetValue<T>();
            return this._value;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public virtual void ClearValue()
        {
            if (this.parameter is null)
                return;
            this.parameter.SetValueClear();
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public virtual bool? IsValueClear()
        {
            // Returns null rather than false, to tell a missing parameter apart from one whose
            // value is not empty.
            if (this.parameter is null)
                return null;
            return this.parameter.IsValueClear();
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public virtual void DefaultValue()
        {
            if (this.parameter is null)
                return;
            // Writes default(T): zero for numeric types and false for bool. A reference type
            // passes null, which the extension routes to SetValueClear.
            this.parameter.SetValue<T>(default);
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public virtual bool HasValue()
        {
            // HasValue comes from the Revit parameter itself; an unbound wrapper reports false
            // even after a value was stored in the field.
            return this.parameter is not null && this.parameter.HasValue;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public override string ToString()
        {
            if(this.parameter is null)
            {
                return _value?.ToString();
            }

            // Uses the string conversion without format options, so doubles are formatted with the
            // parameter's own value string.
            return this.parameter.GetValue<string>();
        }
    }
}

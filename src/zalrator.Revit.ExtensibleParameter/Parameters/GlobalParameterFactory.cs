using Autodesk.Revit.DB;

using System;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    /// <summary>
    /// GlobalParameterFactory
    /// </summary>
    /// <typeparam name="T">Type of value</typeparam>
    public class GlobalParameterFactory<T> : IParameterFactory<T>, IParameterFactory, IParameterElement<GlobalParameter>
    {
        /// <summary>
        /// GlobalParameter Instance
        /// </summary>
        private readonly GlobalParameter globalParameter;

        /// <summary>
        /// GlobalParameterFactory
        /// </summary>
        /// <param name="globalParameter"><see cref="GlobalParameter"/></param>
        public GlobalParameterFactory(GlobalParameter globalParameter)
        {
            // There is no null check. Apart from GetValueType and ToString, the members
            // dereference the parameter directly.
            this.globalParameter = globalParameter;
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name => this.globalParameter.Name;

        /// <summary>
        /// Value <typeparamref name="T"/>
        /// </summary>
        public T Value
        {
            get => this.GetValue();
            set => this.SetValue(value);
        }

        /// <summary>
        /// IParameterFactory Value
        /// </summary>
        object IParameterFactory.Value
        {
            get => this.Value;
            // A value that is not already T goes through Convert.ChangeType, so the int 3 becomes
            // 3.0 for double. Unconvertible values throw, and so does null when T is a value type.
            set => this.Value = value is T typed ? typed : (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// GetElement
        /// </summary>
        public Element GetElement()
        {
            return this.globalParameter;
        }

        /// <summary>
        /// GetParameter
        /// </summary>
        public GlobalParameter GetParameter()
        {
            return this.globalParameter;
        }

        /// <summary>
        /// GetValueType
        /// </summary>
        public Type GetValueType()
        {
            // The null-conditional returns null when there is no parameter.
            return this.globalParameter?.GetDefinition().GetForgeParameterType().GetReferenceType();
        }

        /// <summary>
        /// GetGlobalParameter
        /// </summary>
        /// <exception cref="ArgumentException">havnt a valid Parameter Type</exception>
        public virtual T GetValue()
        {
            return this.globalParameter.GetValue<T>();
        }

        /// <summary>
        /// SetGlobalParameter
        /// </summary>
        /// <exception cref="ArgumentException">havnt a valid Parameter Type</exception>
        public virtual void SetValue(T value)
        {
            this.globalParameter.SetValue<T>(value);
        }

        /// <summary>
        /// IsValueClear
        /// </summary>
        public virtual bool? IsValueClear()
        {
            return this.globalParameter.IsValueClear();
        }

        /// <summary>
        /// ClearValue
        /// </summary>
        public virtual void ClearValue()
        {
            this.globalParameter.SetValueClear();
        }

        /// <summary>
        /// DefaultValue
        /// </summary>
        public virtual void DefaultValue()
        {
            // default(T) is 0, false or null, depending on T.
            this.SetValue(default(T));
        }

        /// <summary>
        /// HasValue
        /// </summary>
        public virtual bool HasValue()
        {
            // Always true for a global parameter; use IsValueClear to test for the empty value.
            return true;
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // The text form of the value; null when there is no parameter.
            return this.globalParameter?.GetValue<string>();
        }
    }
}

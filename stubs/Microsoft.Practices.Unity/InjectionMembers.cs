// Stand-in for Unity 2 (Microsoft.Practices.Unity): injection configuration, handed on to the served Unity 5 injection members; written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Linq;

    /// <summary>
    /// Configuration given with a registration.
    /// </summary>
    public abstract class InjectionMember
    {
        /// <summary>
        /// Makes the served injection member, or <c>null</c> for members handled by the stand-in
        /// itself (interception).
        /// </summary>
        /// <returns>The served member, or <c>null</c>.</returns>
        internal abstract global::Unity.Injection.InjectionMember ToInner();
    }

    /// <summary>
    /// Chooses the constructor by its argument values or types.
    /// </summary>
    public class InjectionConstructor : InjectionMember
    {
        private readonly object[] parameterValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionConstructor"/> class.
        /// </summary>
        /// <param name="parameterValues">Values, types, or <see cref="InjectionParameterValue"/>s of the constructor's parameters.</param>
        public InjectionConstructor(params object[] parameterValues)
        {
            this.parameterValues = parameterValues ?? new object[0];
        }

        internal override global::Unity.Injection.InjectionMember ToInner()
        {
            return new global::Unity.Injection.InjectionConstructor(InjectionParameterValue.ToInner(this.parameterValues));
        }
    }

    /// <summary>
    /// Sets a property after construction.
    /// </summary>
    public class InjectionProperty : InjectionMember
    {
        private readonly string propertyName;

        private readonly object propertyValue;

        private readonly bool resolve;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionProperty"/> class that resolves the
        /// property's value from the container.
        /// </summary>
        /// <param name="propertyName">The property.</param>
        public InjectionProperty(string propertyName)
        {
            this.propertyName = propertyName;
            this.resolve = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionProperty"/> class with a value.
        /// </summary>
        /// <param name="propertyName">The property.</param>
        /// <param name="propertyValue">The value, a type to resolve, or an <see cref="InjectionParameterValue"/>.</param>
        public InjectionProperty(string propertyName, object propertyValue)
        {
            this.propertyName = propertyName;
            this.propertyValue = propertyValue;
        }

        internal override global::Unity.Injection.InjectionMember ToInner()
        {
            if (this.resolve)
            {
                return new global::Unity.Injection.InjectionProperty(this.propertyName, global::Unity.ResolutionOption.Required);
            }

            return new global::Unity.Injection.InjectionProperty(this.propertyName, InjectionParameterValue.ToInner(this.propertyValue));
        }
    }

    /// <summary>
    /// Calls a method after construction.
    /// </summary>
    public class InjectionMethod : InjectionMember
    {
        private readonly string methodName;

        private readonly object[] methodParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionMethod"/> class.
        /// </summary>
        /// <param name="methodName">The method.</param>
        /// <param name="methodParameters">Its arguments.</param>
        public InjectionMethod(string methodName, params object[] methodParameters)
        {
            this.methodName = methodName;
            this.methodParameters = methodParameters ?? new object[0];
        }

        internal override global::Unity.Injection.InjectionMember ToInner()
        {
            return new global::Unity.Injection.InjectionMethod(this.methodName, InjectionParameterValue.ToInner(this.methodParameters));
        }
    }

    /// <summary>
    /// Builds the object with a factory delegate.
    /// </summary>
    public class InjectionFactory : InjectionMember
    {
        private readonly Func<IUnityContainer, Type, string, object> factory;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionFactory"/> class.
        /// </summary>
        /// <param name="factoryFunc">The factory.</param>
        public InjectionFactory(Func<IUnityContainer, object> factoryFunc)
            : this((c, t, n) => factoryFunc(c))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionFactory"/> class.
        /// </summary>
        /// <param name="factoryFunc">The factory.</param>
        public InjectionFactory(Func<IUnityContainer, Type, string, object> factoryFunc)
        {
            this.factory = factoryFunc;
        }

        /// <summary>
        /// Gets the factory.
        /// </summary>
        internal Func<IUnityContainer, Type, string, object> Factory
        {
            get { return this.factory; }
        }

        internal override global::Unity.Injection.InjectionMember ToInner()
        {
            // Registered through UnityContainer.RegisterType as a factory of the served container.
            return null;
        }
    }

    /// <summary>
    /// A value given for a parameter or property.
    /// </summary>
    public abstract class InjectionParameterValue
    {
        /// <summary>
        /// Makes the served value.
        /// </summary>
        /// <returns>The served value.</returns>
        internal abstract object ToInnerValue();

        /// <summary>
        /// Turns a value given by a caller into one the served container understands.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The served value.</returns>
        internal static object ToInner(object value)
        {
            var parameterValue = value as InjectionParameterValue;
            return parameterValue == null ? value : parameterValue.ToInnerValue();
        }

        /// <summary>
        /// Turns values given by a caller into ones the served container understands.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns>The served values.</returns>
        internal static object[] ToInner(object[] values)
        {
            return values.Select(ToInner).ToArray();
        }
    }

    /// <summary>
    /// A fixed value, optionally of a stated type.
    /// </summary>
    public class InjectionParameter : InjectionParameterValue
    {
        private readonly Type parameterType;

        private readonly object parameterValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionParameter"/> class.
        /// </summary>
        /// <param name="parameterValue">The value (not <c>null</c>).</param>
        public InjectionParameter(object parameterValue)
            : this(parameterValue == null ? null : parameterValue.GetType(), parameterValue)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionParameter"/> class.
        /// </summary>
        /// <param name="parameterType">The parameter's type.</param>
        /// <param name="parameterValue">The value.</param>
        public InjectionParameter(Type parameterType, object parameterValue)
        {
            if (parameterType == null)
            {
                throw new ArgumentNullException("parameterType");
            }

            this.parameterType = parameterType;
            this.parameterValue = parameterValue;
        }

        internal override object ToInnerValue()
        {
            return new global::Unity.Injection.InjectionParameter(this.parameterType, this.parameterValue);
        }
    }

    /// <summary>
    /// A value resolved from the container, optionally by name.
    /// </summary>
    public class ResolvedParameter : InjectionParameterValue
    {
        private readonly Type parameterType;

        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolvedParameter"/> class.
        /// </summary>
        /// <param name="parameterType">The type to resolve.</param>
        public ResolvedParameter(Type parameterType)
            : this(parameterType, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolvedParameter"/> class.
        /// </summary>
        /// <param name="parameterType">The type to resolve.</param>
        /// <param name="name">The registration's name.</param>
        public ResolvedParameter(Type parameterType, string name)
        {
            this.parameterType = parameterType;
            this.name = name;
        }

        internal override object ToInnerValue()
        {
            return new global::Unity.Injection.ResolvedParameter(this.parameterType, this.name);
        }
    }

    /// <summary>
    /// A value resolved from the container, typed by the generic argument.
    /// </summary>
    /// <typeparam name="TParameter">The type to resolve.</typeparam>
    public class ResolvedParameter<TParameter> : ResolvedParameter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResolvedParameter{TParameter}"/> class.
        /// </summary>
        public ResolvedParameter()
            : base(typeof(TParameter))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolvedParameter{TParameter}"/> class.
        /// </summary>
        /// <param name="name">The registration's name.</param>
        public ResolvedParameter(string name)
            : base(typeof(TParameter), name)
        {
        }
    }
}

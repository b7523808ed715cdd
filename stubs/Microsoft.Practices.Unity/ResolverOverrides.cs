// Stand-in for Unity 2 (Microsoft.Practices.Unity): resolve-time overrides, handed on to the served Unity 5 overrides; written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A value given at resolve time that replaces the configured one.
    /// </summary>
    public abstract class ResolverOverride
    {
        /// <summary>
        /// Makes the served overrides.
        /// </summary>
        /// <returns>The served overrides.</returns>
        internal abstract IEnumerable<global::Unity.Resolution.ResolverOverride> ToInner();

        /// <summary>
        /// Turns the overrides given by a caller into the served ones.
        /// </summary>
        /// <param name="overrides">The overrides, or <c>null</c>.</param>
        /// <returns>The served overrides.</returns>
        internal static global::Unity.Resolution.ResolverOverride[] ToInner(IEnumerable<ResolverOverride> overrides)
        {
            if (overrides == null)
            {
                return new global::Unity.Resolution.ResolverOverride[0];
            }

            return overrides.Where(o => o != null).SelectMany(o => o.ToInner()).ToArray();
        }
    }

    /// <summary>
    /// Overrides the value of a named constructor parameter.
    /// </summary>
    public class ParameterOverride : ResolverOverride
    {
        private readonly string parameterName;

        private readonly object parameterValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterOverride"/> class.
        /// </summary>
        /// <param name="parameterName">The parameter's name.</param>
        /// <param name="parameterValue">The value.</param>
        public ParameterOverride(string parameterName, object parameterValue)
        {
            this.parameterName = parameterName;
            this.parameterValue = parameterValue;
        }

        internal override IEnumerable<global::Unity.Resolution.ResolverOverride> ToInner()
        {
            yield return new global::Unity.Resolution.ParameterOverride(this.parameterName, InjectionParameterValue.ToInner(this.parameterValue));
        }
    }

    /// <summary>
    /// Overrides the value of a named property.
    /// </summary>
    public class PropertyOverride : ResolverOverride
    {
        private readonly string propertyName;

        private readonly object propertyValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyOverride"/> class.
        /// </summary>
        /// <param name="propertyName">The property's name.</param>
        /// <param name="propertyValue">The value.</param>
        public PropertyOverride(string propertyName, object propertyValue)
        {
            this.propertyName = propertyName;
            this.propertyValue = propertyValue;
        }

        internal override IEnumerable<global::Unity.Resolution.ResolverOverride> ToInner()
        {
            yield return new global::Unity.Resolution.PropertyOverride(this.propertyName, InjectionParameterValue.ToInner(this.propertyValue));
        }
    }

    /// <summary>
    /// Overrides every dependency of a type.
    /// </summary>
    public class DependencyOverride : ResolverOverride
    {
        private readonly Type typeToConstruct;

        private readonly object dependencyValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="DependencyOverride"/> class.
        /// </summary>
        /// <param name="typeToConstruct">The dependency's type.</param>
        /// <param name="dependencyValue">The value.</param>
        public DependencyOverride(Type typeToConstruct, object dependencyValue)
        {
            this.typeToConstruct = typeToConstruct;
            this.dependencyValue = dependencyValue;
        }

        internal override IEnumerable<global::Unity.Resolution.ResolverOverride> ToInner()
        {
            yield return new global::Unity.Resolution.DependencyOverride(this.typeToConstruct, InjectionParameterValue.ToInner(this.dependencyValue));
        }
    }

    /// <summary>
    /// Overrides every dependency of a type, typed by the generic argument.
    /// </summary>
    /// <typeparam name="T">The dependency's type.</typeparam>
    public class DependencyOverride<T> : DependencyOverride
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DependencyOverride{T}"/> class.
        /// </summary>
        /// <param name="dependencyValue">The value.</param>
        public DependencyOverride(object dependencyValue)
            : base(typeof(T), dependencyValue)
        {
        }
    }

    /// <summary>
    /// A set of overrides filled with a collection initializer: <c>{ { key, value }, ... }</c>.
    /// </summary>
    /// <typeparam name="TOverride">The override made for each entry.</typeparam>
    /// <typeparam name="TKey">The key of an entry.</typeparam>
    /// <typeparam name="TValue">The value of an entry.</typeparam>
    public abstract class OverrideCollection<TOverride, TKey, TValue> : ResolverOverride, IEnumerable<TOverride>
        where TOverride : ResolverOverride
    {
        private readonly List<TOverride> overrides = new List<TOverride>();

        /// <summary>
        /// Adds an override.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void Add(TKey key, TValue value)
        {
            this.overrides.Add(this.MakeOverride(key, value));
        }

        /// <inheritdoc />
        public IEnumerator<TOverride> GetEnumerator()
        {
            return this.overrides.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Makes the override of one entry.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        /// <returns>The override.</returns>
        protected abstract TOverride MakeOverride(TKey key, TValue value);

        internal override IEnumerable<global::Unity.Resolution.ResolverOverride> ToInner()
        {
            return this.overrides.SelectMany(o => o.ToInner());
        }
    }

    /// <summary>
    /// Overrides of several named constructor parameters.
    /// </summary>
    public class ParameterOverrides : OverrideCollection<ParameterOverride, string, object>
    {
        /// <inheritdoc />
        protected override ParameterOverride MakeOverride(string key, object value)
        {
            return new ParameterOverride(key, value);
        }
    }

    /// <summary>
    /// Overrides of several named properties.
    /// </summary>
    public class PropertyOverrides : OverrideCollection<PropertyOverride, string, object>
    {
        /// <inheritdoc />
        protected override PropertyOverride MakeOverride(string key, object value)
        {
            return new PropertyOverride(key, value);
        }
    }
}

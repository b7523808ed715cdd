// Stand-in for Enterprise Library 5 Validation: reading the value of the member being validated, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System;
    using System.Globalization;
    using System.Reflection;

    /// <summary>
    /// Reads a member value from an object.
    /// </summary>
    public abstract class ValueAccess
    {
        /// <summary>Gets the key (member name) results are filed under.</summary>
        public abstract string Key { get; }

        /// <summary>
        /// Reads the value from <paramref name="source"/>.
        /// </summary>
        /// <param name="source">The object.</param>
        /// <param name="value">The value read.</param>
        /// <param name="valueAccessFailureMessage">Why reading failed, when it did.</param>
        /// <returns>True when the value was read.</returns>
        public abstract bool GetValue(object source, out object value, out string valueAccessFailureMessage);
    }

    /// <summary>
    /// Makes the <see cref="ValueAccess"/> objects for members of validated types.
    /// </summary>
    public abstract class MemberValueAccessBuilder
    {
        /// <summary>Gets the value access for a property.</summary>
        public ValueAccess GetPropertyValueAccess(PropertyInfo propertyInfo)
        {
            return this.DoGetPropertyValueAccess(propertyInfo);
        }

        /// <summary>Gets the value access for a field.</summary>
        public ValueAccess GetFieldValueAccess(FieldInfo fieldInfo)
        {
            return this.DoGetFieldValueAccess(fieldInfo);
        }

        /// <summary>Gets the value access for a parameterless method.</summary>
        public ValueAccess GetMethodValueAccess(MethodInfo methodInfo)
        {
            return this.DoGetMethodValueAccess(methodInfo);
        }

        /// <summary>Makes the value access for a field.</summary>
        protected abstract ValueAccess DoGetFieldValueAccess(FieldInfo fieldInfo);

        /// <summary>Makes the value access for a method.</summary>
        protected abstract ValueAccess DoGetMethodValueAccess(MethodInfo methodInfo);

        /// <summary>Makes the value access for a property.</summary>
        protected abstract ValueAccess DoGetPropertyValueAccess(PropertyInfo propertyInfo);
    }

    /// <summary>
    /// The <see cref="MemberValueAccessBuilder"/> that reads members by reflection.
    /// </summary>
    public class ReflectionMemberValueAccessBuilder : MemberValueAccessBuilder
    {
        /// <inheritdoc />
        protected override ValueAccess DoGetFieldValueAccess(FieldInfo fieldInfo)
        {
            return new ReflectionValueAccess(fieldInfo.Name, fieldInfo.DeclaringType, source => fieldInfo.GetValue(source));
        }

        /// <inheritdoc />
        protected override ValueAccess DoGetMethodValueAccess(MethodInfo methodInfo)
        {
            return new ReflectionValueAccess(methodInfo.Name, methodInfo.DeclaringType, source => methodInfo.Invoke(source, null));
        }

        /// <inheritdoc />
        protected override ValueAccess DoGetPropertyValueAccess(PropertyInfo propertyInfo)
        {
            return new ReflectionValueAccess(propertyInfo.Name, propertyInfo.DeclaringType, source => propertyInfo.GetValue(source, null));
        }

        private sealed class ReflectionValueAccess : ValueAccess
        {
            private readonly string key;
            private readonly Type declaringType;
            private readonly Func<object, object> read;

            public ReflectionValueAccess(string key, Type declaringType, Func<object, object> read)
            {
                this.key = key;
                this.declaringType = declaringType;
                this.read = read;
            }

            public override string Key
            {
                get { return this.key; }
            }

            public override bool GetValue(object source, out object value, out string valueAccessFailureMessage)
            {
                value = null;
                valueAccessFailureMessage = null;
                if (source == null)
                {
                    valueAccessFailureMessage = string.Format(CultureInfo.CurrentCulture, "The value of {0} cannot be read from a null object.", this.key);
                    return false;
                }

                if (!this.declaringType.IsInstanceOfType(source))
                {
                    valueAccessFailureMessage = string.Format(CultureInfo.CurrentCulture, "The value of {0} cannot be read from an object of type {1}.", this.key, source.GetType().FullName);
                    return false;
                }

                try
                {
                    value = this.read(source);
                    return true;
                }
                catch (TargetInvocationException ex)
                {
                    valueAccessFailureMessage = string.Format(CultureInfo.CurrentCulture, "Reading {0} failed: {1}", this.key, (ex.InnerException ?? ex).Message);
                    return false;
                }
            }
        }
    }
}

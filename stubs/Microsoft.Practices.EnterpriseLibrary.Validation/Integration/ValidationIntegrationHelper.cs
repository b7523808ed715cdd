// Stand-in for Enterprise Library 5 Validation: the integration helper that validates a value as a property's value, for the WPF integration, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Integration
{
    using System;
    using System.Globalization;
    using System.Reflection;

    /// <summary>
    /// Validates a value (e.g. one typed into a control) against the validator attributes of the
    /// property it is meant for, before it is set.
    /// </summary>
    public static class ValidationIntegrationHelper
    {
        /// <summary>
        /// Validates <paramref name="value"/> as the value of property <paramref name="propertyName"/> of <paramref name="validatedType"/>.
        /// </summary>
        /// <param name="validatedType">The type declaring the property.</param>
        /// <param name="propertyName">The property's name.</param>
        /// <param name="ruleset">The rule set; null or empty for the default one.</param>
        /// <param name="source">Where rules are read from.</param>
        /// <param name="value">The value to check.</param>
        /// <returns>The failures, keyed by the property name.</returns>
        public static ValidationResults ValidatePropertyValue(Type validatedType, string propertyName, string ruleset, ValidationSpecificationSource source, object value)
        {
            if (validatedType == null)
            {
                throw new ArgumentNullException("validatedType");
            }

            PropertyInfo property = validatedType.GetProperty(propertyName ?? string.Empty, BindingFlags.Public | BindingFlags.Instance);
            if (property == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "{0} has no public property {1}.", validatedType.FullName, propertyName));
            }

            Validator validator = PropertyValidationFactory.GetPropertyValidator(validatedType, property, ruleset, source, new FixedValueAccessBuilder(property, value));
            return validator.Validate(null);
        }

        /// <summary>
        /// Gives the fixed value for its one property.
        /// </summary>
        private sealed class FixedValueAccessBuilder : MemberValueAccessBuilder
        {
            private readonly PropertyInfo property;
            private readonly object value;

            public FixedValueAccessBuilder(PropertyInfo property, object value)
            {
                this.property = property;
                this.value = value;
            }

            protected override ValueAccess DoGetFieldValueAccess(FieldInfo fieldInfo)
            {
                throw new NotSupportedException();
            }

            protected override ValueAccess DoGetMethodValueAccess(MethodInfo methodInfo)
            {
                throw new NotSupportedException();
            }

            protected override ValueAccess DoGetPropertyValueAccess(PropertyInfo propertyInfo)
            {
                if (propertyInfo != this.property)
                {
                    throw new NotSupportedException();
                }

                return new FixedValueAccess(propertyInfo.Name, this.value);
            }
        }

        private sealed class FixedValueAccess : ValueAccess
        {
            private readonly string key;
            private readonly object value;

            public FixedValueAccess(string key, object value)
            {
                this.key = key;
                this.value = value;
            }

            public override string Key
            {
                get { return this.key; }
            }

            public override bool GetValue(object source, out object value, out string valueAccessFailureMessage)
            {
                value = this.value;
                valueAccessFailureMessage = null;
                return true;
            }
        }
    }
}

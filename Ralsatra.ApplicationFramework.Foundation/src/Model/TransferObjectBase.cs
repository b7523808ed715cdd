using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;
using Ralsatra.ApplicationFramework.Foundation.Resources;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Internationalization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    /// <summary>
    /// Contains basic behavior of a transfer object.
    /// </summary>
    [Serializable]
    public abstract class TransferObjectBase : CloneBase
    {
        private IList<Tuple<PropertyInfo, PropertyInfo>> propertiesToValidate;

        /// <summary>
        /// Gets the properties to validate.
        /// </summary>
        /// <value>
        /// The properties to validate.
        /// </value>
        private IList<Tuple<PropertyInfo, PropertyInfo>> PropertiesToValidate
        {
            get
            {
                // The list is built lazily on first access and then cached for the lifetime of the
                // instance. A missing referenced property throws here, on the first validation,
                // and not at construction.
                if (propertiesToValidate == null)
                {
                   propertiesToValidate = new List<Tuple<PropertyInfo, PropertyInfo>>();
                   foreach (var property in GetType().GetProperties())
                    {
                        // The true argument includes attributes inherited from base declarations
                        // of overridden properties.
                        var attributes = property.GetCustomAttributes(typeof(ValidationReferenceAttribute), true);
                        if (attributes.Length == 0)
                        {
                            // No attributes of this type, go to next property
                            continue;
                        }

                        // Only the first ValidationReferenceAttribute is used. Any further ones on
                        // the same property, including inherited ones, are ignored.
                        var referenceAttribute = (ValidationReferenceAttribute)attributes[0];

                        var referenceType = referenceAttribute.ValidationReferenceType;
                        var referencedProperty = referenceType.GetProperty(referenceAttribute.ReferencedProperty);
                        if (referencedProperty == null)
                        {
                            // A name that does not resolve on the reference type is treated as a
                            // configuration error rather than being skipped. Skipping it would
                            // leave those validation rules silently unchecked.
                            throw new InvalidOperationException(
                                StringFormatter.Format(
                                    CultureInfo.InvariantCulture, 
                                    TechnicalMessages.TransferObjectBase_CreateReferenceValidatorFailed,
                                    referenceAttribute.ReferencedProperty,
                                    referenceType.FullName));
                        }

                        propertiesToValidate.Add(new Tuple<PropertyInfo, PropertyInfo>(property, referencedProperty));
                    }
                }

                return propertiesToValidate;
            }
        }

        /// <summary>
        /// Gets the validator.
        /// </summary>
        /// <returns>
        /// The validator.
        /// </returns>
        protected override Validator GetValidator()
        {
            var validators = new List<Validator>();
            // The base validator keeps the rules declared directly on this type, and the reference
            // validators are added alongside it.
            validators.Add(base.GetValidator());

            // Add reference to the other validators
            foreach (var pair in PropertiesToValidate)
            {
                // Each referenced property gets a validator built from the rules declared on the
                // other type, but the value it checks comes from this object's own decorated
                // property. The closure captures pair, so every validator reads its own property.
                var otherValidator = 
                    PropertyValidationFactory.GetPropertyValidator(
                        pair.Item2.ReflectedType,
                        pair.Item2,
                        string.Empty, // hit our own validation
                        ValidationSpecificationSource.All,
                        new FixedPropertyMemberValueAccessBuilder(pair.Item2, () => pair.Item1.GetValue(this, null)));

                validators.Add(otherValidator);
            }

            // The object is valid only when the base validator and every reference validator pass.
            // With no decorated properties, only the base validator takes effect.
            return new AndCompositeValidator(validators.ToArray());
        }

        /// <summary>
        /// Defines a member value access factory that returns a fixed value.
        /// </summary>
        private class FixedPropertyMemberValueAccessBuilder : Microsoft.Practices.EnterpriseLibrary.Validation.MemberValueAccessBuilder
        {
            private readonly PropertyInfo property;
            private readonly Func<object> valueAccess;

            /// <summary>
            /// Initializes a new instance of the <see cref="FixedPropertyMemberValueAccessBuilder"/> class.
            /// </summary>
            /// <param name="property">The property.</param>
            /// <param name="valueAccess">The value access.</param>
            public FixedPropertyMemberValueAccessBuilder(PropertyInfo property, Func<object> valueAccess)
            {
                this.property = property;
                this.valueAccess = valueAccess;
            }

            /// <summary>
            /// Determines how to return a member value access object for a field.
            /// </summary>
            /// <param name="fieldInfo"></param>
            /// <returns>Returns a non-null value access object when validation on a field member is supported.</returns>
            protected override ValueAccess DoGetFieldValueAccess(FieldInfo fieldInfo)
            {
                // Reference validation applies to properties only, so fields are not supported.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Determines how to return a member value access object for a method.
            /// </summary>
            /// <param name="methodInfo"></param>
            /// <returns>Returns a non-null value access object when validation on a method member is supported.</returns>
            protected override ValueAccess DoGetMethodValueAccess(MethodInfo methodInfo)
            {
                // Methods are not supported either, for the same reason.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Determines how to return a member value access object for a property.
            /// </summary>
            /// <param name="propertyInfo"></param>
            /// <returns>Returns a non-null value access object when validation on a property member is supported.</returns>
            protected override ValueAccess DoGetPropertyValueAccess(PropertyInfo propertyInfo)
            {
                // Only support to validate our own property
                if (this.property == propertyInfo)
                {
                    // This returns the value of this object's property, not the referenced
                    // property on the reference type. The source object handed to GetValue is
                    // ignored.
                    return new ExternalValueValueAccess(this.valueAccess);
                }

                // Any member other than the referenced property is rejected, so the factory can
                // only build validators for that single property.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Defines a value access that gets a value from an external function.
        /// </summary>
        private class ExternalValueValueAccess : ValueAccess
        {
            private readonly Func<object> valueAccess;

            /// <summary>
            /// Initializes a new instance of the <see cref="ExternalValueValueAccess"/> class.
            /// </summary>
            /// <param name="valueAccess">The value access.</param>
            public ExternalValueValueAccess(Func<object> valueAccess)
            {
                this.valueAccess = valueAccess;
            }

            /// <summary>
            /// Retrieves the member value for the <paramref name="source"/> object.
            /// </summary>
            /// <param name="source">The object whose value is to be retrieved.</param>
            /// <param name="value">An object containing the value of the member access for the source object.</param>
            /// <param name="valueAccessFailureMessage">A message describing why the member value retrieval failed.</param>
            /// <returns>
            /// Returns a boolean value that indicated whether or not the retrieval of the member value was successful.
            /// </returns>
            public override bool GetValue(object source, out object value, out string valueAccessFailureMessage)
            {
                // The function is called on each validation, so the current property value is
                // checked rather than a value taken when the validator was built.
                value = this.valueAccess();
                valueAccessFailureMessage = null;

                // Retrieval always reports success, so failures come only from the validators
                // themselves.
                return true;
            }

            /// <summary>
            /// Gets the key that identifies the <see cref="P:Microsoft.Practices.EnterpriseLibrary.Validation.ValueAccess.ValueAccess" /> value retrieval mechanism.
            /// </summary>
            /// <value>The key identifying the <see cref="P:Microsoft.Practices.EnterpriseLibrary.Validation.ValueAccess.ValueAccess" /> value retrieval mechanism.</value>
            public override string Key
            {
                get
                {
                    // An empty key is returned for every instance.
                    return string.Empty;
                }
            }
        }
    }
}

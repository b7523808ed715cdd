namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System;

    /// <summary>
    /// Specifies a validation reference of an object's property.
    /// </summary>
    /// <remarks>
    /// Normally, one would specify validators as property attributes, e.g., 
    /// <i>[MinValue(5)]</i>.  This class allows one to override the property value used
    /// for validation with another property's value.  This is typically used for properties that
    /// need validation ranges defined at runtime, or at least more complex conditions than
    /// just <i>blank</i> check.  This effectively allows us to do this:
    /// <code>
    /// [RequiredString]
    /// public string Property1 { get; set; }
    /// 
    /// [ValidationReference(PropertyType.MinValue, "Property1")]
    /// public int Property2 { get; set; }
    /// </code>
    /// 
    /// Since <i>Property2</i> does not have any validators, the referenced property
    /// <i>Property1</i> is checked against a validator of type <i>RequiredString</i>.  
    /// 
    /// Note that this is a bare bones implemenation: it does not handle nested references.  That
    /// is not all property dependant validation can (currently) use this attribute.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ValidationReferenceAttribute : Attribute
    {
        /// <summary>
        /// A reference to the validation type.
        /// </summary>
        private readonly Type validationReferenceType;

        /// <summary>
        /// A reference (name) of the property to use for validation, as a string.
        /// </summary>
        private readonly string referencedProperty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationReferenceAttribute" /> class.
        /// </summary>
        /// <param name="validationReferenceType">Type of the validation reference.</param>
        /// <param name="referencedProperty">The referenced property.</param>
        public ValidationReferenceAttribute(Type validationReferenceType, string referencedProperty)
        {
            // Stored without checks; a null type or a name that matches no property is only
            // noticed by whatever reads this attribute.
            this.validationReferenceType = validationReferenceType;
            // Must be the exact property name on the same object; nested references are not
            // resolved, as the remarks state.
            this.referencedProperty = referencedProperty;
        }

        /// <summary>
        /// Gets the property to use as the override for this propety.
        /// </summary>
        /// <value>The referenced property.</value>
        public string ReferencedProperty
        {
            // Read-only, since attribute arguments are fixed at compile time and the instance is
            // shared by every reflection lookup.
            get
            {
                return this.referencedProperty;
            }
        }

        /// <summary>
        /// Gets the validation reference type.
        /// </summary>
        /// <value>The type of the validation reference.</value>
        public Type ValidationReferenceType
        {
            // Names the validator type to look up on the referenced property, for example MinValue
            // in the remarks' example.
            get
            {
                return this.validationReferenceType;
            }
        }
    }
}

namespace Dalsario.ObjectModel.Datatypes
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ObjectModel.Resources;

    /// <summary>
    /// Describes the validation of a property of the object model: a range, a lower or an upper
    /// bound, a maximal string length, or the validators of a property of another type
    /// (<see cref="PropertyValidatorType.Inherited"/>, used by view models that show a model
    /// property).
    /// </summary>
    /// <remarks>
    /// Bounds are inclusive. A null value fails a range or bound check; a null string passes the
    /// string length check.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class PropertyValidatorAttribute : ValueValidatorAttribute
    {
        private readonly PropertyValidatorType validatorType;
        private readonly double min;
        private readonly double max;
        private readonly double? defaultValue;
        private readonly Type referenceType;
        private readonly string referencedProperty;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValidatorAttribute"/> class with
        /// one bound: the maximal length for <see cref="PropertyValidatorType.StringLength"/>, the
        /// lower bound for <see cref="PropertyValidatorType.Greater"/>, the upper bound for
        /// <see cref="PropertyValidatorType.Smaller"/>.
        /// </summary>
        /// <param name="validatorType">The kind of validation.</param>
        /// <param name="bound">The bound.</param>
        public PropertyValidatorAttribute(PropertyValidatorType validatorType, double bound)
        {
            this.validatorType = validatorType;
            switch (validatorType)
            {
                case PropertyValidatorType.Greater:
                    this.min = bound;
                    this.max = double.MaxValue;
                    break;
                case PropertyValidatorType.Smaller:
                    this.min = double.MinValue;
                    this.max = bound;
                    break;
                default:
                    this.min = 0;
                    this.max = bound;
                    break;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValidatorAttribute"/> class with
        /// two values: lower and upper bound for <see cref="PropertyValidatorType.Range"/> and
        /// <see cref="PropertyValidatorType.StringLength"/>; the bound and the default value for
        /// <see cref="PropertyValidatorType.Greater"/> and <see cref="PropertyValidatorType.Smaller"/>.
        /// </summary>
        /// <param name="validatorType">The kind of validation.</param>
        /// <param name="first">The lower bound, or the only bound.</param>
        /// <param name="second">The upper bound, or the default value.</param>
        public PropertyValidatorAttribute(PropertyValidatorType validatorType, double first, double second)
            : this(validatorType, first)
        {
            if (validatorType == PropertyValidatorType.Greater || validatorType == PropertyValidatorType.Smaller)
            {
                this.defaultValue = second;
            }
            else
            {
                this.min = first;
                this.max = second;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValidatorAttribute"/> class for a
        /// range with a default value.
        /// </summary>
        /// <param name="validatorType">The kind of validation, normally <see cref="PropertyValidatorType.Range"/>.</param>
        /// <param name="min">The lower bound.</param>
        /// <param name="max">The upper bound.</param>
        /// <param name="defaultValue">The value a new entry starts with.</param>
        public PropertyValidatorAttribute(PropertyValidatorType validatorType, double min, double max, double defaultValue)
            : this(validatorType, min, max)
        {
            this.defaultValue = defaultValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValidatorAttribute"/> class that
        /// validates with the validators of <paramref name="referencedProperty"/> of
        /// <paramref name="referenceType"/>.
        /// </summary>
        /// <param name="validatorType">The kind of validation, normally <see cref="PropertyValidatorType.Inherited"/>;
        /// with a reference type the validation is inherited whatever kind is given.</param>
        /// <param name="referenceType">The type declaring the referenced property.</param>
        /// <param name="referencedProperty">The name of the referenced property.</param>
        public PropertyValidatorAttribute(PropertyValidatorType validatorType, Type referenceType, string referencedProperty)
        {
            this.validatorType = validatorType;
            this.referenceType = referenceType;
            this.referencedProperty = referencedProperty;
        }

        /// <summary>
        /// Gets the kind of validation.
        /// </summary>
        public PropertyValidatorType ValidatorType
        {
            get { return this.validatorType; }
        }

        /// <summary>
        /// Gets the lower bound; for an inherited validation the one of the referenced property.
        /// </summary>
        public double Min
        {
            get
            {
                var referenced = this.GetReferencedAttribute();
                return referenced != null ? referenced.Min : this.min;
            }
        }

        /// <summary>
        /// Gets the upper bound (the maximal length for a string); for an inherited validation the
        /// one of the referenced property.
        /// </summary>
        public double Max
        {
            get
            {
                var referenced = this.GetReferencedAttribute();
                return referenced != null ? referenced.Max : this.max;
            }
        }

        /// <summary>
        /// Gets the value a new entry starts with, if one is given; for an inherited validation
        /// the one of the referenced property.
        /// </summary>
        public double? DefaultValue
        {
            get
            {
                var referenced = this.GetReferencedAttribute();
                return referenced != null ? referenced.DefaultValue : this.defaultValue;
            }
        }

        /// <summary>
        /// Gets the type declaring the referenced property of an inherited validation.
        /// </summary>
        public Type ReferenceType
        {
            get { return this.referenceType; }
        }

        /// <summary>
        /// Gets the name of the referenced property of an inherited validation.
        /// </summary>
        public string ReferencedProperty
        {
            get { return this.referencedProperty; }
        }

        /// <summary>
        /// Makes the validator for values of <paramref name="targetType"/>.
        /// </summary>
        /// <param name="targetType">The type of the values to validate.</param>
        /// <returns>The validator.</returns>
        protected override Validator DoCreateValidator(Type targetType)
        {
            if (this.referenceType != null)
            {
                return this.CreateInheritedValidator();
            }

            switch (this.validatorType)
            {
                case PropertyValidatorType.Range:
                    return new RangeValidator(this.min, RangeBoundaryType.Inclusive, this.max, RangeBoundaryType.Inclusive, null, this.Negated);
                case PropertyValidatorType.Greater:
                    return new RangeValidator(this.min, RangeBoundaryType.Inclusive, null, RangeBoundaryType.Ignore, null, this.Negated);
                case PropertyValidatorType.Smaller:
                    return new RangeValidator(null, RangeBoundaryType.Ignore, this.max, RangeBoundaryType.Inclusive, null, this.Negated);
                case PropertyValidatorType.StringLength:
                    // A missing text is not too long, so null passes.
                    return new OrCompositeValidator(
                        new NotNullValidator(true),
                        new StringLengthValidator(0, RangeBoundaryType.Inclusive, (int)this.max, RangeBoundaryType.Inclusive, null, this.Negated));
                default:
                    throw new InvalidOperationException(
                        StringFormatter.Format(CultureInfo.InvariantCulture, TechnicalMessages.UnsupportedValidatorType, this.validatorType));
            }
        }

        /// <summary>
        /// Combines the validators declared on the referenced property.
        /// </summary>
        private Validator CreateInheritedValidator()
        {
            PropertyInfo property = this.GetReferencedPropertyInfo();
            Validator[] validators = Attribute.GetCustomAttributes(property, typeof(ValidatorAttribute), true)
                .Cast<ValidatorAttribute>()
                .Where(attribute => attribute.Ruleset == this.Ruleset)
                .Select(attribute => attribute.CreateValidator(property.PropertyType, this.referenceType, null))
                .Where(validator => validator != null)
                .ToArray();

            return validators.Length == 1 ? validators[0] : new AndCompositeValidator(validators);
        }

        /// <summary>
        /// Gets the property validator attribute of the referenced property, or null when this
        /// validation is not inherited or the property has none.
        /// </summary>
        private PropertyValidatorAttribute GetReferencedAttribute()
        {
            if (this.referenceType == null)
            {
                return null;
            }

            return (PropertyValidatorAttribute)Attribute.GetCustomAttribute(this.GetReferencedPropertyInfo(), typeof(PropertyValidatorAttribute), true);
        }

        /// <summary>
        /// Finds the referenced property; a name that does not resolve is a programming error.
        /// </summary>
        private PropertyInfo GetReferencedPropertyInfo()
        {
            PropertyInfo property = this.referenceType == null ? null : this.referenceType.GetProperty(this.referencedProperty ?? string.Empty);
            if (property == null)
            {
                throw new InvalidOperationException(
                    StringFormatter.Format(CultureInfo.InvariantCulture, "{0}.{1}", this.referenceType, this.referencedProperty));
            }

            return property;
        }
    }
}

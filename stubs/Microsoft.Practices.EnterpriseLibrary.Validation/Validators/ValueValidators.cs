// Stand-in for Enterprise Library 5 Validation: validators of single values (not null, range, string length), written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    using System;

    /// <summary>
    /// How a range bound is applied.
    /// </summary>
    public enum RangeBoundaryType
    {
        /// <summary>The bound is not checked.</summary>
        Ignore,

        /// <summary>The bound value itself is allowed.</summary>
        Inclusive,

        /// <summary>The bound value itself is not allowed.</summary>
        Exclusive,
    }

    /// <summary>
    /// A validator of single values whose check can be reversed.
    /// </summary>
    public abstract class ValueValidator : Validator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValueValidator"/> class.
        /// </summary>
        /// <param name="messageTemplate">The message template, or null for the default one.</param>
        /// <param name="tag">The tag put on results, or null.</param>
        /// <param name="negated">Whether the check is reversed.</param>
        protected ValueValidator(string messageTemplate, string tag, bool negated)
            : base(messageTemplate, tag)
        {
            this.Negated = negated;
        }

        /// <summary>Gets whether the check is reversed.</summary>
        public bool Negated { get; private set; }

        /// <summary>
        /// Adds a failure when the check's outcome, reversed if negated, is false.
        /// </summary>
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (this.IsValid(objectToValidate) == this.Negated)
            {
                this.LogValidationResult(validationResults, this.GetMessage(objectToValidate, key), currentTarget, key);
            }
        }

        /// <inheritdoc />
        protected override string DefaultMessageTemplate
        {
            get { return this.Negated ? this.DefaultNegatedMessageTemplate : this.DefaultNonNegatedMessageTemplate; }
        }

        /// <summary>Gets the default message when the check fails.</summary>
        protected abstract string DefaultNonNegatedMessageTemplate { get; }

        /// <summary>Gets the default message when the reversed check fails.</summary>
        protected abstract string DefaultNegatedMessageTemplate { get; }

        /// <summary>
        /// Checks the value, not reversed.
        /// </summary>
        /// <param name="objectToValidate">The value.</param>
        /// <returns>True when the value passes.</returns>
        protected abstract bool IsValid(object objectToValidate);
    }

    /// <summary>
    /// Requires the value not to be null.
    /// </summary>
    public class NotNullValidator : ValueValidator
    {
        /// <summary>Initializes a new instance of the <see cref="NotNullValidator"/> class.</summary>
        public NotNullValidator()
            : this(false)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="NotNullValidator"/> class.</summary>
        /// <param name="negated">Whether the value must be null instead.</param>
        public NotNullValidator(bool negated)
            : this(negated, null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="NotNullValidator"/> class.</summary>
        /// <param name="negated">Whether the value must be null instead.</param>
        /// <param name="messageTemplate">The message template, or null for the default one.</param>
        public NotNullValidator(bool negated, string messageTemplate)
            : base(messageTemplate, null, negated)
        {
        }

        /// <inheritdoc />
        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "The value cannot be null."; }
        }

        /// <inheritdoc />
        protected override string DefaultNegatedMessageTemplate
        {
            get { return "The value must be null."; }
        }

        /// <inheritdoc />
        protected override bool IsValid(object objectToValidate)
        {
            return objectToValidate != null;
        }
    }

    /// <summary>
    /// Requires a comparable value to lie between two bounds. The message template gets the value
    /// as {0}, the key as {1}, the tag as {2}, the lower bound and its type as {3} and {4}, the upper
    /// bound and its type as {5} and {6}.
    /// </summary>
    public class RangeValidator : ValueValidator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RangeValidator"/> class.
        /// </summary>
        public RangeValidator(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound, RangeBoundaryType upperBoundType)
            : this(lowerBound, lowerBoundType, upperBound, upperBoundType, null, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RangeValidator"/> class.
        /// </summary>
        public RangeValidator(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound, RangeBoundaryType upperBoundType, string messageTemplate, bool negated)
            : base(messageTemplate, null, negated)
        {
            if (lowerBoundType != RangeBoundaryType.Ignore && upperBoundType != RangeBoundaryType.Ignore && lowerBound != null && upperBound != null && lowerBound.CompareTo(upperBound) > 0)
            {
                throw new ArgumentOutOfRangeException("upperBound", "The upper bound is lower than the lower bound.");
            }

            this.LowerBound = lowerBound;
            this.LowerBoundType = lowerBoundType;
            this.UpperBound = upperBound;
            this.UpperBoundType = upperBoundType;
        }

        /// <summary>Gets the lower bound.</summary>
        public IComparable LowerBound { get; private set; }

        /// <summary>Gets how the lower bound is applied.</summary>
        public RangeBoundaryType LowerBoundType { get; private set; }

        /// <summary>Gets the upper bound.</summary>
        public IComparable UpperBound { get; private set; }

        /// <summary>Gets how the upper bound is applied.</summary>
        public RangeBoundaryType UpperBoundType { get; private set; }

        /// <inheritdoc />
        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "The value must fall within the range \"{3}\" ({4}) - \"{5}\" ({6})."; }
        }

        /// <inheritdoc />
        protected override string DefaultNegatedMessageTemplate
        {
            get { return "The value must not fall within the range \"{3}\" ({4}) - \"{5}\" ({6})."; }
        }

        /// <inheritdoc />
        protected override bool IsValid(object objectToValidate)
        {
            if (objectToValidate == null)
            {
                return false;
            }

            return this.IsWithinBound(objectToValidate, this.LowerBound, this.LowerBoundType, 1)
                && this.IsWithinBound(objectToValidate, this.UpperBound, this.UpperBoundType, -1);
        }

        /// <inheritdoc />
        protected override Ralsatra.ApplicationFramework.Internationalization.RalsatraMessageBase GetMessage(object objectToValidate, string key)
        {
            return this.CreateMessage(objectToValidate, key, this.Tag, this.LowerBound, this.LowerBoundType, this.UpperBound, this.UpperBoundType);
        }

        private bool IsWithinBound(object value, IComparable bound, RangeBoundaryType boundType, int sign)
        {
            if (boundType == RangeBoundaryType.Ignore || bound == null)
            {
                return true;
            }

            // The bound is converted to the value's type, so an int bound checks a double value.
            IComparable comparableValue = value as IComparable;
            if (comparableValue == null)
            {
                return false;
            }

            object convertedBound = bound.GetType() == value.GetType() ? bound : Convert.ChangeType(bound, value.GetType(), System.Globalization.CultureInfo.InvariantCulture);
            int comparison = comparableValue.CompareTo(convertedBound) * sign;
            return boundType == RangeBoundaryType.Inclusive ? comparison >= 0 : comparison > 0;
        }
    }

    /// <summary>
    /// Requires the length of a string to lie between two bounds (null counts as failing).
    /// </summary>
    public class StringLengthValidator : ValueValidator
    {
        private readonly RangeValidator lengthRange;

        /// <summary>
        /// Initializes a new instance of the <see cref="StringLengthValidator"/> class with an upper bound only.
        /// </summary>
        public StringLengthValidator(int upperBound)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StringLengthValidator"/> class.
        /// </summary>
        public StringLengthValidator(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StringLengthValidator"/> class.
        /// </summary>
        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
            : this(lowerBound, lowerBoundType, upperBound, upperBoundType, null, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StringLengthValidator"/> class.
        /// </summary>
        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, string messageTemplate, bool negated)
            : base(messageTemplate, null, negated)
        {
            this.lengthRange = new RangeValidator(lowerBound, lowerBoundType, upperBound, upperBoundType);
        }

        /// <summary>Gets the lower length bound.</summary>
        public int LowerBound
        {
            get { return (int)this.lengthRange.LowerBound; }
        }

        /// <summary>Gets the upper length bound.</summary>
        public int UpperBound
        {
            get { return (int)this.lengthRange.UpperBound; }
        }

        /// <inheritdoc />
        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "The length of the value must fall within the range \"{3}\" ({4}) - \"{5}\" ({6})."; }
        }

        /// <inheritdoc />
        protected override string DefaultNegatedMessageTemplate
        {
            get { return "The length of the value must not fall within the range \"{3}\" ({4}) - \"{5}\" ({6})."; }
        }

        /// <inheritdoc />
        protected override bool IsValid(object objectToValidate)
        {
            var text = objectToValidate as string;
            return text != null && this.lengthRange.Validate(text.Length).IsValid;
        }

        /// <inheritdoc />
        protected override Ralsatra.ApplicationFramework.Internationalization.RalsatraMessageBase GetMessage(object objectToValidate, string key)
        {
            return this.CreateMessage(objectToValidate, key, this.Tag, this.lengthRange.LowerBound, this.lengthRange.LowerBoundType, this.lengthRange.UpperBound, this.lengthRange.UpperBoundType);
        }
    }
}

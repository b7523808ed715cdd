// Stand-in for Enterprise Library 5 Validation (customised): the validator base classes, whose messages become RalsatraMessageBase objects, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System;
    using System.Globalization;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Checks an object and adds a <see cref="ValidationResult"/> for each failure.
    /// </summary>
    public abstract class Validator
    {
        private string messageTemplate;

        /// <summary>
        /// Initializes a new instance of the <see cref="Validator"/> class.
        /// </summary>
        /// <param name="messageTemplate">The message template, or null for the default one.</param>
        /// <param name="tag">The tag put on results, or null.</param>
        protected Validator(string messageTemplate, string tag)
        {
            this.messageTemplate = messageTemplate;
            this.Tag = tag;
        }

        /// <summary>
        /// Gets or sets the message template (a composite format string); null gives the default one.
        /// </summary>
        public string MessageTemplate
        {
            get { return this.messageTemplate ?? this.DefaultMessageTemplate; }
            set { this.messageTemplate = value; }
        }

        /// <summary>
        /// Gets or sets the resource key of the message template. When set, failures carry a
        /// <see cref="RalsatraMessage"/> of this key, resolved in the culture wanted when shown,
        /// instead of the <see cref="MessageTemplate"/> text.
        /// </summary>
        public MessageKey MessageTemplateKey { get; set; }

        /// <summary>Gets or sets the tag put on results.</summary>
        public string Tag { get; set; }

        /// <summary>Gets the message template used when none is given.</summary>
        protected abstract string DefaultMessageTemplate { get; }

        /// <summary>
        /// Validates <paramref name="target"/>.
        /// </summary>
        /// <param name="target">The object to validate.</param>
        /// <returns>The failures found.</returns>
        public ValidationResults Validate(object target)
        {
            var validationResults = new ValidationResults();
            this.DoValidate(target, target, null, validationResults);
            return validationResults;
        }

        /// <summary>
        /// Validates <paramref name="target"/>, adding failures to <paramref name="validationResults"/>.
        /// </summary>
        /// <param name="target">The object to validate.</param>
        /// <param name="validationResults">Where failures are added.</param>
        public void Validate(object target, ValidationResults validationResults)
        {
            if (validationResults == null)
            {
                throw new ArgumentNullException("validationResults");
            }

            this.DoValidate(target, target, null, validationResults);
        }

        /// <summary>
        /// Validates <paramref name="objectToValidate"/>.
        /// </summary>
        /// <param name="objectToValidate">The value to check.</param>
        /// <param name="currentTarget">The object the value belongs to.</param>
        /// <param name="key">The member the value comes from, or null.</param>
        /// <param name="validationResults">Where failures are added.</param>
        public abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        /// <summary>
        /// Makes the failure message from the template (or its resource key) and the given arguments.
        /// </summary>
        /// <param name="args">The template's arguments.</param>
        /// <returns>The message.</returns>
        protected RalsatraMessageBase CreateMessage(params object[] args)
        {
            if (this.MessageTemplateKey != null)
            {
                return new RalsatraMessage(this.MessageTemplateKey, args);
            }

            return new FixedValueRalsatraMessage(StringFormatter.Format(CultureInfo.CurrentCulture, this.MessageTemplate, args));
        }

        /// <summary>
        /// Makes the failure message for <paramref name="objectToValidate"/>: the template gets the
        /// value as {0}, the key as {1} and the tag as {2}.
        /// </summary>
        /// <param name="objectToValidate">The value that failed.</param>
        /// <param name="key">The member it comes from.</param>
        /// <returns>The message.</returns>
        protected virtual RalsatraMessageBase GetMessage(object objectToValidate, string key)
        {
            return this.CreateMessage(objectToValidate, key, this.Tag);
        }

        /// <summary>
        /// Adds a failure with a plain text message.
        /// </summary>
        protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
        {
            validationResults.AddResult(new ValidationResult(message, target, key, this.Tag, this));
        }

        /// <summary>
        /// Adds a failure with a message resolved when shown.
        /// </summary>
        protected void LogValidationResult(ValidationResults validationResults, RalsatraMessageBase message, object target, string key)
        {
            validationResults.AddResult(new ValidationResult(message, target, key, this.Tag, this));
        }
    }

    /// <summary>
    /// A validator for values of type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The type of the values.</typeparam>
    public abstract class Validator<T> : Validator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Validator{T}"/> class.
        /// </summary>
        /// <param name="messageTemplate">The message template, or null for the default one.</param>
        /// <param name="tag">The tag put on results, or null.</param>
        protected Validator(string messageTemplate, string tag)
            : base(messageTemplate, tag)
        {
        }

        /// <summary>
        /// Validates <paramref name="target"/>.
        /// </summary>
        /// <param name="target">The object to validate.</param>
        /// <returns>The failures found.</returns>
        public ValidationResults Validate(T target)
        {
            return base.Validate(target);
        }

        /// <summary>
        /// Passes a null or <typeparamref name="T"/> value on to the typed check; any other value is a failure.
        /// </summary>
        public sealed override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null || objectToValidate is T)
            {
                this.DoValidate(objectToValidate == null ? default(T) : (T)objectToValidate, currentTarget, key, validationResults);
            }
            else
            {
                this.LogValidationResult(
                    validationResults,
                    string.Format(CultureInfo.CurrentCulture, "The value of type {0} cannot be validated as {1}.", objectToValidate.GetType().FullName, typeof(T).FullName),
                    currentTarget,
                    key);
            }
        }

        /// <summary>
        /// Validates <paramref name="objectToValidate"/>.
        /// </summary>
        /// <param name="objectToValidate">The value to check.</param>
        /// <param name="currentTarget">The object the value belongs to.</param>
        /// <param name="key">The member the value comes from, or null.</param>
        /// <param name="validationResults">Where failures are added.</param>
        protected abstract void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults);
    }
}

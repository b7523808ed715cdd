// Stand-in for Enterprise Library 5 Validation (customised): one validation failure, whose message is a RalsatraMessageBase resolved when read, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// One validation failure: its message, the object and member (key) it concerns, a tag and the
    /// validator that found it.
    /// </summary>
    [Serializable]
    public class ValidationResult
    {
        private static readonly IEnumerable<ValidationResult> NoNestedResults = new ValidationResult[0];

        private readonly string fixedMessage;
        private readonly RalsatraMessageBase lazyResolvedMessage;
        private readonly IEnumerable<ValidationResult> nestedValidationResults;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResult"/> class with a plain text message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="target">The object that failed.</param>
        /// <param name="key">The member that failed, or null.</param>
        /// <param name="tag">A tag, or null.</param>
        /// <param name="validator">The validator that failed, or null.</param>
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
            : this(message, target, key, tag, validator, NoNestedResults)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResult"/> class with a plain text message and nested results.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="target">The object that failed.</param>
        /// <param name="key">The member that failed, or null.</param>
        /// <param name="tag">A tag, or null.</param>
        /// <param name="validator">The validator that failed, or null.</param>
        /// <param name="nestedValidationResults">The results this one sums up, or null.</param>
        public ValidationResult(string message, object target, string key, string tag, Validator validator, IEnumerable<ValidationResult> nestedValidationResults)
            : this(target, key, tag, validator, nestedValidationResults)
        {
            this.fixedMessage = message;
            this.lazyResolvedMessage = new FixedValueRalsatraMessage(message);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResult"/> class with a message resolved when read.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="target">The object that failed.</param>
        /// <param name="key">The member that failed, or null.</param>
        /// <param name="tag">A tag, or null.</param>
        /// <param name="validator">The validator that failed, or null.</param>
        public ValidationResult(RalsatraMessageBase message, object target, string key, string tag, Validator validator)
            : this(message, target, key, tag, validator, NoNestedResults)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResult"/> class with a message resolved when read, and nested results.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="target">The object that failed.</param>
        /// <param name="key">The member that failed, or null.</param>
        /// <param name="tag">A tag, or null.</param>
        /// <param name="validator">The validator that failed, or null.</param>
        /// <param name="nestedValidationResults">The results this one sums up, or null.</param>
        public ValidationResult(RalsatraMessageBase message, object target, string key, string tag, Validator validator, IEnumerable<ValidationResult> nestedValidationResults)
            : this(target, key, tag, validator, nestedValidationResults)
        {
            this.lazyResolvedMessage = message ?? new FixedValueRalsatraMessage(null);
        }

        private ValidationResult(object target, string key, string tag, Validator validator, IEnumerable<ValidationResult> nestedValidationResults)
        {
            this.Target = target;
            this.Key = key;
            this.Tag = tag;
            this.Validator = validator;
            this.nestedValidationResults = nestedValidationResults == null ? NoNestedResults : nestedValidationResults.ToList();
        }

        /// <summary>
        /// Gets the message text: the plain text it was made with, or the message resolved now in the UI culture.
        /// </summary>
        public string Message
        {
            get { return this.fixedMessage ?? this.lazyResolvedMessage.ToStringUI(); }
        }

        /// <summary>Gets the message, to be resolved in the culture wanted when it is shown.</summary>
        public RalsatraMessageBase LazyResolvedMessage
        {
            get { return this.lazyResolvedMessage; }
        }

        /// <summary>Gets the object that failed.</summary>
        public object Target { get; private set; }

        /// <summary>Gets the member that failed, or null.</summary>
        public string Key { get; private set; }

        /// <summary>Gets the tag, or null.</summary>
        public string Tag { get; private set; }

        /// <summary>Gets the validator that failed, or null.</summary>
        public Validator Validator { get; private set; }

        /// <summary>Gets the results this one sums up.</summary>
        public IEnumerable<ValidationResult> NestedValidationResults
        {
            get { return this.nestedValidationResults; }
        }

        /// <summary>
        /// Returns the message text.
        /// </summary>
        /// <returns>The message.</returns>
        public override string ToString()
        {
            return this.Message;
        }
    }
}

namespace Dalsario.Infrastructure.CustomAttributes
{
    using System;

    /// <summary>
    /// Marks a view, behavior or converter that has no unit test, with the justification and its approval.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Struct |
        AttributeTargets.Constructor |
        AttributeTargets.Method |
        AttributeTargets.Property |
        AttributeTargets.Event, AllowMultiple = false, Inherited = false)]
    public sealed class RalsatraExcludeFromCodeCoverageAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraExcludeFromCodeCoverageAttribute"/> class.
        /// </summary>
        /// <param name="justification">The justification.</param>
        public RalsatraExcludeFromCodeCoverageAttribute(string justification)
        {
            this.Justification = justification;
            this.ApprovedBy = string.Empty;
            this.ApprovedOn = string.Empty;
        }

        /// <summary>
        /// Gets the justification.
        /// </summary>
        public string Justification { get; private set; }

        /// <summary>
        /// Gets or sets who approved the justification.
        /// </summary>
        public string ApprovedBy { get; set; }

        /// <summary>
        /// Gets or sets when the justification was approved.
        /// </summary>
        public string ApprovedOn { get; set; }
    }
}

using System;

namespace Dalsario.GeneExpressionPlugin.Common.CustomAttributes
{
    /// <summary>
    /// Marks code that should be excluded from code coverage, next to a justification.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Struct
        | AttributeTargets.Constructor
        | AttributeTargets.Method
        | AttributeTargets.Property
        | AttributeTargets.Event,
        Inherited = false,
        AllowMultiple = false)]
    public sealed class RalsatraExcludeFromCodeCoverageAttribute: Attribute
    {
        #region  Universal Justification for UI exclusions

        /// <summary>
        /// These constants are meant to be passed as a group: the justification to the constructor
        /// and the approval values through the named properties.
        /// </summary>
        public const string ViewJustification = "UI: advantage of unit tests compared to efforts is too small";
        public const string ViewJustificationApprovedOn = "2016-02-10";
        public const string ViewJustificationApprovedBy = "Alex Sample";

        public const string BehaviorJustification = "Behavior: advantage of unit tests compared to efforts is too small";
        public const string BehaviorJustificationApprovedOn = "2016-02-10";
        public const string BehaviorJustificationApprovedBy = "Alex Sample";

        public const string ConverterJustification = "Converter: not required to unit test not implemented method";
        public const string ConverterJustificationApprovedOn = "2016-02-10";
        public const string ConverterJustificationApprovedBy = "Alex Sample";
        #endregion

        /// <summary>
        /// ApprovedBy and ApprovedOn start empty rather than null, so readers can test them without
        /// a null check.
        /// </summary>
        public RalsatraExcludeFromCodeCoverageAttribute(string justification)
        {
            Justification = justification;
            ApprovedBy = string.Empty;
            ApprovedOn = string.Empty;
        }

        /// <summary>
        /// Gets the justification why code should be excluded from code coverage.
        /// </summary>
        public string Justification { get; private set; }

        /// <summary>
        /// Gets or sets who approved this exclusion.
        /// </summary>
        public string ApprovedBy { get; set; }

        /// <summary>
        /// Gets or sets on which date this exclusion was approved.
        /// </summary>
        public string ApprovedOn { get; set; }
    }
}

namespace Dalsario.TargetDetectionPlugin.Common.CustomAttributes
{
    using Ralsatra.ApplicationFramework.Foundation;
    using System;

    /// <summary>
    /// This attribute can be used in the view, behavior or converter, explaining the purpose and justification for not having the unit test.
    /// We should verify that the other tests of the same type actually implement the correct behaviour then.
    /// E.g. a drag and drop behavior unit test might test if the right drop method is called, but it won't test if the UI reacted correctly.    
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Struct |
        AttributeTargets.Constructor |
        AttributeTargets.Method |
        AttributeTargets.Property |
        AttributeTargets.Event, AllowMultiple = false, Inherited = false)]

    [System.Diagnostics.CodeAnalysis.SuppressMessage(/* This type is consciously added here. and is not required to unit test */ "Microsoft.Naming", "CA1711")]
    public sealed class RalsatraExcludeFromCodeCoverageAttribute : Attribute
    {
        #region View constants        
        /// <summary>
        /// These constants are meant to be passed as the attribute's justification and approval
        /// arguments, so that every excluded view gives the same reason.
        /// </summary>
        public const string ViewJustification = "UI: advantage of unit tests compared to efforts is too small";
        public const string ViewJustificationApprovedOn = "2016-02-10";
        public const string ViewJustificationApprovedBy = "Alex Reviewer";
        #endregion

        #region Behavior Constants
        /// <summary>
        /// Used the same way as the view constants, for behaviours.
        /// </summary>
        public const string BehaviorJustification = "Behavior: advantage of unit tests compared to efforts is too small";
        public const string BehaviorJustificationApprovedOn = "2016-02-10";
        public const string BehaviorJustificationApprovedBy = "Alex Reviewer";
        #endregion


        #region Converter Constants
        /// <summary>
        /// Used the same way as the view constants, for converters.
        /// </summary>
        public const string ConverterJustification = "Converter: not required to unit test not implemented method";
        public const string ConverterJustificationApprovedOn = "2016-02-10";
        public const string ConverterJustificationApprovedBy = "Alex Reviewer";
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraExcludeFromCodeCoverageAttribute"/> class.
        /// </summary>
        /// <param name="justification">The justification.</param>
        public RalsatraExcludeFromCodeCoverageAttribute(string justification)
        {
            Justification = justification;
            // The approval fields start as empty strings, not null, and are set only through named
            // arguments on the attribute.
            ApprovedBy = string.Empty;
            ApprovedOn = string.Empty;
        }

        /// <summary>
        /// Gets the justification.
        /// </summary>
        public string Justification
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the approved by.
        /// </summary>
        public string ApprovedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the approved on.
        /// </summary>
        public string ApprovedOn
        {
            get;
            set;
        }
    }
}

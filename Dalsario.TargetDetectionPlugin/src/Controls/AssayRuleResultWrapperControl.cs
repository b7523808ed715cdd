using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Controls
{
    /// <summary>
    /// This control is used to wrap and show the detected resut of the plugin evaluation rules.
    /// This control is used by the CalculationResultControl.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Ellery", ApprovedOn = "2016-02-10")]
    public class AssayRuleResultWrapperControl : Control
    {
        /// <summary>
        /// Identifies AssayRuleResults dependency property
        /// </summary>
        public static readonly DependencyProperty AssayRuleResultsProperty;

        /// <summary>
        /// Initializes static members of the <see cref="AssayRuleResultWrapperControl"/> class.
        /// </summary>
        static AssayRuleResultWrapperControl()
        {
            // The property is registered with no default metadata, so its value is null until
            // something is bound or set.
            AssayRuleResultsProperty = DependencyProperty.Register(
                "AssayRuleResults",
                typeof(IEnumerable<AssayRuleResult>),
                typeof(AssayRuleResultWrapperControl));

            // Overriding the default style key makes WPF look up a theme style keyed by this type;
            // without one, the control renders nothing.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AssayRuleResultWrapperControl),
                new FrameworkPropertyMetadata(typeof(AssayRuleResultWrapperControl)));
        }

        /// <summary>
        /// Gets or sets the AssayRuleResults.
        /// </summary>
        public IEnumerable<AssayRuleResult> AssayRuleResults
        {
            // The getter casts the stored value, so only an IEnumerable of AssayRuleResult or null
            // may be assigned to the property.
            get { return (IEnumerable<AssayRuleResult>)GetValue(AssayRuleResultsProperty); }
            set { SetValue(AssayRuleResultsProperty, value); }
        }
    }
}

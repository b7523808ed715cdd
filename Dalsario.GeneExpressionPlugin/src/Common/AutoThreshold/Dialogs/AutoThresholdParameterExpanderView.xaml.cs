/*
 * Code-behind for the auto-threshold parameter expander view, adding nothing beyond the base view
 * except loading its XAML when constructed.
 */
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Dialogs
{
    /// <summary>
    /// AutoThresholdParameterExpanderView
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miles", ApprovedOn = "2016-02-10")]
    public partial class AutoThresholdParameterExpanderView : MitavikViewBase, IAutoThresholdParameterExpanderView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoThresholdParameterExpanderView()
        {
            // Builds the controls declared in the paired XAML; without this call the view has no
            // content.
            InitializeComponent();
        }
    }
}

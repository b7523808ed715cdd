/*
 * Code-behind for the analysis screen's drawer view. It derives from the framework's view base and
 * implements the drawer view interface, and its only work is loading the paired markup.
 */
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class AnalysisScreenDrawerView : MitavikViewBase, IAnalysisScreenDrawerView
    {
        public AnalysisScreenDrawerView()
        {
            // Builds the visual tree from the XAML, so layout and bindings live there and in the
            // view model.
            InitializeComponent();
        }
    }
}

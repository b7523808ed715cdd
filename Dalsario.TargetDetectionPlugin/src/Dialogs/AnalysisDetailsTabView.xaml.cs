/*
 * Code-behind for the analysis details tab view; it only builds the XAML-defined content through
 * InitializeComponent.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", 
        ApprovedOn = "2016-02-10", ApprovedBy = "Alex Sample" )]
    public partial class AnalysisDetailsTabView : MitavikViewBase, IAnalysisDetailsTabView
    {
        public AnalysisDetailsTabView()
        {
            InitializeComponent();
        }
    }
}

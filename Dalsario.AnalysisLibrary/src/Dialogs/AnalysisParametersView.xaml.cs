/*
 * Code-behind for the analysis parameters view that only loads the layout declared in its XAML.
 */
#pragma warning disable 1591

using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    [Dalsario.TargetDetectionPlugin.Common.CustomAttributes.RalsatraExcludeFromCodeCoverageAttribute("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jane Doe", ApprovedOn = "2016-02-10")]
    public partial class AnalysisParametersView : Ralsatra.ApplicationFramework.Presentation.MVVM.MitavikViewBase, IAnalysisParametersView
    {
        public AnalysisParametersView()
        {
            // Builds the controls declared in the XAML; nothing in the view exists before this
            // call.
            InitializeComponent();
        }
    }
}

#pragma warning restore 1591

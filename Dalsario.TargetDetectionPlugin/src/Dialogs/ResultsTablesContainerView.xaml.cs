/*
 * Code-behind for the results tables container view. It derives from the framework's view base and
 * implements its view interface, and its only work is loading the paired markup.
 */
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;


namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class ResultsTablesContainerView : MitavikViewBase, IResultsTablesContainerView
    {
        public ResultsTablesContainerView()
        {
            // Builds the visual tree from the XAML, so layout and bindings live there and in the
            // view model.
            InitializeComponent();
        }
    }
}

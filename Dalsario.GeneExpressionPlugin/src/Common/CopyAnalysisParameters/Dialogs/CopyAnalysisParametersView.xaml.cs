using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Dialogs
{
    /// <summary>
    /// This View of Copy Analysis Parameters
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Sample", ApprovedOn = "2016-02-10")]
    public partial class CopyAnalysisParametersView : MitavikViewBase,ICopyAnalysisParametersView
    {
        public CopyAnalysisParametersView()
        {
            // InitializeComponent loads the XAML and assigns the named elements. They stay null
            // until this call has run.
            InitializeComponent();
        }
    }
}

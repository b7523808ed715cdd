using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for AnalysisDetailsView.xaml
    /// </summary>
    public partial class AnalysisDetailsView : MitavikViewBase, IAnalysisDetailsView
    {
        public AnalysisDetailsView()
        {
            InitializeComponent();
        }
    }
}

using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for AnalysisScreenDrawerView.xaml
    /// </summary>
    public partial class AnalysisScreenDrawerView : MitavikViewBase, IAnalysisScreenDrawerView
    {
        public AnalysisScreenDrawerView()
        {
            InitializeComponent();
        }
    }
}

using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for AnalysisView.xaml
    /// </summary>
    public partial class AnalysisView : MitavikViewBase, IAnalysisView
    {
        public AnalysisView()
        {
            InitializeComponent();
        }
    }
}

using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for ResultsTablesContainerView.xaml
    /// </summary>
    public partial class ResultsTablesContainerView : MitavikViewBase, IResultsTablesContainerView
    {
        public ResultsTablesContainerView()
        {
            InitializeComponent();
        }
    }
}

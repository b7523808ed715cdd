using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for GeneExpressionGroupsTableView.xaml
    /// </summary>
    public partial class GeneExpressionGroupsTableView : MitavikViewBase, IGeneExpressionGroupsTableView
    {
        public GeneExpressionGroupsTableView()
        {
            InitializeComponent();
        }
    }
}

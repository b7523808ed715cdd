using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for GeneExpressionExpanderView.xaml
    /// </summary>
    public partial class GeneExpressionExpanderView : MitavikViewBase, IGeneExpressionExpanderView
    {
        public GeneExpressionExpanderView()
        {
            InitializeComponent();
        }
    }
}

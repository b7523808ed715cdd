using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    public partial class AnalysisView : MitavikViewBase, IAnalysisView
    {
        public AnalysisView()
        {
            InitializeComponent();
        }
    }
}

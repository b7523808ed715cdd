namespace Dalsario.Process.Dialogs.Steps
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the analysis step of the experiment: the analyses of the experiment, one tab each.
    /// </summary>
    public partial class AnalysisContainerView : MitavikViewBase, IAnalysisContainerView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisContainerView"/> class.
        /// </summary>
        public AnalysisContainerView()
        {
            this.InitializeComponent();
        }
    }
}

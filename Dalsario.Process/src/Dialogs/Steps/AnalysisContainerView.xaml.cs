namespace Dalsario.Process.Dialogs.Steps
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the analysis step of the experiment: a button per analysis of the experiment, which
    /// selects it, and the view of the selected analysis.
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

namespace Dalsario.Process.Dialogs.SampleEditor
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the targets of the experiment.
    /// </summary>
    public partial class TargetsTableView : MitavikViewBase, ITargetsTableView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetsTableView"/> class.
        /// </summary>
        public TargetsTableView()
        {
            this.InitializeComponent();
        }
    }
}

namespace Dalsario.Process.Dialogs.Run
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the errors and warnings the cycler reports during a run, with the choice to go on or stop.
    /// </summary>
    public partial class RunErrorHandlingView : MitavikViewBase, IRunErrorHandlingView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunErrorHandlingView"/> class.
        /// </summary>
        public RunErrorHandlingView()
        {
            this.InitializeComponent();
        }
    }
}

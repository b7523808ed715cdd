namespace Dalsario.Process.Dialogs.Run
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the progress of the automatic gain optimisation at the start of a run.
    /// </summary>
    public partial class AutogainView : MitavikViewBase, IAutogainView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AutogainView"/> class.
        /// </summary>
        public AutogainView()
        {
            this.InitializeComponent();
        }
    }
}

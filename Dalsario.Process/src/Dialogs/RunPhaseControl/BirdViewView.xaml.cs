namespace Dalsario.Process.Dialogs.RunPhaseControl
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the overview of the whole run profile.
    /// </summary>
    public partial class BirdViewView : MitavikViewBase, IBirdViewView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BirdViewView"/> class.
        /// </summary>
        public BirdViewView()
        {
            this.InitializeComponent();
        }
    }
}

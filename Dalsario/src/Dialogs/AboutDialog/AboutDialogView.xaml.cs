namespace Dalsario.Dialogs.AboutDialog
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of the about dialog.
    /// </summary>
    public partial class AboutDialogView : MitavikViewBase, IAboutDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AboutDialogView"/> class.
        /// </summary>
        public AboutDialogView()
        {
            this.InitializeComponent();
        }
    }
}

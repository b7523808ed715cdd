namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Dialog to create a new folder. The user can enter a new folder name.
    /// </summary>
    public partial class CreateNewFolderDialogView : MitavikViewBase, ICreateNewFolderDialogView
    {
        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateNewFolderDialogView"/> class.
        /// </summary>
        public CreateNewFolderDialogView()
        {
            // This loads the XAML. The DataContext is expected to be set to the view model by the
            // framework, not here.
            this.InitializeComponent();
        } 
        #endregion
    }
}

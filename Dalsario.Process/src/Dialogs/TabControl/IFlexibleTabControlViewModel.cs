namespace Dalsario.Process.Dialogs.TabControl
{
    using System.Windows.Input;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The FlexibleTabControlViewModel interface.
    /// </summary>
    public interface IFlexibleTabControlViewModel : ITabControllerViewModel
    {
        /// <summary>
        /// This method adds a child view model to the composite view model.
        /// </summary>
        /// <param name="childViewModel">
        /// The child view model.
        /// </param>
        void FlexibleAddChildViewModel(IViewModel childViewModel);

        /// <summary>
        /// This method removes a child view model from the composite view model.
        /// </summary>
        /// <param name="childViewModel">
        /// The child view model.
        /// </param>
        void FlexibleRemoveChildViewModel(IViewModel childViewModel);

        /// <summary>
        /// Gets the count of the tab controls
        /// </summary>
        int TabCount { get;  }

        /// <summary>
        /// The CloseTabCommand.
        /// </summary>
        ICommand CloseTabCommand { get; }

        /// <summary>
        /// The SelectedTabChangedCommand.
        /// </summary>
        ICommand SelectedTabChangedCommand { get; }
    }
}

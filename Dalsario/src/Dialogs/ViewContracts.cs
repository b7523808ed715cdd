namespace Dalsario.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of the main region (menu, environment selector and status bar regions).
    /// </summary>
    public interface IMainRegionView : IView
    {
    }

    /// <summary>
    /// The view of the main menu.
    /// </summary>
    public interface IMenuBarView : IView
    {
    }

    /// <summary>
    /// The view model of the main menu, shown in the main menu region.
    /// </summary>
    public interface IMenuBarViewModel : IViewModel
    {
    }

    /// <summary>
    /// The view of the status bar.
    /// </summary>
    public interface IStatusBarView : IView
    {
    }

    /// <summary>
    /// The view model of the status bar, shown in the status bar region.
    /// </summary>
    public interface IStatusBarViewModel : IViewModel
    {
    }

    /// <summary>
    /// The view of the home screen.
    /// </summary>
    public interface IHomeEnvironmentView : IView
    {
    }

    /// <summary>
    /// The view of the environment selector.
    /// </summary>
    public interface IEnvironmentSelectorView : IView
    {
    }

    /// <summary>
    /// The view of the framework's change password dialog.
    /// </summary>
    public interface IChangePasswordView : IView
    {
    }
}

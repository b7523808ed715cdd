namespace Dalsario.Infrastructure.Interfaces.RalsatraKits.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// View model of the dialog that selects a kit.
    /// </summary>
    public interface IRalsatraKitSelectionViewModel : IViewModel
    {
    }
}

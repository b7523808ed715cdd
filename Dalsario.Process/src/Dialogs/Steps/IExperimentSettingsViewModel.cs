namespace Dalsario.Process.Dialogs.Steps
{
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;

    /// <summary>
    /// The contract of the view model <see cref="ExperimentSettingsViewModel"/>.
    /// </summary>
    public interface IExperimentSettingsViewModel : IFixedPageViewModel
    {
    }
}

namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;

    /// <summary>
    /// View model of the screen of an analysis, a page of the experiment wizard that each plug-in
    /// brings.
    /// </summary>
    public interface IAnalysisViewModel : IFixedPageViewModel
    {
        /// <summary>
        /// Gets or sets the controller of the experiment.
        /// </summary>
        IExperimentController ExperimentController { get; set; }

        /// <summary>
        /// Gets or sets the controller of the analysis.
        /// </summary>
        IAnalysisController AnalysisController { get; set; }
    }
}

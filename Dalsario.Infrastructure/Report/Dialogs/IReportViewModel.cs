namespace Dalsario.Report.Dialogs
{
    using System.Collections.Generic;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// The report page of the experiment wizard: creates the PDF report of the experiment and its
    /// analyses (the report module registers the page).
    /// </summary>
    public interface IReportViewModel : IFixedPageViewModel
    {
        /// <summary>
        /// Gets or sets the controller of the experiment whose report the page creates.
        /// </summary>
        IExperimentController ExperimentController { get; set; }

        /// <summary>
        /// Gets or sets the set-up pages of the experiment (settings, run profile, sample layout).
        /// </summary>
        List<IWizardPageViewModel> ExperimentPages { get; set; }
    }
}

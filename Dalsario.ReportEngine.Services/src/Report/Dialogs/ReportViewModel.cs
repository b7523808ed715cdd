namespace Dalsario.Report.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.Report.Resources;
    using Dalsario.Report.Services;

    /// <summary>
    /// The report page of the experiment wizard: the user picks the kind of report and a file,
    /// and the page has the report engine write the report of the experiment and its selected
    /// analyses there.
    /// </summary>
    public class ReportViewModel : FixedPageViewModelBase, IReportViewModel
    {
        /// <summary>
        /// The file type filter of the report file.
        /// </summary>
        private const string ReportFileFilter = "PDF (*.pdf)|*.pdf";

        /// <summary>
        /// The report engine.
        /// </summary>
        private readonly IReportGenerationService reportGenerationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="reportGenerationService">The report engine.</param>
        public ReportViewModel(IUnityContainer container, IReportGenerationService reportGenerationService)
            : base(container)
        {
            this.reportGenerationService = reportGenerationService;
            this.CreateReportCommand = new RalsatraCommand(this, this.OnCreateReport, argument => this.ExperimentController != null);
        }

        /// <see cref="IReportViewModel"/>
        public IExperimentController ExperimentController { get; set; }

        /// <see cref="IReportViewModel"/>
        public List<IWizardPageViewModel> ExperimentPages { get; set; }

        /// <summary>
        /// Gets the kinds of report.
        /// </summary>
        public IEnumerable<ReportType> ReportTypes
        {
            get
            {
                return Enum.GetValues(typeof(ReportType)).Cast<ReportType>();
            }
        }

        /// <summary>
        /// Gets or sets the kind of report, kept in the report settings of the experiment.
        /// </summary>
        public ReportType ReportType
        {
            get
            {
                return this.ExperimentController == null ? ReportType.Standard : this.ExperimentController.Experiment.ReportSettings.ReportType;
            }

            set
            {
                if (this.ExperimentController != null)
                {
                    this.ExperimentController.Experiment.ReportSettings.ReportType = value;
                    this.OnPropertyChanged("ReportType");
                }
            }
        }

        /// <summary>
        /// Gets the text of the command that creates the report.
        /// </summary>
        public string CreateReportLabel
        {
            get
            {
                return ReportTranslation.CreateReport_Label;
            }
        }

        /// <summary>
        /// Gets the command that asks for a file and creates the report there.
        /// </summary>
        public RalsatraCommand CreateReportCommand { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the page can be reached directly: the report can be
        /// made at any step of the experiment.
        /// </summary>
        public override bool CanNavigateDirectlyToPage
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the label of the step.
        /// </summary>
        public override string StepLabel
        {
            get
            {
                return ReportTranslation.ReportStep_Label;
            }
        }

        /// <summary>
        /// Creates the report of the experiment (of the kind its report settings name) and saves
        /// it, encrypted, to a file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <param name="userInfo">The user who prints the report.</param>
        /// <returns>The task of the report.</returns>
        public async Task CreateReportAsync(string path, string userInfo)
        {
            var experiment = this.ExperimentController.Experiment;
            var payload = await this.reportGenerationService.GenerateReportPayloadAsync(experiment);
            this.reportGenerationService.SaveReportToFileSystem(payload, path, experiment.ReportSettings.ReportType, userInfo);
        }

        /// <summary>
        /// Asks for the report file and creates the report there.
        /// </summary>
        /// <param name="argument">Not used.</param>
        private async void OnCreateReport(EmptyCommandArgument argument)
        {
            var experiment = this.ExperimentController.Experiment;
            var saveFileDialog = this.Container.Resolve<ISaveFileDialogViewModel>();
            var folder = string.IsNullOrEmpty(this.ExperimentController.SavePath)
                ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
                : Path.GetDirectoryName(this.ExperimentController.SavePath);
            var fileName = Path.GetFileNameWithoutExtension(experiment.ExperimentFileName ?? string.Empty) + ".pdf";

            if (saveFileDialog.ShowDialog(this.CreateReportLabel, folder, ReportFileFilter, fileName) == MessageBoxResult.OK)
            {
                await this.CreateReportAsync(saveFileDialog.SelectedPath, this.GetCurrentUserName());
            }
        }

        /// <summary>
        /// Gets the name of the signed-in user; empty without a session.
        /// </summary>
        /// <returns>The name of the user.</returns>
        private string GetCurrentUserName()
        {
            var sessionController = this.Container.IsRegistered<ISessionController>() ? this.Container.Resolve<ISessionController>() : null;
            if (sessionController == null || sessionController.CurrentSession == null || sessionController.CurrentSession.CurrentUser == null)
            {
                return string.Empty;
            }

            var user = sessionController.CurrentSession.CurrentUser;
            return string.Format(CultureInfo.CurrentCulture, "{0} {1}", user.FirstName, user.LastName).Trim();
        }
    }
}

/*
 * Lets the user pick a sample values file and merges its data into the current experiment.
 * ShowDialog is the only public entry point. It refuses the import once analyses exist on a
 * finished first run. Otherwise it asks for a file, loads it through the import service, and gets
 * a mapping either from a details dialog or from GetDefaultMapping. ImportSmpFile then hands file,
 * experiment and controller to the service, writes an audit entry and publishes
 * SampleDataImported. OK is returned only after an import has run; every other path returns
 * Cancel.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ExternalInterfaces.Exceptions;
    using Dalsario.ExternalInterfaces.Interfaces;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;
    using Dalsario.Infrastructure.DataTypes;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Process.Resources;
    using static Dalsario.Process.Resources.Messages;
    using System.Windows;

    /// <summary>
    /// Keeps no per-import state: each ShowDialog call resolves its dialogs from the container anew
    /// and passes the loaded file and mapping down as arguments.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ImportSmpFileViewModel : ViewModelBase, IImportSmpFileViewModel
    {
        /// <summary>
        /// Used both to parse the chosen file and to write its contents into the experiment, so the
        /// same SmpFile object flows from LoadSmpFile into ImportSmpFileInformationIntoExperiment.
        /// </summary>
        private readonly ISmpFileImportService _smpFileImportService;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Reference to the experiment object.
        /// </summary>
        private readonly Experiment _experiment;

        /// <summary>
        /// The experiment controller.
        /// </summary>
        private IExperimentController _experimentController;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportSmpFileViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="smpFileImportService">The Rotor-Gene values file import service.</param>
        /// <param name="eventAggregator">
        /// The event aggregator.
        /// </param>
        /// <param name="experiment">
        /// Reference to the experiment object.
        /// </param>
        /// <param name="experimentController">
        /// The experiment controller.
        /// </param>
        public ImportSmpFileViewModel(
            IUnityContainer container,
            ISmpFileImportService smpFileImportService,
            IEventAggregator eventAggregator,
            Experiment experiment,
            IExperimentController experimentController)
            : base(container)
        {
            this.CreateLocalCommands();
            _smpFileImportService = smpFileImportService;
            _eventAggregator = eventAggregator;
            _experiment = experiment;
            _experimentController = experimentController;
        }

        /// <summary>
        /// Gets the icon for the import toolbar button.
        /// </summary>
        /// <value>The import icon path.</value>
        public string ImportIconPath
        {
            get
            {
                return IconPaths.SMP_IconPath;
            }
        }

        /// <summary>
        /// Gets the name that should be displayed for the import.
        /// </summary>
        public string ShowName
        {
            get
            {
                return Labels.BtnImportSmpFile;
            }
        }

        /// <summary>
        /// Shows a dialog used import a Rotor-Gene values file.
        /// </summary>
        public MessageBoxResult ShowDialog()
        {
            // Import is refused only when all three hold: Analyses is non-null, it has at least
            // one entry, and the first run is finished. Runs[0] is read only after the first two
            // checks pass, because && short-circuits. With no analyses the import goes ahead even
            // for a finished run.
            if (this._experiment.Analyses != null && this._experiment.Analyses.Any() && this._experiment.Runs[0].IsRunFinished)
            {
                this.DisplayDisabledImportInfo();

                return MessageBoxResult.Cancel;
            }

            var userSettingsController = Container.Resolve<IUserSettingsController>();
            var openFileDialog = Container.Resolve<IOpenFileDialogViewModel>();
            // The dialog starts in the folder stored in user settings and filters on the
            // FilterExtensions.rex constant. Any result other than OK skips straight to the final
            // Cancel.
            if (openFileDialog.ShowDialog(Labels.ImportSmpFileView_OpenFileDialogTitle, userSettingsController.ImportSmpFilePath, $@"SampleValuesFile *{FilterExtensions.rex}") == MessageBoxResult.OK)
            {
                string filePath = openFileDialog.SelectedPath;
                SmpFile smpFile;
                try
                {
                    // Only RotorGeneImportServiceException is caught below; any other exception
                    // from loading propagates to the caller.
                    smpFile = _smpFileImportService.LoadSmpFile(filePath);
                }
                catch (RotorGeneImportServiceException exp)
                {
                    // The error dialog and the log entry both run inside the dispatched action, so
                    // with no current Application neither happens, yet the method still returns
                    // Cancel.
                    Application.Current?.Dispatcher.Invoke(() => this.LoadFailedMessageDialog(exp));
                    return MessageBoxResult.Cancel;
                }

                // Only acquisitions whose origin is Cycling on the first tube of the first run
                // count, so at least one run with one tube must exist. Whether this list is empty
                // decides between the mapping dialog and the default mapping.
                List<AcquisitionInformation> existingAcquisitionInformations = this._experiment.Runs[0].Tubes[0].AcquisitionInformations.Where(ai => ai.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling).ToList();

                if (existingAcquisitionInformations.Count > 0)
                {
                    var importSmpFileDetailsView = Container.Resolve<IImportSmpFileDetailsViewModel>();

                    importSmpFileDetailsView.IsTargetsCheckboxVisible = true;
                    // If the details dialog closes with anything but OK, nothing is imported and
                    // control falls through to Cancel.
                    if (importSmpFileDetailsView.ShowDialog(filePath, smpFile, existingAcquisitionInformations, Labels.ImportSmpFileDetailsView_DialogTitle) == MessageBoxResult.OK)
                    {
                        // Both the mapping and the skip-targets choice are read from the details
                        // dialog after it closed with OK.
                        this.ImportSmpFile(smpFile, importSmpFileDetailsView.SmpFileMapping, filePath, importSmpFileDetailsView.SkipTargetsModification);
                        return MessageBoxResult.OK;
                    }
                }
                else
                {
                    // With no existing cycling acquisitions the details dialog is skipped. All
                    // pages go in as one RG definition, and skipTargetsModification keeps its
                    // default of false.
                    ImportSmpFile(smpFile, GetDefaultMapping(smpFile), filePath);
                    return MessageBoxResult.OK;
                }
            }

            return MessageBoxResult.Cancel;
        }

        /// <summary>
        /// Displays an error dialog which describes the issue which occured during the loading of the Rotor-Gene values file.
        /// </summary>
        private void LoadFailedMessageDialog(RotorGeneImportServiceException exp)
        {
            var informationDialog = Container.Resolve<IErrorDialogViewModel>();
            // The user sees a fixed invalid-file message whatever the exception says; the
            // exception detail reaches only the log.
            var message = new RalsatraMessage(ExternalInterfaces.Resources.Errors.MessageKeys.RotorGeneImportService_InvalidRotorGeneFile);
            informationDialog.ShowError(message, Infrastructure.Resources.Labels.Error);
            GetLogger().Log(RalsatraLogCategory.Error, exp);
        }

        /// <summary>
        /// Displays an information dialog which shows a disabled import info message.
        /// </summary>
        private void DisplayDisabledImportInfo()
        {
            var informationDialog = Container.Resolve<IInformationDialogViewModel>();
            var message = new RalsatraMessage(MessageKeys.ImportSmpFile_DisabledDueToAnalysis);
            var caption = Labels.ImportSmpFile_DisabledDueToAnalysis_Caption;
            informationDialog.ShowInformation(message, caption);
        }

        private void ImportSmpFile(SmpFile smpFile, IList<SmpFileImportDefinition> importDefinitions, string path, bool skipTargetsModification = false)
        {
            // The audit entry and the event below come after this call, so if the service throws,
            // neither is written nor published.
            _smpFileImportService.ImportSmpFileInformationIntoExperiment(smpFile, _experiment, _experimentController, importDefinitions, skipTargetsModification);

            // Records the imported file's path in the experiment's audit trail as an information
            // message.
            _experimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.SmpFile_ImportedFile, path), MessageType.Information, true);

            _eventAggregator.GetEvent<SampleDataImported>().Publish(Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument.Empty);
        }

        private IList<SmpFileImportDefinition> GetDefaultMapping(SmpFile smpFile)
        {
            // For example, a file whose Samples hold three pages yields one definition of
            // TargetType RG listing those three page names in file order. A file with no pages
            // yields one definition with an empty SelectedPages list.
            return new List<SmpFileImportDefinition>
            {
                new SmpFileImportDefinition()
                {
                    TargetType = TargetType.RG,
                    SelectedPages = smpFile.Samples.Page.Select(p => p.Name).ToList()
                }
            };
        }

        /// <summary>
        /// Create commands which are used in this view model.
        /// </summary>
        private void CreateLocalCommands()
        {
        }
    }
}

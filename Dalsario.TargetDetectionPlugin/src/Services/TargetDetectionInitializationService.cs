using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Exceptions;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using static Dalsario.Process.Resources.Errors;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Loads experiment templates from files in a folder and attaches new analyses to experiments;
    /// template load failures are logged and shown in an error dialog, and null is returned instead
    /// of throwing.
    /// </summary>
    public class TargetDetectionInitializationService : ServiceBase, ITargetDetectionInitializationService
    {
        /// <summary>
        /// A relative folder, combined with the application's base directory in
        /// GenerateDefaultAvailableTemplates.
        /// </summary>
        private const string TEMPLATES_PATH = "Plugins\\TargetDetection\\Templates";
        private readonly Encoding encoding ;
        /// <summary>
        /// Resolves a new analysis controller on each call and the error dialog view model when a
        /// template fails to load.
        /// </summary>
        private readonly IUnityContainer container;
        private readonly ILoadExperimentService loadExperimentService;
        private readonly IAnalysisNamingService analysisNamingService;

        public TargetDetectionInitializationService(IUnityContainer container, IEventAggregator eventAggregator,
                                                    IRalsatraLoggerFacade logger,
                                                    ILoadExperimentService loadExperimentService,
                                                    IAnalysisNamingService analysisNamingService)
			: base(eventAggregator, logger)
        {
            // UTF-8 without a byte order mark.
            encoding = new UTF8Encoding(false);
            this.container = container;
            this.loadExperimentService = loadExperimentService;
            this.analysisNamingService = analysisNamingService;
        }

        public ObservableCollection<Experiment> GenerateDefaultAvailableTemplates()
        {
            // The result is the base directory joined with the templates folder, passed through
            // this encoding before the scan.
            string templatesPath = encoding.GetString(encoding.GetBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TEMPLATES_PATH)));
            return GenerateAvailableTemplates(templatesPath);
        }

        public ObservableCollection<Experiment> GenerateAvailableTemplates(string templatesPath)
        {
            // A null, empty or missing folder yields an empty collection rather than null, so
            // callers can bind to the result without a null check.
            if (string.IsNullOrEmpty(templatesPath) || !Directory.Exists(templatesPath))
            {
                return new ObservableCollection<Experiment>();
            }

            ObservableCollection<Experiment> availableTemplates = new ObservableCollection<Experiment>();
            // Reads only the top-level files in the folder, with no extension filter; any file
            // that fails to load returns null and is skipped.
            string[] templateFiles = Directory.GetFiles(templatesPath);
            foreach (string templateFile in templateFiles)
            {
                Experiment experimentTemplate = GenerateExperimentFromTemplate(templateFile);
                if (experimentTemplate != null)
                {
                    availableTemplates.Add(experimentTemplate);
                }
            }
            return availableTemplates;
        }

        public IAnalysisController CreateAnalysisControllerForExperiment(Experiment experiment)
        {
            // A null experiment returns null before any controller is resolved.
            if (experiment == null)
            {
                return null;
            }

            IAnalysisController analysisController = container.Resolve<IAnalysisController>();
            if (analysisController != null)
            {
                // Order matters: the empty analysis must exist before its Name is read. The name
                // is computed against the experiment's existing analyses before the new one is
                // added, so it does not count itself.
                analysisController.CreateEmptyAnalysisInController();
                analysisController.Analysis.Name = analysisNamingService.GetNextAnalysisNameFor(analysisController.Analysis.PluginKey, experiment.Analyses);
                experiment.Analyses.Add(analysisController.Analysis);
                // The analysis joins the experiment's list and the controller is linked back to
                // the experiment, so both sides refer to each other.
                analysisController.Experiment = experiment;

                return analysisController;
            }
            return null;
        }

        public Experiment GenerateExperimentFromTemplate(string pathToTemplate)
        {
            if (string.IsNullOrEmpty(pathToTemplate) || !File.Exists(pathToTemplate))
            {
                return null;
            }

            try
            {
                Experiment experiment = loadExperimentService.LoadExperimentFromFileSystem(pathToTemplate, false);
                // The creation date is the load time, not anything stored in the template.
                // TemplateFileName keeps only the base name, for example "Default.xml" becomes
                // "Default".
                experiment.ExperimentCreationDate = DateTime.Now;
                experiment.TemplateFileName = Path.GetFileNameWithoutExtension(pathToTemplate);

                return experiment;
            }
            catch (UserCanceledException)
            {
                // A user cancellation returns null silently, with no log entry or dialog.
                return null;
            }
            catch (RalsatraException ralsatraException)
            {
                // Logs the failure, shows it to the user and returns null so a folder scan moves
                // on to the next file; exceptions of other types are not caught here and reach the
                // caller.
                RalsatraMessageBase errorMessage = HandleException(ralsatraException);
                IErrorDialogViewModel errorDialog = container.Resolve<IErrorDialogViewModel>();
                errorDialog.ShowError(errorMessage, Dalsario.Infrastructure.Resources.Labels.Error);

                return null;
            }
        }

        private RalsatraMessageBase HandleException(Exception exception)
        {
            RalsatraException ralsatraException = exception as RalsatraException;
            // Exceptions that are not RalsatraException fall back to the generic
            // experiment-loading-failed message. This call site only passes RalsatraException, so
            // its own message wrapper is used there.
            RalsatraMessageBase errorMessage = ralsatraException != null ? ralsatraException.MessageWrapper : new RalsatraMessage(MessageKeys.ExperimentController_ExperimentLoadingFailed);
            // Logs the user-facing message first, then the exception itself so its details reach
            // the log.
            Logger.Log(RalsatraLogLevel.Default, RalsatraLogCategory.Error, errorMessage);
            Logger.Log(RalsatraLogCategory.Error, exception);

            return errorMessage;
        }
		public bool CheckIfTargetIsRemovable(ObservableCollection<Target> availableTargets, Target targetForCheck)
		{
			return true;
		}
    }
}

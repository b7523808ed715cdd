using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
using Dalsario.ExternalInterfaces.Services;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows;

namespace Dalsario.Process.Services
{
	public class SaveExperimentService : ServiceBase, Dalsario.Infrastructure.Interfaces.ISaveExperimentService
    {
        private readonly IErrorDialogViewModel errorDialogViewModel;
        private readonly IBusyDialogViewModel busyDialogViewModel;
        private readonly IXmlSerializationService xmlSerializationService;

        public SaveExperimentService(
            IEventAggregator eventAggregator, 
            IRalsatraLoggerFacade logger, 
            IBusyDialogViewModel busyDialogViewModel, 
            IErrorDialogViewModel errorDialogViewModel,
            IXmlSerializationService xmlSerializationService) : base(eventAggregator, logger)
        {
            this.xmlSerializationService = xmlSerializationService;
            this.busyDialogViewModel = busyDialogViewModel;
            this.errorDialogViewModel = errorDialogViewModel;
        }

        public void SaveExperimentToFileSystem(Dalsario.ObjectModel.Experiment.Experiment experiment, string path)
        {
            SaveExperimentToFileSystem(experiment, path, false);
        }

        public void SaveExperimentToFileSystem(Dalsario.ObjectModel.Experiment.Experiment experiment, string path, bool callingFromBackgroundTask)
        {
            // RC: We must pass a deep cloned experiment to xmlSerializationService even if experiment is not changed.
            // Otherwise, some target tx and other items that were originally linked to experiment will become null since
            // the XML serialization will recreate these objects w/o establishing the links.

            // With Deep cloning, issue #1789 result in an exception.
            // This code shall never be entered unless experiment is null which will never be the case.
            if (experiment == null)
            {
                throw new System.InvalidOperationException(Dalsario.Process.Resources.TechnicalMessages.ExperimentController_ExperimentIsNull);
            }

            // The folder is checked before the busy dialog opens, so a missing directory throws
            // without showing the dialog.
            ValidateDirectoryExists(path, Dalsario.Process.Resources.Labels.SaveExperimentService_SaveExperimentToFileSystem);

            // The finally block closes the dialog even when cloning or serialization throws.
            try
            {
                // Background callers get no busy dialog. Opening and closing the dialog is skipped
                // together, so the two always pair up.
                if (!callingFromBackgroundTask)
                {
                    ShowBusyDialog();
                }

                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;

                Dalsario.ObjectModel.Experiment.Experiment experimentToSave = experiment.DeepClone();
                
                xmlSerializationService.Serialize(experimentToSave, path, true);
            }
            finally
            {
                if (!callingFromBackgroundTask)
                {
                    HideBusyDialog();
                }
            }
        }

        public void SaveExperimentAsTemplateToFileSystem(Dalsario.ObjectModel.Experiment.Experiment experiment, string path)
        {
            // RC: We must pass a deep cloned experiment to xmlSerializationService even if experiment is not changed.
            // Otherwise, some target tx and other items that were originally linked to experiment will become null since
            // the XML serialization will recreate these objects w/o establishing the links.

            // With Deep cloning, issue #1789 result in an exception.
            // This code shall never be entered unless experiment is null.
            if (experiment == null)
            {
                throw new System.InvalidOperationException(Dalsario.Process.Resources.TechnicalMessages.ExperimentController_ExperimentIsNull);
            }

            ValidateDirectoryExists(path, Dalsario.Process.Resources.Labels.SaveExperimentService_SaveExperimentAsTemplate);

            try
            {
                ShowBusyDialog();
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
                // Unlike the experiment save, the template is serialized from the passed object
                // itself, not from a clone.
                xmlSerializationService.SerializeExperimentAsTemplate(experiment, path, true);
            }
            finally
            {
                HideBusyDialog();
            }
        }

        /// <summary>
        /// An empty or null directory part is accepted; this covers a bare file name or a root
        /// path. A relative directory is resolved against the current directory.
        /// </summary>
        public void ValidateDirectoryExists(string filePath, string savingMethod)
        {
            string directoryPath = System.IO.Path.GetDirectoryName(filePath);

            if (!String.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
            {
                RalsatraMessage mitavikMsg = new RalsatraMessage(Dalsario.Process.Resources.Errors.MessageKeys.Error_Path_NoLongerExists, filePath);

                throw new Dalsario.Process.Exceptions.DirectoryNoLongerExistsException(mitavikMsg);
            }
        }

        private void HideBusyDialog()
        {
            if (Application.Current != null)
            {
                // Dispatcher.Invoke is synchronous, so the dialog is closed before this returns.
                // Without a WPF Application, for example under tests, no dialog is shown or
                // closed.
                Application.Current.Dispatcher.Invoke( () => busyDialogViewModel.Close());
            }
        }

        private void ShowBusyDialog()
        {
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    this.busyDialogViewModel.Show(Dalsario.Infrastructure.Resources.Labels.Saving);
                });
            }
        }
    }
}

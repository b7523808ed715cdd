/*
 * Stores crosstalk coefficient matrices as XML files in a Matrices folder under the configured
 * data directory, loads them back, and deletes them. The constructor fixes that folder once and
 * creates it if it is missing, so saving, loading and deleting all use the same path. Saving and
 * deleting write an audit-trail entry once the file operation succeeds, and they report failures
 * through an error dialog and the log. Loading only logs each failing file and skips it.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services {
    using ExternalInterfaces.Services;
    using Infrastructure;
    using Dalsario.Infrastructure.Interfaces;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Dalsario.ObjectModel.AuditTrail;
    using ObjectModel.DataTypes;
    using ObjectModel.Enums;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using System;
    using System.Collections.ObjectModel;
    using System.Configuration;
    using System.IO;
    using System.Linq;

    public class CoefficientFactorsSerializationService : ServiceBase, ICoefficientFactorsSerializationService {
        #region Constants

        private const string DATA_DIRECTORY_PATH_KEY = "DataDirectoryPath";
        private const string DIRECTORY_SUFFIX = "Matrices";
        private const string FILTER_EXTENSION = ".matrix";
        private const string FILTER_MASK = "*.matrix";

        #endregion

        #region Member fields

        private readonly XmlSerializationService xmlSerializationService;
        private readonly IErrorDialogViewModel errorDialogViewModel;
        private readonly string matricesDirectoryPath;
        private readonly ISystemAuditTrailService systemAuditTrailService;

        #endregion

        #region Constructor

        // ReSharper disable TooManyDependencies
        public CoefficientFactorsSerializationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IXmlSerializationService xmlSerializationService, IErrorDialogViewModel errorDialogViewModel, ISystemAuditTrailService systemAuditTrailService)
        : base(eventAggregator, logger) {
            this.xmlSerializationService = xmlSerializationService as XmlSerializationService;
            this.errorDialogViewModel = errorDialogViewModel;
            this.systemAuditTrailService = systemAuditTrailService;

            // The DataDirectoryPath app setting must be present: a missing key gives null here and
            // Path.Combine then throws, so construction fails.
            var dataPath = ConfigurationManager.AppSettings[DATA_DIRECTORY_PATH_KEY];
            matricesDirectoryPath = Path.Combine(dataPath, DIRECTORY_SUFFIX);

            // Creating the folder here lets GetSavedMatrices enumerate it even before any matrix
            // has been saved.
            if (!Directory.Exists(matricesDirectoryPath)) {
                Directory.CreateDirectory(matricesDirectoryPath);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The file name comes only from the matrix name, so two matrices with the same name target
        /// the same file; for example, the name FAM-HEX gives FAM-HEX.matrix in the folder. The
        /// path is built outside the try block, so a null name throws to the caller instead of
        /// opening the error dialog.
        /// </summary>
        public void SaveCoefficientFactors(CoefficientFactors newCoefficientFactors, CoefficientFactors oldCoefficientFactors) {
            var filePath = Path.Combine(matricesDirectoryPath, newCoefficientFactors.Name);
            filePath += FILTER_EXTENSION;

            try {
                // FilePath is set and coefficients without a factor are removed on the caller's
                // own object before serializing, so these changes remain even if serialization
                // then fails.
                newCoefficientFactors.FilePath = filePath;
                // ToList takes a snapshot, so entries can be removed from Coefficients while the
                // loop runs.
                foreach (var coefficientFactor in newCoefficientFactors.Coefficients.ToList())
                    if (!coefficientFactor.HasFactor())
                        newCoefficientFactors.Coefficients.Remove(coefficientFactor);
                xmlSerializationService.Serialize(newCoefficientFactors, filePath, true);

                // A non-null old matrix selects the overwritten message, which names both the old
                // and the new matrix with their experiment files; otherwise the plain saved
                // message is logged.
                if (oldCoefficientFactors != null) {
                    var coefficientOverwrittenMessage = new RalsatraMessage(Resources.Messages.MessageKeys.CoefficientFactorsSerializationService_CompensationFactor_overwritten,
                        oldCoefficientFactors.Name, oldCoefficientFactors.ExperimentFileName, newCoefficientFactors.Name, newCoefficientFactors.ExperimentFileName);
                    systemAuditTrailService.LogMessage(SystemAuditTrailContext.Settings, coefficientOverwrittenMessage);
                }
                else {
                    var coefficientSavedMessage = new RalsatraMessage(Resources.Messages.MessageKeys.CoefficientFactorsSerializationService_CompensationFactor_saved, newCoefficientFactors.Name, newCoefficientFactors.ExperimentFileName);
                    systemAuditTrailService.LogMessage(SystemAuditTrailContext.Settings, coefficientSavedMessage);
                }
            }
            catch (Exception ex) {
                // Errors from serialization or from audit logging are shown and logged but not
                // rethrown, so the caller cannot tell that the save failed.
                errorDialogViewModel.ShowError(new FixedValueRalsatraMessage(ex.Message), Dalsario.Infrastructure.Resources.Labels.ErrorDialog_title);
                Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.Persistence, new FixedValueRalsatraMessage(ex.Message));
            }
        }

        /// <summary>
        /// Only the top level of the folder is scanned. Each file is loaded on its own, so one
        /// unreadable file is logged and skipped without stopping the rest. The result is a new
        /// collection, which is empty when no file loads.
        /// </summary>
        [TagAttribute("ServiceCall")]
        public ObservableCollection<CoefficientFactors> GetSavedMatrices() {
            var systemMatrices = new ObservableCollection<CoefficientFactors>();
            // This call is outside the try block, so an error while listing the folder propagates
            // to the caller.
            var paths = Directory.GetFiles(matricesDirectoryPath, FILTER_MASK, SearchOption.TopDirectoryOnly);

            foreach (var path in paths)
                try {
                    var factor = xmlSerializationService.Deserialize<CoefficientFactors>(path);
                    if (factor != null) {
                        // FilePath is replaced with the path the file was actually read from, and
                        // a blank name falls back to the file name, so FAM-HEX.matrix loads as
                        // FAM-HEX.
                        factor.FilePath = path;
                        if (string.IsNullOrWhiteSpace(factor.Name))
                            factor.Name = Path.GetFileNameWithoutExtension(path);
                        systemMatrices.Add(factor);
                    }
                }
                catch (Exception ex) {
                    Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.Persistence, new FixedValueRalsatraMessage(ex.Message));
                }

            return systemMatrices;
        }


        [TagAttribute("ServiceCall")]
        public void Delete(CoefficientFactors coefficientFactors) {
            try {
                // File.Delete does not throw when the file is already gone, so the removed entry
                // is still written to the audit trail in that case. A null FilePath throws and
                // ends in the error dialog.
                File.Delete(coefficientFactors.FilePath);
                var coefficientDeletedMessage = new RalsatraMessage(Resources.Messages.MessageKeys.CoefficientFactorsSerializationService_CompensationFactor_removed, coefficientFactors.Name, coefficientFactors.ExperimentFileName);
                systemAuditTrailService.LogMessage(SystemAuditTrailContext.Settings, coefficientDeletedMessage);
            }
            catch (Exception ex) {
                errorDialogViewModel.ShowError(new FixedValueRalsatraMessage(ex.Message), Dalsario.Infrastructure.Resources.Labels.ErrorDialog_title);
                Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.Persistence, new FixedValueRalsatraMessage(ex.Message));
            }
        }

        #endregion
    }
}

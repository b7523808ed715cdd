/*
 * Finds and loads experiment files from disk and reports problems found along the way.
 * LoadExperimentFromFileSystem drives the sequence: it shows a busy dialog, checks that the file
 * exists, compares versions through IsExperimentCompatible, reads the XML, validates its
 * signature, deserializes it through the XML serialization service, reports information lost or
 * replaced during deserialization, and can turn the result into a new experiment. User prompts are
 * marshalled to the WPF dispatcher and run only when Application.Current exists; without one,
 * version and signature problems are not prompted and loading continues. The cancel paths, the
 * template-signature abort and XmlSerializationServiceException release the file lock before
 * leaving.
 */
namespace Dalsario.Process.Services
{
    #region Using Directives

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
    using Ralsatra.MitavikAuth.Services;
    using Dalsario.ExternalInterfaces.Exceptions;
    using Dalsario.ExternalInterfaces.Services;
    using Dalsario.Infrastructure.Exceptions;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.AuditTrail;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Process.Annotations;
    using Dalsario.Process.Exceptions;
    using Label = Dalsario.Infrastructure.Resources.Labels;

    #endregion

    /// <summary>
    /// The LoadExperimentService contains the necessary functionality to find and load an experiment.
    /// </summary>
    [UsedImplicitly]
    [ExcludeFromCodeCoverage]
    public partial class LoadExperimentService : ServiceBase, ILoadExperimentService
    {
        #region members

        /// <summary>
        /// Shown at the start of a load and closed in the finally block of
        /// LoadExperimentFromFileSystem, both through the dispatcher.
        /// </summary>
        private readonly IBusyDialogViewModel busyDialog;

        /// <summary>The unity container provides easy access to all of Dalsario's services and view models.</summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// Supplies every XML step of a load: reading the file, checking the signature,
        /// deserializing and creating an experiment from an experiment.
        /// </summary>
        private readonly IXmlSerializationService xmlSerializationService;

        /// <summary>
        /// Optional; while it is null, the audit messages about an invalid signature and about
        /// deserialization problems are skipped, and so is the warning dialog that follows the
        /// second of these.
        /// </summary>
        private IExperimentAuditTrailService experimentAuditTrailService;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadExperimentService"/> class.
        /// </summary>
        /// <param name="eventAggregator">is used for CAL communication</param>
        /// <param name="logger">are used for logging purposes</param>
        /// <param name="container">is used for injecting nested viewmodels</param>
        /// <param name="busyDialog">is used to show a busy indicator during loading of experiment</param>
        /// <param name="xmlSerializationService">is used to (de)serialize objects.</param>
        public LoadExperimentService(
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            IUnityContainer container,
            IBusyDialogViewModel busyDialog,
            IXmlSerializationService xmlSerializationService)
            : base(eventAggregator, logger)
        {
            this.container = container;
            this.busyDialog = busyDialog;
            this.xmlSerializationService = xmlSerializationService;
        }

        /// <summary>
        /// Gets or sets the ExperimentAuditTrailService.
        /// </summary>
        /// <value>The ExperimentAuditTrailService.</value>
        public IExperimentAuditTrailService ExperimentAuditTrailService
        {
            get
            {
                return this.experimentAuditTrailService;
            }

            set
            {
                // No guard on the value; LoadExperimentFromFileSystem checks for null before each
                // use.
                this.experimentAuditTrailService = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a given experiment file is compatible with the current version.
        /// </summary>
        /// <param name="path">The experiment path.</param>
        /// <returns>
        ///     <c>true</c> is the given experiment file was created with a compatible version of Dalsario; otherwise;
        ///     <c>false</c>.
        /// </returns>
        public bool IsExperimentCompatible(string path)
        {
            // Reads and parses the whole file; LoadExperimentFromFileSystem reads it again
            // afterwards, so a load parses the file twice.
            var document = this.xmlSerializationService.GetXmlFromFile(path);
            var identificationElement = document.Root.XPathSelectElement(Dalsario.Process.Resources.ConstantValues.ApplicationIdentificationXPath);
            // An identification element without attributes carries no version, so the file counts
            // as incompatible and the caller asks the user whether to continue.
            if (!identificationElement.HasAttributes)
            {
                return false;
            }

            FileVersion fileApplicationVersion = FileVersion.Parse(identificationElement.Attribute(Dalsario.Process.Resources.ConstantValues.ApplicationVersionAttributeXName).Value);
            // The running version comes from ISecurityConfiguration, resolved from the container
            // on every call.
            FileVersion currentApplicationVersion = FileVersion.Parse(this.container.Resolve<ISecurityConfiguration>().ApplicationVersion);

            // A non-negative CompareRevision result counts as compatible; a negative one makes the
            // loader show the version-mismatch warning.
            return currentApplicationVersion.CompareRevision(fileApplicationVersion) >= 0;
        }

        /// <summary>
        /// Loads an experiment from the file system, and sets it as the current experiment.
        /// </summary>
        /// <param name="path">The absolute experiment file path.</param>
        /// <param name="createExperimentFromExperiment">Indicates whether the loaded experiment should be configured as a template</param>
        /// <returns>The experiment file if loading successful, otherwise null.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Not feasible")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Not feasible")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "RC: DALSARIO-3245")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC: see JIRA task DALSARIO-2961.")]
        public Experiment LoadExperimentFromFileSystem(string path, bool createExperimentFromExperiment)
        {
            // Stays null on the early-return paths and is returned only after the finally block
            // has closed the busy dialog.
            Experiment experimentFile = null;
            try
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
                XDocument xmlDoc = null;

                if (Application.Current != null)
                {
                    // Invoke is synchronous, so the busy dialog is up before any file access
                    // starts.
                    Application.Current.Dispatcher.Invoke(() => this.busyDialog.Show(Label.Loading));
                }

                if (!File.Exists(path))
                {
                    // A missing file yields null without touching the file lock; the finally block
                    // still closes the busy dialog.
                    return null;
                }

                // The compatibility check runs before the Application test, so the file is read
                // even without a UI, but an incompatible file is then loaded without asking.
                if (!this.IsExperimentCompatible(path) && Application.Current != null)
                {
                    // Invoke returns the callback's bool boxed as object; false means the user
                    // declined to load a file from another version.
                    if (!(bool)Application.Current.Dispatcher.Invoke(new WarningCallback(this.GetVersionMissmatchConfirmation), this.GetExperimentFileNameFromPath(path)))
                    {
                        // The lock is released before throwing so a cancelled load does not leave
                        // the file locked.
                        this.container.Resolve<IFileLockService>().UnlockFile(path);
                        throw new UserCanceledException();
                    }
                }

                // This document is the one both signature validation and deserialization work on.
                xmlDoc = this.xmlSerializationService.GetXmlFromFile(path);

                // Template status is decided only by the file extension, compared without regard
                // to case.
                var isTemplate = path.EndsWith(Resources.ConstantValues.TemplateFileExtension, StringComparison.OrdinalIgnoreCase);

                // Remembered so that, once the experiment is deserialized, the audit trail can
                // record that the user went on despite the bad signature.
                var messageSignatureFailed = false;

                // validate signature
                if (!this.xmlSerializationService.IsSignatureValid(xmlDoc))
                {
                    messageSignatureFailed = true;
                    // Every signature failure is written to the system audit trail before any
                    // prompt, even if the user later cancels.
                    this.LogEventLoadExperimentError(new Exception(StringFormatter.Format(CultureInfo.CurrentUICulture, Resources.Labels.Experiment_InvalidSignature_Error_Format, path)));
                    // A template whose XML marks it as signed cannot be opened with a bad
                    // signature: it aborts with an exception instead of prompting.
                    if (isTemplate && this.IsRalsatraTemplate(xmlDoc))
                    {
                        var ralsatraTemplateTumperedMessage = new RalsatraMessage(Resources.Errors.MessageKeys.LoadExperimentService_RalsatraTemplateTempered);
                        this.container.Resolve<IFileLockService>().UnlockFile(path);
                        throw new RalsatraTemplateTemperedException(ralsatraTemplateTumperedMessage);
                    }

                    // don't abort loading, the file may have been written using a q-xplorer developer version
                    if (null != Application.Current)
                    {
                        // Declining here returns null rather than throwing, unlike the version
                        // prompt and the deserialization warning.
                        if (!(bool)Application.Current.Dispatcher.Invoke(new UICallback(this.GetFailedSignatureUserConfirmation), isTemplate, this.GetExperimentFileNameFromPath(path)))
                        {
                            this.container.Resolve<IFileLockService>().UnlockFile(path);
                            return null;
                        }
                    }
                }

                // try to deserialize and upgrade experiment
                var deserializationResult = this.xmlSerializationService.DeserializeFromXML<Experiment>(xmlDoc);

                // The deserialized experiment; the information flags checked below describe what
                // changed while it was built.
                experimentFile = deserializationResult.DeserializedObject;

                if (messageSignatureFailed && null != this.ExperimentAuditTrailService)
                {
                    this.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.ExperimentController_UserProceededWithInvalidSignature), MessageType.Information);
                }

                // mark experiment as changed if information was modified during loading.
                if (deserializationResult.DeserializationInformation.InformationReplaced || deserializationResult.DeserializationInformation.InformationMissingBecausePluginNotCompatible || deserializationResult.DeserializationInformation.InformationMissingBecausePluginNotInstalled)
                {
                    // Marks the experiment as modified so the replaced or missing information
                    // shows up as a pending change.
                    experimentFile.Changed = true;
                    if (null != this.ExperimentAuditTrailService)
                    {
                        RalsatraMessage msg = null;

                        // Log audit message
                        if (deserializationResult.DeserializationInformation.InformationMissingBecausePluginNotInstalled)
                        {
                            msg = new RalsatraMessage(Resources.Errors.MessageKeys.ExperimentController_InformationIsMissingBecausePluginNotInstaled);
                        }
                        else if (deserializationResult.DeserializationInformation.InformationMissingBecausePluginNotCompatible)
                        {
                            msg = new RalsatraMessage(Resources.Errors.MessageKeys.ExperimentController_InformationIsMissingBecausePluginIncompatible);
                        }
                        else if (deserializationResult.DeserializationInformation.InformationReplaced)
                        {
                            msg = new RalsatraMessage(Resources.Errors.MessageKeys.ExperimentController_ErrorsOccurredDeserializingTemplate);
                        }

                        // msg cannot be null here, because the enclosing condition guarantees that
                        // one of the three flags is set.
                        this.ExperimentAuditTrailService.LogMessage(msg, MessageType.Warning);

                        // show message to user
                        if (Application.Current != null)
                        {
                            var result = MessageBoxResult.None;
                            // The lambda writes result while Invoke blocks, so the value is set
                            // before the check below.
                            Application.Current.Dispatcher.Invoke(
                                (Action)(() => result = 
                                    this.ShowWarning(msg, this.GetExperimentFileNameFromPath(path))));
                            // Only Cancel aborts the load; OK or any other result keeps the loaded
                            // experiment.
                            if (result == MessageBoxResult.Cancel)
                            {
                                this.container.Resolve<IFileLockService>().UnlockFile(path);
                                throw new UserCanceledException();
                            }
                        }
                    }
                }

                if (createExperimentFromExperiment)
                {
                    // Replaces the loaded experiment with the one the service builds from it, so
                    // the caller gets the new experiment, not the file's.
                    experimentFile = this.xmlSerializationService.CreateExperimentFromExperiment(experimentFile);
                }
            }
            catch (XmlSerializationServiceException ex)
            {
                // Releases the lock and logs the exception before rethrowing it to the caller.
                this.container.Resolve<IFileLockService>().UnlockFile(path);
                this.Logger.Log(RalsatraLogCategory.Technical, ex);
                throw ex;
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so the busy dialog
                // opened at the start is closed.
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() => this.busyDialog.Close()));
                }
            }

            return experimentFile;
        }

        // checks if the given experiment xml has a 'Signed' attribute set to true on its debug element.
        private bool IsRalsatraTemplate(XDocument experimentXml)
        {
            // Single needs exactly one developer element; none or several throw
            // InvalidOperationException.
            var developerElement = experimentXml.Descendants(Dalsario.Process.Resources.ConstantValues.DeveloperXName).Single();

            // The debug child is matched by local name only, ignoring its namespace, and must also
            // occur exactly once; its Signed attributes are gathered into a list.
            var elements = developerElement.Elements().Single(c => c.Name.LocalName == Dalsario.Process.Resources.ConstantValues.DebugElementName).Attributes(Dalsario.Process.Resources.ConstantValues.SignedXName).ToList();

            // No Signed attribute means the file is not treated as a signed template.
            if (!elements.Any())
            {
                return false;
            }

            // The string == comparison is ordinal and case-sensitive, so only the exact configured
            // text counts as true.
            if (elements.Single().Value == Dalsario.Process.Resources.ConstantValues.TrueValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs on the UI thread through the dispatcher; it logs a warning, asks the user and logs
        /// whether loading was aborted or continued.
        /// </summary>
        private bool GetFailedSignatureUserConfirmation(bool isTemplate, string experimentName)
        {
            RalsatraMessage message;
            var warningLabel = Label.Warning;
            // Templates and experiments get different question texts; the log messages are the
            // same for both.
            var warningQuestion = isTemplate ? Resources.Messages.MessageKeys.ExperimentController_TemplateSignatureCheckFailedUserMessage : Resources.Messages.MessageKeys.ExperimentController_SignatureCheckFailedUserMessage;

            message = new RalsatraMessage(Resources.Messages.MessageKeys.ExperimentController_SignatureCheckFailedLogWarning);
            this.Logger.Log(RalsatraLogLevel.Warning, RalsatraLogCategory.Technical, message);

            var alertWindow = this.container.Resolve<IWarningDialogViewModel>();
            // Any result other than OK, such as closing the dialog, counts as declining.
            if (alertWindow.ShowWarning(new RalsatraMessage(warningQuestion), warningLabel, experimentName) != MessageBoxResult.OK)
            {
                message = new RalsatraMessage(Resources.Messages.MessageKeys.ExperimentController_SignatureCheckFailedAborted);
                this.Logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.Technical, message);
                return false;
            }

            message = new RalsatraMessage(Resources.Messages.MessageKeys.ExperimentController_SignatureCheckFailedContinued);

            this.Logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.Technical, message);
            return true;
        }

        /// <summary>
        /// Returns true only if the user answers OK to the version-mismatch warning.
        /// </summary>
        private bool GetVersionMissmatchConfirmation(string experimentName)
        {
            var alertWindow = this.container.Resolve<IWarningDialogViewModel>();
            var message = new RalsatraMessage(Resources.Errors.MessageKeys.LoadExperimentService_DalsaRioAssemblyVersionDoesNotMatch);
            return alertWindow.ShowWarning(message, Label.Warning, experimentName) == MessageBoxResult.OK;
        }

        private string GetExperimentFileNameFromPath(string path)
        {
            var pathInfo = new FileInfo(path);

            // Only the last path segment is shown in dialogs; for example, a path ending in
            // data\run1.xml gives run1.xml.
            return pathInfo.Name;
        }

        private MessageBoxResult ShowWarning(RalsatraMessage message, string experimentName)
        {
            var alertWindow = this.container.Resolve<IWarningDialogViewModel>();
            // Uses a problems-loading title instead of the plain warning label used by the other
            // prompts.
            return alertWindow.ShowWarning(message, Resources.Labels.ExperimentController_ProblemsLoadingExperiment, experimentName);
        }

        private void LogEventLoadExperimentError(Exception exception)
        {
            // Resolved on each call; if the container yields null, nothing is logged.
            ISystemAuditTrailService systemAuditTrailService = this.container.Resolve<ISystemAuditTrailService>();
            if (systemAuditTrailService != null)
            {
                // Keeps only the text before the first semicolon; for example, "Bad signature;
                // details" becomes "Bad signature", and a message without a semicolon is kept
                // whole, since Split always returns at least one element.
                string exceptionMessageContent = exception.Message.Split(new[] { ";" }, StringSplitOptions.None)[0];
                var message = new RalsatraMessage(Resources.Messages.MessageKeys.LoadExperiment_Error, exceptionMessageContent);
                systemAuditTrailService.LogMessage(SystemAuditTrailContext.Experiment, message);
            }
        }
    }
}

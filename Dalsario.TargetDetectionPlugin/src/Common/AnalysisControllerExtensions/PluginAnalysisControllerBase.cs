using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Reporting.WinForms;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary.Controller;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Exceptions;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Resources;
using IConstantsService = Dalsario.AnalysisLibrary.Resources.IConstantsService;
using Labels = Dalsario.TargetDetectionPlugin.Resources.Labels;
using Errors = Dalsario.AnalysisLibrary.Resources.Errors;

namespace Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions
{
    /// <summary>
    /// Plugin specific implementation of QuantificationAnalysisControllerBase
    /// ATTENTION: And all further developments are additionally based on this class!!!
    /// </summary>
    public abstract class PluginAnalysisControllerBase : QuantificationAnalysisControllerBase,
        IPluginAnalysisControllerBase
    {
        #region Fields

        /// <summary>
        /// The list of extension
        /// </summary>
        private readonly IList<IAnalysisControllerExtensionBase> _extensions;
        /// <summary>
        /// The summary of the analysis plugin analysis parameter property name
        /// </summary>
        private readonly string _analysisParameterPropertyName;

        /// <summary>
        /// Flag that indicate if the all extensions are valid
        /// </summary>
        private bool _isAreExtensionValid = false;
        /// <summary>
        /// Flag that indicate if the plugin data is valid
        /// </summary>
        private bool _isIsPluginDataValid = false;
        /// <summary>
        /// Flag that indicate if the all targets has valid parameter
        /// </summary>
        private bool _validationForAnyTargets = false;
        /// <summary>
        /// Flag that indicate if the analysis calculation is disabled
        /// </summary>
        private bool _isAnalysisCalculationDisabled = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginAnalysisControllerBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="constantsService">The constants service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="mappedTargetService">The mapped target service.</param>
        protected PluginAnalysisControllerBase(IUnityContainer container, IEventAggregator eventAggregator,
            IConstantsService constantsService, IRalsatraLoggerFacade logger, IMappedTargetService mappedTargetService)
            : base(container, eventAggregator, constantsService, logger, mappedTargetService)
        {
            // Create the list of extensions and the property name
            _extensions = new List<IAnalysisControllerExtensionBase>();
            _analysisParameterPropertyName = PropertyHelper.GetPropertyName<Analysis>(analysisParameter => analysisParameter.IsAnalysisValid);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the experiment controller id.
        /// Attention THe experiment controller id could be set only once in a analysis controller
        /// </summary>
        /// <value>
        /// The experiment controller id.
        /// </value>
        public override int ExperimentControllerId
        {
            get { return base.ExperimentControllerId; }
            set
            {
                EventAggregator
                    .GetEvent<TargetCollectionChangedEvent>()
                    .Subscribe(OnTargetCollectionChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == ExperimentControllerId);
                EventAggregator
                    .GetEvent<TargetAssignmentChangedEvent>()
                    .Subscribe(OnTargetAssignmentChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == ExperimentControllerId);
                EventAggregator
                    .GetEvent<TubeInformationChangedEvent>()
                    .Subscribe(OnTubeInformationChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == ExperimentControllerId);
                EventAggregator
                    .GetEvent<PostRunFinishedEvent>()
                    .Subscribe(OnRunIsFinished, ThreadOption.PublisherThread, false, args => args.ControllerId == ExperimentControllerId);

                // The base value is set after subscribing; the filters look up the property
                // lazily, so ordering does not change which events pass once the value is stored.
                base.ExperimentControllerId = value;
            }
        }

        protected IList<IAnalysisControllerExtensionBase> Extensions
        {
            get { return _extensions; }
        }

        #endregion

        #region event handler

        /// <summary>
        /// Called when run is finished.
        /// </summary>
        /// <param name="obj">The obj.</param>
        protected virtual async void OnRunIsFinished(ControllerIdArgument obj)
        {
            // An exception here escapes an async void handler and cannot be caught by the
            // publisher.
            await PerformAnalysisAsync();
        }

        #endregion

        #region methods

        /// <summary>
        /// Check if the all extensions valid
        /// </summary>
        /// <returns>flag that indicate if the all extensions valid</returns>
        protected virtual bool AreExtensionsValid()
        {
            // All returns true for an empty list, so a controller without extensions counts as
            // extensions-valid.
            return _extensions.All(ext => ext.IsValid());
        }

        /// <summary>
        /// Override it for additional functionality of the extensions
        /// </summary>
        protected virtual void OnAnalysisAssigned()
        {
            _extensions.ForEach(ext => ext.OnAnalysisAssigned());
        }

        /// <summary>
        /// Called when an target assignment was changed.
        /// </summary>
        /// <param name="arg">The arg.</param>
        protected virtual void OnTargetAssignmentChanged(ControllerIdArgument arg)
        {
            ExecuteAndRaiseEvent(ext => ext.OnTargetAssignmentChanged());
        }

        /// <summary>
        /// Called when an target information was changed.
        /// </summary>
        /// <param name="arg">The arg.</param>
        protected virtual void OnTargetCollectionChanged(TargetCollectionChangedEventArgument arg)
        {
            ExecuteAndRaiseEvent(ext => ext.OnTargetCollectionChanged());
        }

        /// <summary>
        /// Called when an tube information was changed
        /// </summary>
        /// <param name="argument">The argument.</param>
        protected virtual void OnTubeInformationChanged(ControllerIdArgument argument)
        {
            ExecuteAndRaiseEvent(ext => ext.OnTubeInformationChanged());
        }

        /// <summary>
        /// Executes the specified SELECTOR and raise an event for data changed
        /// </summary>
        /// <param name="selector">The SELECTOR.</param>
        private void ExecuteAndRaiseEvent(Func<IAnalysisControllerExtensionBase, IEnumerable<ChangedObject>> selector)
        {
            // SelectMany is lazy; the extension handlers run only when ToList materializes the
            // sequence, which happens while the event argument is being built, before publishing.
            var changedObjects = _extensions.SelectMany(selector);
            var @event = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
            @event.Publish(new DataChangedEventArgs(changedObjects.ToList(), UniqueId));

            // Validity is recomputed after the data change has been published, so listeners see
            // the changed objects before any validity change event.
            UpdateIsAnalysisValid();
        }

        /// <summary>
        /// Add your report data payload for report enqueuing
        /// </summary>
        /// <param name="dataSources">dictionary with key (data source name) and value (Import Report dataSource)</param>
        /// <remarks>you can add more than 1 import datasource for your report</remarks>
        protected override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            base.OnAddReportDataPayload(dataSources);

            _extensions.ForEach(ext => ext.OnAddReportDataPayload(dataSources));
        }

        /// <summary>
        /// Override it for additional functionality of the extensions
        /// </summary>
        protected override sealed void InitializeAggregatedQuantificationResults()
        {
            _extensions.ForEach(ext => ext.PrePerformInitializeAggregatedQuantificationResults());
            // Extension pre hooks, then the derived class step, then extension post hooks; this
            // order is fixed because the method is sealed.
            PerformInitializeAggregatedQuantificationResults();
            _extensions.ForEach(ext => ext.PostPerformInitializeAggregatedQuantificationResults());
        }

        /// <summary>
        /// Performs the quantification analysis.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the property.</param>
        /// <returns>returns a task to finish the analysis</returns>
        public override async Task PerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
            // Quantification is skipped completely, with no start event and no extension hooks,
            // until the run has finished with enough fluorescence and calculation is not disabled.
            if (!RunFinishedAndEnoughFluorescence || _isAnalysisCalculationDisabled)
            {
                return;
            }

            EventAggregator.GetEvent<QuantificationAnalysisStartedEvent>().Publish(new AnalysisControllerArgs(UniqueId));

            _extensions.ForEach(ext => ext.PrePerformQuantificationAnalysisAsync(triggeredPropertyName));
            try
            {
                // An AnalysisException from the base analysis is swallowed; listeners are told the
                // quantification results changed, and the post hooks still run. Any other
                // exception skips the post hooks and propagates.
                await base.PerformQuantificationAnalysisAsync(triggeredPropertyName);
            }
            catch (AnalysisException)
            {
                EventAggregator.GetEvent<QuantificationDataInResultsChangedEvent>().Publish(new AnalysisControllerArgs(UniqueId));
            }
            _extensions.ForEach(ext => ext.PostPerformQuantificationAnalysisAsync(triggeredPropertyName));
        }

        /// <summary>
        /// Performs the melt analysis.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the property.</param>
        /// <returns>returns a task to finish the analysis</returns>
        public override async Task PerformMeltAnalysisAsync(string triggeredPropertyName = null)
        {
            // While calculation is disabled, neither the extension hooks nor the base melt
            // analysis run.
            if (_isAnalysisCalculationDisabled)
                return;

            _extensions.ForEach(ext => ext.PrePerformMeltAnalysisAsync(triggeredPropertyName));
            // Pre hooks run before and post hooks after the awaited base melt analysis; an
            // exception here skips the post hooks.
            await base.PerformMeltAnalysisAsync(triggeredPropertyName);
            _extensions.ForEach(ext => ext.PostPerformMeltAnalysisAsync(triggeredPropertyName));
        }

        /// <summary>
        /// Initializes the extension.
        /// </summary>
        /// <param name="analysisControllerExtension">The analysis controller extension.</param>
        protected void InitializeExtension(IAnalysisControllerExtensionBase analysisControllerExtension)
        {
            // The extension is initialized with this controller before it joins the list, so it
            // receives no hooks until Initialize has returned.
            analysisControllerExtension.Initialize(this);
            Extensions.Add(analysisControllerExtension);
        }

        /// <summary>
        /// Gets the extension.
        /// </summary>
        /// <typeparam name="T">Type of the extension</typeparam>
        /// <returns>the extension if was found or null</returns>
        public T GetExtension<T>() where T : class, IAnalysisControllerExtensionBase
        {
            foreach (var extension in _extensions)
            {
                // Returns the first extension assignable to T in insertion order; a base type or
                // interface may match an earlier, more specific extension.
                var typedExtension = extension as T;
                if (typedExtension != null)
                    return typedExtension;
            }

            // Null when no extension matches, including when the list is empty.
            return null;
        }

        /// <summary>
        /// Gets a list of targets name where the analysis text is not valid
        /// </summary>
        /// <returns>a list of targets name where the analysis text is not valid</returns>
        public virtual string GetInvalidTargetsText()
        {
            var extensionsInvalidTexts = _extensions.Select(x => x.GetInvalidTargetsText()).Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
            // Non-blank extension texts are joined by a space, e.g. "A" and "B" give "A B"; with
            // none, the result is empty.
            string extensionsInvalidParametersText = extensionsInvalidTexts.Any() ? extensionsInvalidTexts.Aggregate((a, b) => a + Labels.Space + b) : string.Empty;
            var invalidTargetsText = string.Empty;
            if (PropertiesValidationForTargets.Any(t => t.Value.AnyParameterInvalid))
            {
                // The extension text goes on its own line before the controller's own invalid
                // target list.
                if (!string.IsNullOrWhiteSpace(extensionsInvalidParametersText))
                    invalidTargetsText = extensionsInvalidParametersText + Environment.NewLine;

                invalidTargetsText += Errors.AnalysisParameters_InvalidParametersForTargets + Labels.Space;
                // Every target name is followed by the comma separator, e.g. "T1, T2, ".
                PropertiesValidationForTargets.Where(t => t.Value.AnyParameterInvalid)
                                              .ForEach(t => invalidTargetsText += t.Key.Name + Labels.CommaSeparator);

                // The last comma separator is cut off together with everything after it, so "T1,
                // T2, " becomes "T1, T2".
                return invalidTargetsText.Remove(invalidTargetsText.LastIndexOf(Labels.CommaSeparator_WithoutSpace, StringComparison.OrdinalIgnoreCase));
            }
            // Without invalid target parameters, only the extension texts are returned, which may
            // be empty.
            return extensionsInvalidParametersText;
        }

        /// <summary>
        /// Update the analysis valid information
        /// </summary>
        public void UpdateIsAnalysisValid()
        {
            SetIsAnalysisValid();
        }

        /// <summary>
        /// Sets is analysis valid flag.
        /// </summary>
        protected sealed override void SetIsAnalysisValid()
        {
            var isExtensionsValid = AreExtensionsValid();
            // The plugin check receives the already computed extension result, so derived classes
            // need not ask every extension again.
            var isDataValid = IsPluginDataValid(isExtensionsValid);

            // True when no target has any invalid parameter; with no targets at all, Any is false
            // and this part counts as valid.
            var validationForAnyTargets = !PropertiesValidationForTargets.Values.Any(p => p.AnyParameterInvalid);
            Analysis.IsAnalysisValid = isExtensionsValid && isDataValid && validationForAnyTargets;

            // The change event is only published when one of the three parts of the validity
            // flips, not on every call, so repeated updates with the same outcome stay quiet.
            var isInvalidBefore = _isAreExtensionValid != isExtensionsValid || _isIsPluginDataValid != isDataValid || _validationForAnyTargets != validationForAnyTargets;

            _isAreExtensionValid = isExtensionsValid;
            _isIsPluginDataValid = isDataValid;
            _validationForAnyTargets = validationForAnyTargets;

            if (isInvalidBefore)
            {
                List<ChangedObject> changedObjects = new List<ChangedObject>();
                // The property name array holds the IsAnalysisValid name followed by a null entry;
                // listeners receive both entries as given.
                changedObjects.Add(new ChangedObject(Analysis, DataChangedOperation.Updated, new[] { _analysisParameterPropertyName, null }));

                DataChangedEventArgs eventArg = new DataChangedEventArgs(changedObjects, UniqueId);
                EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(eventArg);
            }

            // An invalid analysis is always deselected; a valid one keeps whatever selection it
            // had, since nothing here sets it to true.
            if (!Analysis.IsAnalysisValid)
            {
                Analysis.IsSelected = false;
            }
        }

        /// <summary>
        /// Tries the assign analysis to controller.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <returns>
        /// true if the analysis could be assigned, else false
        /// </returns>
        public sealed override bool TryAssignAnalysisToController(Analysis analysis)
        {
            // The cast throws if the analysis is not a BasicQuantificationAnalysisBase; otherwise
            // assignment always succeeds and returns true.
            BasicQuantificationAnalysisBase = (BasicQuantificationAnalysisBase)analysis;
            // Extensions are told about the new analysis before validity is computed, so they can
            // prepare the state that IsValid reads.
            OnAnalysisAssigned();
            SetIsAnalysisValid();
            return true;
        }

        /// <summary>
        /// Tries the set the validation for target.
        /// </summary>
        /// <param name="target">The selected target.</param>
        /// <param name="propertyInfo">The property which should be set.</param>
        /// <param name="isInvalid">if set to <c>true</c> [is invalid].</param>
        public override bool TrySetValidationForTarget(Target target, System.Reflection.PropertyInfo propertyInfo,
                                                       bool isInvalid)
        {
            // Returns false without changing anything when the input is unusable, the target is
            // unknown, no analysis is assigned, or the flag already has the requested value.
            if (target == null ||
                propertyInfo == null ||
                !IsCompatiblePropertyType(propertyInfo) ||
                !PropertiesValidationForTargets.ContainsKey(target) ||
                Analysis == null ||
                ((bool)propertyInfo.GetValue(PropertiesValidationForTargets[target])) == isInvalid)
            {
                return false;
            }

            // The flag is written before the validity is recomputed, so SetIsAnalysisValid sees
            // the new per-target state.
            propertyInfo.SetValue(PropertiesValidationForTargets[target], isInvalid, null);
            SetIsAnalysisValid();

            SetAggregatedResultsValidationResults(target, isInvalid);

            // Invalid normalization, filter data or Cq thresholds clear the target's Cq values;
            // invalid melt thresholds clear its melt results. Both checks read the combined state,
            // not only the property just changed.
            if ((PropertiesValidationForTargets[target].IsNormalizationOrFilterDataInvalid) || (PropertiesValidationForTargets[target].AreCqThresholdsInvalid))
            {
                ChangeCqValuesToNull(target);
            }

            if (PropertiesValidationForTargets[target].AreMeltThresholdsInvalid)
            {
                EmptyMeltAnalysisResults(target);
            }
            return true;
        }

        /// <summary>
        /// Creates the empty analysis.
        /// </summary>
        public sealed override void CreateEmptyAnalysisInController()
        {
            // The result of GetNewAnalysis is cast with as; a value that is not an Analysis
            // arrives as null and fails the cast in TryAssignAnalysisToController.
            TryAssignAnalysisToController(GetNewAnalysis() as Analysis);
        }


        /// <summary>
        /// Disables an analysis calculation
        /// </summary>
        public void DisableAnalysisCalculation()
        {
            // The flag only blocks new quantification and melt calculations; one already running
            // still completes.
            _isAnalysisCalculationDisabled = true;
        }

        /// <summary>
        /// Enables an analysis calculation
        /// </summary>
        public void EnableAnalysisCalculation()
        {
            _isAnalysisCalculationDisabled = false;
        }

        #endregion

        #region abstract methods

        /// <summary>
        /// Override it for additional functionality
        /// </summary>
        protected abstract void PerformInitializeAggregatedQuantificationResults();

        /// <summary>
        /// Gets the new analysis.
        /// </summary>
        /// <returns>a new analysis</returns>
        protected abstract IPluginAnalysisBase GetNewAnalysis();

        /// <summary>
        /// Determines whether the plugin data is valid
        /// </summary>
        /// <param name="areExtensionsValid">The are extensions valid (a pre calculated variable)</param>
        /// <returns>
        ///   <c>true</c> if the plugin data is valid
        /// </returns>
        protected abstract bool IsPluginDataValid(bool areExtensionsValid);

        #endregion
    }

}

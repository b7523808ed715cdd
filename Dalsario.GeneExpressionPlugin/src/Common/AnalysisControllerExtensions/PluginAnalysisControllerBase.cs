using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Microsoft.Reporting.WinForms;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary.Controller;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ErrorLabels = Dalsario.AnalysisLibrary.Resources.Errors;
using Labels = Dalsario.GeneExpressionPlugin.Resources.Labels;

namespace Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions
{
    /// <summary>
    /// Base class for an analysis controller in the Dalsario Plugin world.
    /// </summary>
    public abstract class PluginAnalysisControllerBase : QuantificationAnalysisControllerBase, IPluginAnalysisControllerBase
    {
        /// <summary>
        /// The _Extensions for the analysis controller.
        /// </summary>
        private readonly IList<IAnalysisControllerExtensionBase> _extensions = new List<IAnalysisControllerExtensionBase>();
        /// <summary>
        /// The _property name of IsAnalysisValid of the analysis.
        /// </summary>
        private readonly string _propertyNameOfIsAnalysisValid = PropertyHelper.GetPropertyName<Analysis>(a => a.IsAnalysisValid);
        /// <summary>
        /// The _is Extensions valid.
        /// </summary>
        private bool _isExtensionsValid;
        /// <summary>
        /// The _is plugin valid.
        /// </summary>
        private bool _isPluginValid;
        /// <summary>
        /// The _check non aggregated quantiifcation results are valid.
        /// </summary>
        private bool _checkNonAggregatedQuantiifcationResultsAreValid;
        /// <summary>
        /// The _is initialized.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// The _is new.
        /// </summary>
        private bool _isNew;
        #region Properties
        /// <summary>
        /// Gets or sets the _experiment controller ID.
        /// </summary>
        /// <value>
        /// The _experiment controller ID.
        /// </value>
        public override int ExperimentControllerId
        {
            get
            {
                return base.ExperimentControllerId;
            }

            set
            {
                // The filters read ExperimentControllerId when an event is published, not when
                // subscribing, so after the assignment below they match the new id. The false
                // argument makes each subscription a weak reference, so it does not keep this
                // controller alive.
                this.EventAggregator.GetEvent<TargetCollectionChangedEvent>().Subscribe(this.OnTargetCollectionChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<TargetAssignmentChangedEvent>().Subscribe(this.OnTargetAssignmentChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<TubeInformationChangedEvent>().Subscribe(this.OnTubeInformationChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<PostRunFinishedEvent>().Subscribe(this.OnRunIsFinished, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<TargetInformationChangedEvent>().Subscribe(this.OnTargetInformationChangedEvent, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<TubeChangedEvent>().Subscribe(this.OnTubeChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                // Every call to this setter adds these six subscriptions again.
                base.ExperimentControllerId = value;
            }
        }

        /// <summary>
        /// Gets or sets the Experiment.
        /// </summary>
        /// <value>
        /// The Experiment.
        /// </value>
        public override Experiment Experiment
        {
            get { return base.Experiment; }
            set
            {
                base.Experiment = value;
                // Initialize does nothing until both Experiment and Analysis are set. Because this
                // setter and TryAssignAnalysisToController both call it, the two can be assigned
                // in either order.
                this.Initialize();
            }
        }
        #endregion

        #region Private Properties 
        /// <summary>
        /// Gets or sets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is initialized; otherwise, <c>false</c>.
        /// </value>
        protected bool IsInitialized
        {
            get { return this._isInitialized; }
            private set { this._isInitialized = value; }
        }

        /// <summary>
        /// Gets the extensions.
        /// </summary>
        /// <value>
        /// The extensions.
        /// </value>
        protected IList<IAnalysisControllerExtensionBase> Extensions
        {
            get { return this._extensions; }
        }

        /// <summary>
        /// Gets the plugin analysis.
        /// </summary>
        /// <value>
        /// The plugin analysis.
        /// </value>
        protected IPluginAnalysisBase PluginAnalysis
        {
            // This cast throws if the assigned analysis does not implement IPluginAnalysisBase.
            get { return (IPluginAnalysisBase)this.BasicQuantificationAnalysis; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is new; e.g. not yet contained in the experiment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is new; otherwise, <c>false</c>.
        /// </value>
        protected bool IsNew
        {
            get { return this._isNew; }
            private set { this._isNew = value; }
        }
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginAnalysisControllerBase"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="constantsService">The constants service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="mappedTargetService">The mapped target service.</param>
        protected PluginAnalysisControllerBase(IUnityContainer container, IEventAggregator eventAggregator,
            IConstantsService constantsService, IRalsatraLoggerFacade logger, IMappedTargetService mappedTargetService) :
            base(container, eventAggregator, constantsService, logger,  mappedTargetService)
        {
        }

        /// <summary>
        /// Called When a run is finished, but before fluorescence are exported.
        /// </summary>
        /// <param name="obj">The controller id argument.</param>
        protected virtual async void OnRunIsFinished(ControllerIdArgument obj)
        {
            // After the analysis, aggregated results are initialized through the sealed wrapper,
            // so the extension pre and post hooks in InitializeAggregatedQuantificationResults run.
            await this.PerformAnalysisAsync();
            this.InitializeAggregatedQuantificationResults();
        }

        /// <summary>
        /// Determines whether the extensions is valid.
        /// </summary>
        protected virtual bool AreExtensionsValid()
        {
            // With no extensions this returns true.
            return this._extensions.All(ext => ext.IsValid());
        }

        /// <summary>
        /// Called when [analysis assigned].
        /// </summary>
        protected virtual void OnAnalysisAssigned()
        {
            // Runs before the validity check in Initialize, so extensions can set up their state
            // for the new analysis first.
            this._extensions.ForEach(ext => ext.OnAnalysisAssigned());
        }

        /// <summary>
        /// Called when [target assignment changed].
        /// </summary>
        /// <param name="arg">The controller id argument.</param>
        protected virtual void OnTargetAssignmentChanged(ControllerIdArgument arg)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTargetAssignmentChanged());
        }

        /// <summary>
        /// Called when [target collection changed].
        /// </summary>
        /// <param name="arg">The target collection changed argument.</param>
        protected virtual void OnTargetCollectionChanged(TargetCollectionChangedEventArgument arg)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTargetCollectionChanged());
        }

        /// <summary>
        /// Called when [tube information changed].
        /// </summary>
        /// <param name="argument">The controller id argument.</param>
        protected virtual void OnTubeInformationChanged(ControllerIdArgument argument)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTubeInformationChanged());
        }

        /// <summary>
        /// Called when [target information changed event].
        /// </summary>
        /// <param name="argument">
        /// The argument.
        /// </param>
        protected virtual void OnTargetInformationChangedEvent(ControllerIdArgument argument)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTargetInformationChangedEvent());
        }

        /// <summary>
        /// Called when [tube changed].
        /// </summary>
        /// <param name="argument">
        /// The argument.
        /// </param>
        protected virtual void OnTubeChanged(ControllerIdArgument argument)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTubeChanged());
        }

        /// <summary>
        /// Executes the and raise event.
        /// </summary>
        /// <param name="selector">The selector.</param>
        private void ExecuteAndRaiseEvent(System.Func<IAnalysisControllerExtensionBase, IEnumerable<ChangedObject>> selector)
        {
            // ToList makes every extension's handler run, even when some return no changes.
            List<ChangedObject> changedObjects = this._extensions.SelectMany(selector).ToList();
            // The notice is published only when at least one extension reported a change. The
            // validity update below runs in either case.
            if (changedObjects.Count > 0)
            {
                AnalysisParameterDataChangedEvent dataChangedEvent = this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
                dataChangedEvent.Publish(new DataChangedEventArgs(changedObjects, this.UniqueId));
            }

            this.UpdateIsAnalysisValid();
        }

        /// <summary>
        /// Called when [add report data payload].
        /// </summary>
        /// <param name="dataSources">The data sources.</param>
        protected override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            base.OnAddReportDataPayload(dataSources);
            this._extensions.ForEach(ext => ext.OnAddReportDataPayload(dataSources));
        }

        /// <summary>
        /// Initializes the aggregated quantification results.
        /// </summary>
        protected sealed override void InitializeAggregatedQuantificationResults()
        {
            // Extension pre hooks run before the subclass work and post hooks after it. The
            // override is sealed to keep this order.
            this._extensions.ForEach(ext => ext.PrePerformInitializeAggregatedQuantificationResults());
            this.PerformInitializeAggregatedQuantificationResults();
            this._extensions.ForEach(ext => ext.PostPerformInitializeAggregatedQuantificationResults());
        }

        /// <summary>
        /// The perform initialize aggregated quantification results.
        /// </summary>
        protected abstract void PerformInitializeAggregatedQuantificationResults();

        #region Methods
        /// <summary>
        /// The perform quantification analysis async.
        /// </summary>
        /// <param name="triggeredPropertyName">triggerdPropertyName</param>
        public override async Task PerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
            // Without a finished run and enough fluorescence, nothing runs: no started event is
            // published and no extension hook is called.
            if (this.RunFinishedAndEnoughFluorescence == false)
            {
                await Task.FromResult(true);
                return;
            }

            // The started notice goes out before the extension pre hooks, and so before any
            // analysis work.
            this.EventAggregator.GetEvent<QuantificationAnalysisStartedEvent>().Publish(new AnalysisControllerArgs(this.UniqueId));

            // Pre hooks run in registration order before the base analysis. Post hooks run only
            // after it completes.
            this._extensions.ForEach(ext => ext.PrePerformQuantificationAnalysisAsync(triggeredPropertyName));

            await base.PerformQuantificationAnalysisAsync(triggeredPropertyName);

            this._extensions.ForEach(ext => ext.PostPerformQuantificationAnalysisAsync(triggeredPropertyName));
        }

        /// <summary>
        /// The perform melt analysis async.
        /// </summary>
        /// <param name="triggeredPropertyName">
        /// The triggered property name.
        /// </param>
        /// <returns>
        /// The perform melt analysis async.
        /// </returns>
        public override async Task PerformMeltAnalysisAsync(string triggeredPropertyName = null)
        {
            // The melt analysis has no guard for run state. Extension hooks wrap the base call in
            // the same order as the quantification analysis.
            this._extensions.ForEach(ext => ext.PrePerformMeltAnalysisAsync(triggeredPropertyName));

            await base.PerformMeltAnalysisAsync(triggeredPropertyName);

            this._extensions.ForEach(ext => ext.PostPerformMeltAnalysisAsync(triggeredPropertyName));
        }

        /// <summary>
        /// The initialize extension.
        /// </summary>
        /// <param name="analysisControllerExtension">The analysis controller extension.</param>
        protected void InitializeExtension(IAnalysisControllerExtensionBase analysisControllerExtension)
        {
            // The extension is initialized with this controller before it is added, so it receives
            // no events until its Initialize call returns.
            analysisControllerExtension.Initialize(this);
            this.Extensions.Add(analysisControllerExtension);
        }

        /// <summary>
        /// Initializes this analysis controller.
        /// </summary>
        protected void Initialize()
        {
            if (this.Experiment != null && this.Analysis != null)
            {
                this.OnAnalysisAssigned();
                this.SetIsAnalysisValid();
                this.IsNew = false;
                this.IsInitialized = true;
            }
        }

        /// <summary>
        /// Gets the extension of the agreed type.
        /// </summary>
        /// <typeparam name="T">
        /// Type of the extension.
        /// </typeparam>
        /// <returns>
        /// The extension, if found; otherwise null.
        /// </returns>
        public T GetExtension<T>() where T : class, IAnalysisControllerExtensionBase
        {
            // The first extension in registration order that matches T is returned, so a later
            // extension of the same type is never found. Returns null if none match.
            foreach (IAnalysisControllerExtensionBase analysisControllerExtension in _extensions)
            {
                var searchType = analysisControllerExtension as T;
                if (searchType != null)
                {
                    return searchType;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a text of Analysis Invalid reasons.
        /// </summary>
        /// <returns>
        /// Retrun a text of Analysis Invalid reasons.
        /// </returns>
        public virtual string GetInvalidTargetsText()
        {
            // Extension texts that are null, empty or whitespace are dropped. The rest are joined
            // with a space in registration order.
            List<string> extensionTexts = this._extensions.
                    Select(x => x.GetInvalidTargetsText()).
                    Where(x => !string.IsNullOrWhiteSpace(x)).
                    ToList();
            string extensionsInvalidText = extensionTexts.Any()
                ? extensionTexts.Aggregate((a, b) => a + Labels.Space + b)
                : string.Empty;

            // When no target has an invalid parameter, only the extension text is returned, which
            // may be empty.
            if (this.PropertiesValidationForTargets.Count == 0 || !this.PropertiesValidationForTargets.Any(t => t.Value.AnyParameterInvalid))
            {
                return extensionsInvalidText;
            }

            string invalidTargetsText = string.Empty;
            if (!string.IsNullOrWhiteSpace(extensionsInvalidText))
            {
                // Extension text, when present, comes first, on its own line.
                invalidTargetsText = extensionsInvalidText + System.Environment.NewLine;
            }

            invalidTargetsText = invalidTargetsText + ErrorLabels.AnalysisParameters_InvalidParametersForTargets + Labels.Space;
            this.PropertiesValidationForTargets.Where(t => t.Value.AnyParameterInvalid).
                ForEach(t => invalidTargetsText = invalidTargetsText + t.Key.Name + Labels.CommaSeparator);
            // Removing from the last separator onward trims the trailing one, so "A, B, " becomes
            // "A, B".
            return invalidTargetsText.Remove(invalidTargetsText.LastIndexOf(Labels.CommaSeparator_WithoutSpace, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets the filtered targets.
        /// </summary>
        /// <returns>
        /// The <see cref="ObservableCollection"/>.
        /// </returns>
        public override ObservableCollection<Target> GetFilteredTargets()
        {
            // Targets are rebuilt in Experiment.Targets order, keeping only those the base method
            // returned. Base targets that are not in the experiment are dropped.
            ObservableCollection<Target> filteredTargets = base.GetFilteredTargets();
            ObservableCollection<Target> excludeOwTypeTargets =  new ObservableCollection<Target>();
            foreach (Target target in Experiment.Targets)
            {
                if (filteredTargets.Contains(target))
                {
                    excludeOwTypeTargets.Add(target);
                }
            }

            return excludeOwTypeTargets;
        }

        /// <summary>
        /// Updates the Is Analysis valid status.
        /// </summary>
        public void UpdateIsAnalysisValid()
        {
            this.SetIsAnalysisValid();
        }

        /// <summary>
        /// Sets the Is Analysis valid status for the current analysis.
        /// </summary>
        protected sealed override void SetIsAnalysisValid()
        {
            bool areExtensionValid = this.AreExtensionsValid();
            // Parameters count as valid only when no target has an invalid parameter and every
            // extension reports valid.
            this.PluginAnalysis.AreAnalysisParameterValid = this.PropertiesValidationForTargets.Values.Any(p => p.AnyParameterInvalid) == false && areExtensionValid;
            bool isPluginValid = this.IsPluginDataValid(areExtensionValid);
            bool nonAggregatedQuantificationResults = this.PropertiesValidationForTargets.Values.Any(p => p.AnyParameterInvalid) == false;
            // The analysis is valid only when all three checks pass. IsPluginDataValid gets the
            // extension result so a subclass can use it.
            bool isAnalysisValid = areExtensionValid && isPluginValid && nonAggregatedQuantificationResults;
            // Each result is compared with the one saved on the previous call, and the notice is
            // published only on a change. On the first call all saved values are false, so a fully
            // valid result publishes once.
            bool hasValidationStatusChanged = this._isExtensionsValid != areExtensionValid || this._isPluginValid != isPluginValid ||
                                              this._checkNonAggregatedQuantiifcationResultsAreValid != nonAggregatedQuantificationResults;
            // IsAnalysisValid is written on every call, whether or not the status changed.
            this.Analysis.IsAnalysisValid = isAnalysisValid;
            this._isExtensionsValid = areExtensionValid;
            this._isPluginValid = isPluginValid;
            this._checkNonAggregatedQuantiifcationResultsAreValid = nonAggregatedQuantificationResults;
            if (hasValidationStatusChanged)
            {
                List<ChangedObject> changedObjects = new List<ChangedObject>
                {
                    new ChangedObject(this.Analysis, DataChangedOperation.Updated, new[] { this._propertyNameOfIsAnalysisValid, null })
                };
                this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(changedObjects, this.UniqueId));
            }

            // An invalid analysis is always deselected, so it cannot stay selected while invalid.
            if (!this.Analysis.IsAnalysisValid)
            {
                this.Analysis.IsSelected = false;
            }
        }

        /// <summary>
        /// Checks whether the plugin configuration is valid.
        /// </summary>
        /// <param name="areExtensionsValid">Overall validation status of the extension configuration. </param>
        /// <returns>
        /// true if the plugin configuration is valid
        /// </returns>
        protected abstract bool IsPluginDataValid(bool areExtensionsValid);

        /// <summary>
        /// Assigns a new analysis to an existing analysis controller. This is used to replace a plugin specific analysis type
        /// with another analysis.
        /// </summary>
        /// <param name="analysis">The new analysis.</param>
        /// <returns>True if successful.</returns>
        public sealed override bool TryAssignAnalysisToController(Analysis analysis)
        {
            // This cast throws if the analysis does not derive from
            // BasicQuantificationAnalysisBase. Otherwise the method always returns true.
            this.BasicQuantificationAnalysisBase = (BasicQuantificationAnalysisBase)analysis;
            this.Initialize();
            return true;
        }

        /// <summary>
        /// Set the validation of a parameter for a target and should be 
        /// </summary>
        /// <param name="target">
        /// target.
        /// </param>
        /// <param name="propertyInfo">
        /// Parameter(Property).
        /// </param>
        /// <param name="isInvalid">
        /// Validation
        /// </param>
        /// <returns>True if the validation was changed.</returns>
        public override bool TrySetValidationForTarget(Target target, PropertyInfo propertyInfo, bool isInvalid)
        {
            // Returns false, and changes nothing, when either argument is null, the property type
            // is not compatible, the target has no validation entry, no analysis is assigned, or
            // the flag already holds the requested value.
            if (target == null || propertyInfo == null)
            {
                return false;
            }

            if ((!IsCompatiblePropertyType(propertyInfo)) || !PropertiesValidationForTargets.ContainsKey(target) || this.Analysis == null)
            {
                return false;
            }

            // The property value is read as bool. A true flag means invalid.
            if ((bool)propertyInfo.GetValue(PropertiesValidationForTargets[target]) == isInvalid)
            {
                return false;
            }

            propertyInfo.SetValue(PropertiesValidationForTargets[target], isInvalid);
            // Validity is recomputed before the aggregated results, Cq values and melt results for
            // the target are updated.
            SetIsAnalysisValid();

            SetAggregatedResultsValidationResults(target, isInvalid);

            // Invalid normalization, filter data or Cq thresholds null out the target's Cq values.
            // Invalid melt thresholds empty its melt results. A target can trigger both.
            if (this.PropertiesValidationForTargets[target].IsNormalizationOrFilterDataInvalid || this.PropertiesValidationForTargets[target].AreCqThresholdsInvalid)
            {
                this.ChangeCqValuesToNull(target);
            }

            if (this.PropertiesValidationForTargets[target].AreMeltThresholdsInvalid)
            {
                this.EmptyMeltAnalysisResults(target);
            }

            return true;
        }

        /// <summary>
        /// Initializes the settings if the analysis should be a new analysis.
        /// </summary>
        public sealed override void CreateEmptyAnalysisInController()
        {
            // IsNew must be set before the assignment. Initialize resets it to false once both
            // Experiment and Analysis exist, so it stays true only while no Experiment is
            // assigned.
            this.IsNew = true;
            this.TryAssignAnalysisToController((Analysis)this.GetNewAnalysis());
        }

        /// <summary>
        /// Gets the new analysis.
        /// </summary>
        /// <returns>The is a plugin analysis.</returns>
        protected abstract IPluginAnalysisBase GetNewAnalysis();
        #endregion
    }
}

namespace Dalsario.HRMPlugin.CommonExtensions
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;
    using Microsoft.Reporting.WinForms;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility;

    using Dalsario.AnalysisLibrary.Controller;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.Common.AnalysisControllerExtensions;
    using Dalsario.Common.DataTypes;
    using Dalsario.Common.Events;
    using Dalsario.Common.Services;
    using Dalsario.HRMPlugin.Events;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    using IConstantsService = Dalsario.AnalysisLibrary.Resources.IConstantsService;

    /// <summary>
    /// The base of the HRM analysis controller: a quantification analysis controller that analyses
    /// the melt curves of one kind of acquisition (its <see cref="AcquisitionOrigin"/>). It keeps the
    /// raw melt curves of the analysed targets (<see cref="RawTargetsTubesFluorescences"/>) and the
    /// normalized ones the analysis makes (<see cref="NormalizedTargetTubes"/>), runs the analysis
    /// of the derived controller between the analysis started and finished events,
    /// and forwards the experiment's changes to the derived controller and its extensions.
    /// </summary>
    public abstract class PluginAnalysisControllerBase : QuantificationAnalysisControllerBase, IPluginAnalysisControllerBase
    {
        #region Fields

        /// <summary>
        /// The extensions of the controller.
        /// </summary>
        private readonly IList<IAnalysisControllerExtensionBase> extensions = new List<IAnalysisControllerExtensionBase>();

        /// <summary>
        /// The targets mapped to their melt acquisitions, as last set by the derived controller.
        /// </summary>
        private Dictionary<Target, string> mappedMeltTargets;

        /// <summary>
        /// Whether analyses are suspended (a batch of setting changes).
        /// </summary>
        private bool isAnalysisCalculationDisabled;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginAnalysisControllerBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="constantsService">The constants service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="mappedTargetService">The service mapping the targets to their melt acquisitions.</param>
        /// <param name="acquisitionOrigin">The kind of acquisition whose curves are analysed.</param>
        /// <param name="assignedTargetsService">The service telling which targets each kind of phase analyses.</param>
        /// <param name="normalizationSettingsValidationService">The validation service of the normalization settings.</param>
        protected PluginAnalysisControllerBase(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IConstantsService constantsService,
            IRalsatraLoggerFacade logger,
            IMappedTargetService mappedTargetService,
            AcquisitionOrigin acquisitionOrigin,
            IAssignedTargetsService assignedTargetsService,
            INormalizationSettingsValidationService normalizationSettingsValidationService)
            : base(container, eventAggregator, constantsService, logger, mappedTargetService)
        {
            this.AcquisitionOrigin = acquisitionOrigin;
            this.AssignedTargetsService = assignedTargetsService;
            this.NormalizationSettingsValidationService = normalizationSettingsValidationService;
            this.IsAnalysisValidPropertyName = PropertyHelper.GetPropertyName<Analysis>(a => a.IsAnalysisValid);
            this.RawTargetsTubesFluorescences = new ObservableCollection<TargetTubesFluorescence>();
            this.NormalizedTargetTubes = new ObservableCollection<TargetTubesFluorescence>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the raw melt curves of the analysed targets.
        /// </summary>
        public ObservableCollection<TargetTubesFluorescence> RawTargetsTubesFluorescences { get; protected set; }

        /// <summary>
        /// Gets or sets the normalized melt curves of the analysed targets.
        /// </summary>
        public ObservableCollection<TargetTubesFluorescence> NormalizedTargetTubes { get; protected set; }

        /// <summary>
        /// Gets the analysis as plug-in analysis (null when none is assigned).
        /// </summary>
        public IPluginAnalysisBase PluginAnalysisBase
        {
            get { return this.BasicQuantificationAnalysisBase as IPluginAnalysisBase; }
        }

        /// <summary>
        /// Gets or sets the targets mapped to their melt acquisitions.
        /// </summary>
        public new Dictionary<Target, string> MappedMeltTargets
        {
            get { return this.mappedMeltTargets ?? base.MappedMeltTargets; }
            protected set { this.mappedMeltTargets = value; }
        }

        /// <summary>
        /// Gets or sets the id of the experiment controller; the controller follows that
        /// controller's experiment changes from then on.
        /// </summary>
        public override int ExperimentControllerId
        {
            get
            {
                return base.ExperimentControllerId;
            }

            set
            {
                if (base.ExperimentControllerId == value)
                {
                    return;
                }

                this.EventAggregator.GetEvent<TargetCollectionChangedEvent>().Unsubscribe(this.OnTargetCollectionChanged);
                this.EventAggregator.GetEvent<TargetAssignmentChangedEvent>().Unsubscribe(this.OnTargetAssignmentChanged);
                this.EventAggregator.GetEvent<TubeInformationChangedEvent>().Unsubscribe(this.OnTubeInformationChanged);
                this.EventAggregator.GetEvent<PostRunFinishedEvent>().Unsubscribe(this.OnRunIsFinished);
                this.EventAggregator.GetEvent<TargetInformationChangedEvent>().Unsubscribe(this.OnTargetInformationChangedEvent);

                base.ExperimentControllerId = value;

                this.EventAggregator.GetEvent<TargetCollectionChangedEvent>().Subscribe(this.OnTargetCollectionChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<TargetAssignmentChangedEvent>().Subscribe(this.OnTargetAssignmentChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<TubeInformationChangedEvent>().Subscribe(this.OnTubeInformationChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<PostRunFinishedEvent>().Subscribe(this.OnRunIsFinished, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
                this.EventAggregator.GetEvent<TargetInformationChangedEvent>().Subscribe(this.OnTargetInformationChangedEvent, ThreadOption.PublisherThread, false, args => args.ControllerId == this.ExperimentControllerId);
            }
        }

        /// <summary>
        /// Gets or sets the experiment; a new experiment is handed to <see cref="OnExperimentChanged"/>.
        /// </summary>
        public override Experiment Experiment
        {
            get
            {
                return base.Experiment;
            }

            set
            {
                var changed = base.Experiment != value;
                base.Experiment = value;
                if (changed && value != null && this.BasicQuantificationAnalysisBase != null)
                {
                    this.OnExperimentChanged(value);
                }
            }
        }

        /// <summary>
        /// Gets the kind of acquisition whose curves are analysed.
        /// </summary>
        protected AcquisitionOrigin AcquisitionOrigin { get; private set; }

        /// <summary>
        /// Gets the service telling which targets each kind of phase analyses.
        /// </summary>
        protected IAssignedTargetsService AssignedTargetsService { get; private set; }

        /// <summary>
        /// Gets the validation service of the normalization settings.
        /// </summary>
        protected INormalizationSettingsValidationService NormalizationSettingsValidationService { get; private set; }

        /// <summary>
        /// Gets the name of <see cref="Analysis.IsAnalysisValid"/>, as published in the change events.
        /// </summary>
        protected string IsAnalysisValidPropertyName { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the plug-in data were valid at the last validity check.
        /// </summary>
        protected bool WerePluginDataValid { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether all parameters were valid at the last validity check.
        /// </summary>
        protected bool WereAllParameterValid { get; set; }

        /// <summary>
        /// Gets the extensions of the controller.
        /// </summary>
        protected IList<IAnalysisControllerExtensionBase> Extensions
        {
            get { return this.extensions; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the targets the controller analyses: the targets with melt curves whose melt
        /// acquisition is of the controller's kind.
        /// </summary>
        /// <returns>The targets.</returns>
        public override ObservableCollection<Target> GetFilteredTargets()
        {
            if (this.Experiment == null || this.Experiment.Runs == null || this.Experiment.Runs.Count == 0)
            {
                return new ObservableCollection<Target>();
            }

            var assignedTargets = this.GetAssignedTargets();
            return new ObservableCollection<Target>(base.GetFilteredTargets().Where(assignedTargets.Contains));
        }

        /// <summary>
        /// Gets a value indicating whether the run profile holds an HRM melt phase.
        /// </summary>
        /// <returns><c>true</c> if there is an HRM or HRM hybrid melt phase.</returns>
        public bool IsHrmPhasePresent()
        {
            return this.Experiment != null && this.Experiment.RunProfile != null &&
                   this.Experiment.RunProfile.RunPhases.OfType<Melt>().Any(m => m.MeltType == MeltType.HRM || m.MeltType == MeltType.HRMHybrid);
        }

        /// <summary>
        /// Runs the analysis of all targets.
        /// </summary>
        /// <returns>The task.</returns>
        public override Task PerformAnalysisAsync()
        {
            return this.PerformAnalysisAsync(string.Empty, null);
        }

        /// <summary>
        /// Runs the analysis of all targets after a change.
        /// </summary>
        /// <param name="triggeredPropertyName">The name of the changed property.</param>
        /// <returns>The task.</returns>
        public Task PerformAnalysisAsync(string triggeredPropertyName)
        {
            return this.PerformAnalysisAsync(triggeredPropertyName, null);
        }

        /// <summary>
        /// Runs the analysis of a target (of all targets when null) after a change: once the run
        /// has finished with enough fluorescence and unless analyses are suspended, between
        /// <see cref="AnalysisStartedEvent"/> and <see cref="AnalysisFinishedEvent"/>. The work off
        /// the calling thread only builds new curves; they are taken over on the calling thread, so
        /// analyses started one after the other do not need to wait for each other.
        /// </summary>
        /// <param name="triggeredPropertyName">The name of the changed property.</param>
        /// <param name="target">The target, or null for all.</param>
        /// <returns>The task.</returns>
        public async Task PerformAnalysisAsync(string triggeredPropertyName, Target target)
        {
            if (this.isAnalysisCalculationDisabled || this.BasicQuantificationAnalysisBase == null || !this.RunFinishedAndEnoughFluorescence)
            {
                return;
            }

            try
            {
                this.EventAggregator.GetEvent<AnalysisStartedEvent>().Publish(new AnalysisControllerArgs(this.UniqueId, triggeredPropertyName, target));
                this.extensions.ToList().ForEach(ext => ext.PrePerformAnalysisAsync(triggeredPropertyName));

                await this.InternalPerformAnalysisAsync(triggeredPropertyName, target);

                this.extensions.ToList().ForEach(ext => ext.PostPerformAnalysisAsync(triggeredPropertyName));
            }
            finally
            {
                this.EventAggregator.GetEvent<AnalysisFinishedEvent>().Publish(new AnalysisControllerArgs(this.UniqueId, triggeredPropertyName, target));
            }
        }

        /// <summary>
        /// Suspends the analyses (e.g. while several settings are changed).
        /// </summary>
        public void DisableAnalysisCalculation()
        {
            this.isAnalysisCalculationDisabled = true;
        }

        /// <summary>
        /// Resumes the analyses.
        /// </summary>
        public void EnableAnalysisCalculation()
        {
            this.isAnalysisCalculationDisabled = false;
        }

        /// <summary>
        /// Gets the first extension of a type.
        /// </summary>
        /// <typeparam name="T">The type of the extension.</typeparam>
        /// <returns>The extension, or null.</returns>
        public T GetExtension<T>() where T : class, IAnalysisControllerExtensionBase
        {
            return this.extensions.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Gets the texts of the extensions naming their invalid targets, joined by a space.
        /// </summary>
        /// <returns>The text (empty when all are valid).</returns>
        public virtual string GetInvalidTargetsText()
        {
            return string.Join(" ", this.extensions.Select(ext => ext.GetInvalidTargetsText()).Where(text => !string.IsNullOrWhiteSpace(text)));
        }

        /// <summary>
        /// Computes the validity of the analysis again.
        /// </summary>
        public void UpdateIsAnalysisValid()
        {
            this.SetIsAnalysisValid();
        }

        /// <summary>
        /// Assigns the analysis to the controller; with an experiment already set, the analysis is
        /// brought in line with it.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <returns><c>true</c>.</returns>
        public override bool TryAssignAnalysisToController(Analysis analysis)
        {
            this.BasicQuantificationAnalysisBase = (BasicQuantificationAnalysisBase)analysis;
            this.OnAnalysisAssigned();
            if (this.Experiment != null)
            {
                this.OnExperimentChanged(this.Experiment);
            }

            this.SetIsAnalysisValid();
            return true;
        }

        /// <summary>
        /// Assigns a new, empty analysis to the controller.
        /// </summary>
        public override void CreateEmptyAnalysisInController()
        {
            this.TryAssignAnalysisToController(this.GetNewAnalysis() as Analysis);
        }

        /// <summary>
        /// Replaces the normalization settings of a target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="value">The settings.</param>
        public void SetNormalizationSettings(Target target, NormalizationSettings value)
        {
            if (target == null || value == null || this.BasicQuantificationAnalysisBase == null)
            {
                return;
            }

            this.BasicQuantificationAnalysisBase.NormalizationSettings[target] = value;
            this.OnNormalizationSettingChanged(value, PropertyHelper.GetPropertyName<BasicQuantificationAnalysisBase>(a => a.NormalizationSettings));
        }

        /// <summary>Sets the data filter of the normalization settings.</summary>
        public void SetFilter(NormalizationSettings normalizationSettings, Filter value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.Filter, value);
        }

        /// <summary>Sets whether curves without amplification are removed.</summary>
        public void SetRemoveNonAmplifiedCurves(NormalizationSettings normalizationSettings, bool value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.RemoveNonAmplifiedCurves, value);
        }

        /// <summary>Sets the threshold of the no-template controls (null: not set).</summary>
        public void SetNTCThreshold(NormalizationSettings normalizationSettings, double? value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.NTCThreshold, value);
        }

        /// <summary>Sets the threshold of the reaction efficiency (null: not set).</summary>
        public void SetReactionEfficiencyThreshold(NormalizationSettings normalizationSettings, double? value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.ReactionEfficiencyThreshold, value);
        }

        /// <summary>Sets whether the first cycles are ignored.</summary>
        public void SetUseIgnoreFirst(NormalizationSettings normalizationSettings, bool value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.UseIgnoreFirst, value);
        }

        /// <summary>Sets the cycle the normalization starts from.</summary>
        public void SetStartNormalizationFromCycle(NormalizationSettings normalizationSettings, int? value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.StartNormalizationFromCycle, value);
        }

        /// <summary>Sets whether the noise slope is corrected.</summary>
        public void SetUseSlopeCorrection(NormalizationSettings normalizationSettings, bool value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.UseSlopeCorrection, value);
        }

        /// <summary>Sets the smallest take-off point.</summary>
        public void SetMinTakeoffPoint(NormalizationSettings normalizationSettings, double? value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.MinTakeoffPoint, value);
        }

        /// <summary>Sets the value the take-off point is set to.</summary>
        public void SetTakeoffSetValue(NormalizationSettings normalizationSettings, double? value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.TakeoffSetValue, value);
        }

        /// <summary>Sets whether the dynamic tube normalization is used.</summary>
        public void SetUseDynamicTube(NormalizationSettings normalizationSettings, bool value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.UseDynamicTube, value);
        }

        /// <summary>Sets whether the take-off points are adjusted.</summary>
        public void SetIsTakeOffPointAdjustmentEnabled(NormalizationSettings normalizationSettings, bool value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.IsTakeOffPointAdjustmentEnabled, value);
        }

        /// <summary>Sets whether cycles are cropped.</summary>
        public void SetAreCropCycleOptionsEnabled(NormalizationSettings normalizationSettings, bool value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.AreCropCycleOptionsEnabled, value);
        }

        /// <summary>Sets the number of cycles cropped at the start.</summary>
        public void SetCropFromStart(NormalizationSettings normalizationSettings, int? value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.CropFromStart, value);
        }

        /// <summary>Sets the number of cycles cropped at the end.</summary>
        public void SetCropToEnd(NormalizationSettings normalizationSettings, int? value)
        {
            this.SetNormalizationSetting(normalizationSettings, s => s.CropToEnd, value);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Gets a new, empty analysis of the plug-in.
        /// </summary>
        /// <returns>The analysis.</returns>
        protected abstract IPluginAnalysisBase GetNewAnalysis();

        /// <summary>
        /// Runs the analysis of the plug-in.
        /// </summary>
        /// <param name="triggeredPropertyName">The name of the changed property.</param>
        /// <param name="target">The target, or null for all.</param>
        /// <returns>The task.</returns>
        protected abstract Task InternalPerformAnalysisAsync(string triggeredPropertyName, Target target);

        /// <summary>
        /// Determines whether the plug-in's own data are valid.
        /// </summary>
        /// <param name="areExtensionsValid">Whether the extensions are valid.</param>
        /// <returns><c>true</c> if valid.</returns>
        protected abstract bool IsPluginDataValid(bool areExtensionsValid);

        /// <summary>
        /// Determines whether all extensions are valid.
        /// </summary>
        /// <returns><c>true</c> if valid (also without extensions).</returns>
        protected virtual bool AreExtensionsValid()
        {
            return this.extensions.All(ext => ext.IsValid());
        }

        /// <summary>
        /// Called when an analysis was assigned; tells the extensions.
        /// </summary>
        protected virtual void OnAnalysisAssigned()
        {
            this.extensions.ToList().ForEach(ext => ext.OnAnalysisAssigned());
        }

        /// <summary>
        /// Called when the controller got a new experiment (and has an analysis): the target
        /// mapping is taken from it.
        /// </summary>
        /// <param name="changedExperiment">The experiment.</param>
        protected virtual void OnExperimentChanged(Experiment changedExperiment)
        {
            this.MappedMeltTargets = base.MappedMeltTargets;
        }

        /// <summary>
        /// Called when the run has finished; runs the analysis.
        /// </summary>
        /// <param name="argument">The experiment controller's id.</param>
        protected virtual async void OnRunIsFinished(ControllerIdArgument argument)
        {
            await this.PerformAnalysisAsync();
        }

        /// <summary>
        /// Called when the targets were assigned to other tubes.
        /// </summary>
        /// <param name="argument">The experiment controller's id.</param>
        protected virtual void OnTargetAssignmentChanged(ControllerIdArgument argument)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTargetAssignmentChanged());
        }

        /// <summary>
        /// Called when targets were added, removed or replaced.
        /// </summary>
        /// <param name="argument">What changed.</param>
        protected virtual void OnTargetCollectionChanged(TargetCollectionChangedEventArgument argument)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTargetCollectionChanged());
        }

        /// <summary>
        /// Called when the information of a target (name, color, ...) changed.
        /// </summary>
        /// <param name="argument">The experiment controller's id.</param>
        protected virtual void OnTargetInformationChangedEvent(ControllerIdArgument argument)
        {
            this.UpdateIsAnalysisValid();
        }

        /// <summary>
        /// Called when the information of a tube (sample, type, ...) changed.
        /// </summary>
        /// <param name="argument">The experiment controller's id.</param>
        protected virtual void OnTubeInformationChanged(ControllerIdArgument argument)
        {
            this.ExecuteAndRaiseEvent(ext => ext.OnTubeInformationChanged());
        }

        /// <summary>
        /// Adds the extensions' report data to the report data of the analysis.
        /// </summary>
        /// <param name="dataSources">The report data.</param>
        protected override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            base.OnAddReportDataPayload(dataSources);
            this.extensions.ToList().ForEach(ext => ext.OnAddReportDataPayload(dataSources));
        }

        /// <summary>
        /// Builds the raw melt curves of the analysed targets again from the experiment's first run
        /// (one curve per tube in use, over the temperature range of the target's melt phase) and
        /// normalizes them again.
        /// </summary>
        protected void UpdateRawAndNormalizedTargetTubesFluorescences()
        {
            var rawTargetsTubesFluorescences = new ObservableCollection<TargetTubesFluorescence>();

            if (this.Experiment != null && this.Experiment.Runs != null && this.Experiment.Runs.Count > 0 && this.Experiment.RunProfile != null)
            {
                var mappedTargets = this.MappedMeltTargets ?? new Dictionary<Target, string>();
                var melts = this.Experiment.RunProfile.RunPhases.OfType<Melt>().ToList();

                foreach (var target in this.GetFilteredTargets())
                {
                    string meltAcquisitionPointId;
                    if (!mappedTargets.TryGetValue(target, out meltAcquisitionPointId) || string.IsNullOrEmpty(meltAcquisitionPointId))
                    {
                        continue;
                    }

                    var melt = melts.FirstOrDefault(m => m.Acquisitions.Any(a => a.AcquisitionPointID == meltAcquisitionPointId));
                    if (melt == null)
                    {
                        continue;
                    }

                    rawTargetsTubesFluorescences.Add(this.GetTargetTubesFluorescence(target, melt, meltAcquisitionPointId));
                }
            }

            this.RawTargetsTubesFluorescences = rawTargetsTubesFluorescences;
            this.NormalizedTargetTubes = new ObservableCollection<TargetTubesFluorescence>(rawTargetsTubesFluorescences.Select(r => new TargetTubesFluorescence(r.Target)));

            if (this.RunFinishedAndEnoughFluorescence && this.BasicQuantificationAnalysisBase != null)
            {
                AsyncHelpers.RunSync(() => this.PerformAnalysisAsync());
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets the targets assigned to the phases of the controller's kind of acquisition.
        /// </summary>
        private ICollection<Target> GetAssignedTargets()
        {
            switch (this.AcquisitionOrigin)
            {
                case AcquisitionOrigin.HRM:
                case AcquisitionOrigin.HrmHybrid:
                    return this.AssignedTargetsService.GetHRMAssignedTargets(this.Experiment);
                case AcquisitionOrigin.Melt:
                case AcquisitionOrigin.Hybrid:
                    return this.AssignedTargetsService.GetMeltAssignedTargets(this.Experiment);
                default:
                    return this.AssignedTargetsService.GetCyclingAssignedTargets(this.Experiment);
            }
        }

        /// <summary>
        /// Gets the raw melt curves of a target: for each tube in use of the first run that holds
        /// the target, the fluorescence measured in the melt acquisition, point i at the phase's
        /// start temperature plus i steps (a falling phase has a negative step).
        /// </summary>
        private TargetTubesFluorescence GetTargetTubesFluorescence(Target target, Melt melt, string meltAcquisitionPointId)
        {
            var startX = melt.StartTemperature.GetValueOrDefault();
            var endX = melt.EndTemperature.GetValueOrDefault();
            var interval = Math.Abs(melt.TemperatureDelta ?? 1d);
            if (startX > endX)
            {
                interval *= -1;
            }

            var targetTubesFluorescence = new TargetTubesFluorescence(target);
            foreach (var tube in this.Experiment.Runs[0].Tubes.Where(t => t.Sample != null && t.Sample.SampleType != SampleType.NotInUse))
            {
                if (!tube.AcquisitionInformations.Any(info => info.Target == target))
                {
                    continue;
                }

                var meltInformation = tube.AcquisitionInformations.FirstOrDefault(info => info.Acquisition != null && info.Acquisition.AcquisitionPointID == meltAcquisitionPointId && info.FluorescenceCurve != null);
                if (meltInformation == null || meltInformation.FluorescenceCurve.Data == null || meltInformation.FluorescenceCurve.Data.Count == 0)
                {
                    continue;
                }

                var points = new ObservableCollection<Point>(meltInformation.FluorescenceCurve.Data.Select((value, index) => new Point(startX + (index * interval), value)));
                targetTubesFluorescence.TubeFluorescences.Add(new MeltTubeFluorescence(tube, points, startX, endX, interval));
            }

            return targetTubesFluorescence;
        }

        /// <summary>
        /// Sets a value of normalization settings when it differs, then validates and analyses again.
        /// </summary>
        private void SetNormalizationSetting<T>(NormalizationSettings normalizationSettings, Expression<Func<NormalizationSettings, T>> property, T value)
        {
            if (normalizationSettings == null)
            {
                return;
            }

            var propertyInfo = (PropertyInfo)((MemberExpression)property.Body).Member;
            if (Equals(propertyInfo.GetValue(normalizationSettings, null), value))
            {
                return;
            }

            propertyInfo.SetValue(normalizationSettings, value, null);
            this.OnNormalizationSettingChanged(normalizationSettings, propertyInfo.Name);
        }

        /// <summary>
        /// Publishes the change of a normalization setting and analyses again.
        /// </summary>
        private void OnNormalizationSettingChanged(NormalizationSettings normalizationSettings, string propertyName)
        {
            this.UpdateIsAnalysisValid();
            var changedObjects = new List<ChangedObject> { new ChangedObject(normalizationSettings, DataChangedOperation.Updated, propertyName) };
            this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(changedObjects, this.UniqueId));
            AsyncHelpers.RunSync(() => this.PerformAnalysisAsync(propertyName, null));
        }

        /// <summary>
        /// Lets the extensions handle a change, publishes what they changed and checks the validity again.
        /// </summary>
        private void ExecuteAndRaiseEvent(Func<IAnalysisControllerExtensionBase, IEnumerable<ChangedObject>> handler)
        {
            var changedObjects = this.extensions.ToList().SelectMany(ext => handler(ext) ?? Enumerable.Empty<ChangedObject>()).ToList();
            if (changedObjects.Count > 0)
            {
                this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(changedObjects, this.UniqueId));
            }

            this.UpdateIsAnalysisValid();
        }

        #endregion
    }
}

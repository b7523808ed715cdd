namespace Dalsario.TargetDetectionPlugin.Controller
{
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
    using Microsoft.Practices.Unity;
    using Microsoft.Reporting.WinForms;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.Infrastructure.Enums;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Utility;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
    using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Extensions;
    using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Extensions;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Extensions;
    using Dalsario.TargetDetectionPlugin.Common.Services;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.Events;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Services;
    using Dalsario.TargetDetectionPlugin.Services.Report;
    using Dalsario.TargetDetectionPlugin.Wizard.Events;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using IConstantsService = Dalsario.AnalysisLibrary.Resources.IConstantsService;

    public class TargetDetectionAnalysisController : PluginAnalysisControllerBase, ITargetDetectionAnalysisController
    {
        #region Constants
        private const string AnalysisPluginName = "TargetDetectionPlugin";
        #endregion

        #region Fields
        /// <summary>
        /// The container of all services.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// The unique identifier of a plugin (sub) analysis instance.
        /// </summary>
        private readonly int uniqueId;

        /// <summary>
        /// Service for updating the target detection settings.
        /// </summary>
        private readonly ITargetDetectionSettingsUpdateService targetDetectionSettingsUpdateService;

        /// <summary>
        /// Service used for validation of target detection settings.
        /// </summary>
        private readonly ITargetDetectionSettingsValidationService targetDetectionSettingsValidationService;

        /// <summary>
        /// Service used to generate report data payload.
        /// </summary>
        private readonly ITargetDetectionAnalysisReportService targetDetectionAnalysisReportService;

        /// <summary>
        /// The assay rule result update service.
        /// </summary>
        private readonly IAssayRuleResultUpdateService assayRuleResultUpdateService;

        private readonly IRoleService roleService;

        /// <summary>
        /// Indicates that a request to recalculate the aggregation and the target detection analysis was triggered by this analysis itself.
        /// </summary>
        private bool requestedTargetDetectionRecalculationInternally;

        /// <summary>
        /// Indicates whether all settings and parameters are read-only.
        /// </summary>
        private bool areSettingsAndParametersReadOnly;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionAnalysisController"/> class.
        /// </summary>
        /// <param name="container">The service container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public TargetDetectionAnalysisController(IUnityContainer container,
            IEventAggregator eventAggregator,
            IConstantsService constantService,
            IRalsatraLoggerFacade logger,
            IMappedTargetService mappedTargetService,
            ITargetDetectionSettingsUpdateService targetDetectionSettingsUpdateService,
            ITargetDetectionSettingsValidationService targetDetectionSettingsValidationService,
            IAssayRuleResultUpdateService assayRuleResultUpdateService,
            ICopyAnalysisParametersACE copyAnalysisParametersACE,
            IAutoThresholdQuantificationACE autoThresholdQuantificationACE,
            ICrosstalkCompensationACE crosstalkCompensationACE,
            ITargetDetectionAnalysisReportService targetDetectionAnalysisReportService,
            IRoleService roleService)
            : base(container, eventAggregator, constantService, logger, mappedTargetService)
        {
            this.container = container;
            this.roleService = roleService;
            this.targetDetectionSettingsUpdateService = targetDetectionSettingsUpdateService;
            this.targetDetectionSettingsValidationService = targetDetectionSettingsValidationService;
            this.assayRuleResultUpdateService = assayRuleResultUpdateService;
            this.targetDetectionAnalysisReportService = targetDetectionAnalysisReportService;

            // Add extension base controllers
            this.InitializeExtension(copyAnalysisParametersACE);
            this.InitializeExtension(autoThresholdQuantificationACE);
            this.InitializeExtension(crosstalkCompensationACE);
            // Only admin or service roles may edit. Every other role gets read-only settings and
            // parameters from construction on.
            this.AreSettingsAndParametersReadOnly = !roleService.IsAdminOrService();

            // Generate unique ID for controller
            this.uniqueId = IdGenerator.GetUniqueId();
        }
        #endregion

        #region Overrides of BaseAnalysisController
        /// <summary>
        /// Gets the unique identifier of this instance.
        /// </summary>
        public override int UniqueId => this.uniqueId;

        /// <summary>
        /// Gets the basic quantification analysis.
        /// </summary>
        public override BasicQuantificationAnalysisBase BasicQuantificationAnalysis => this.BasicQuantificationAnalysisBase;
        #endregion

        /// <summary>
        /// Gets a value indicating whether all settings and parameters are read-only.
        /// </summary>
        public bool AreSettingsAndParametersReadOnly
        {
            get { return this.areSettingsAndParametersReadOnly; }

            private set { this.areSettingsAndParametersReadOnly = value; }
        }

        /// <summary>
        /// Gets the target detection analysis.
        /// </summary>
        public TargetDetectionAnalysis TargetDetectionAnalysis
        {
            get { return (TargetDetectionAnalysis)this.BasicQuantificationAnalysisBase; }
        }

        /// <summary>
        /// Gets the prefix of the report data source.
        /// </summary>
        protected override string DatasourceNamesPrefix => "TargetDetection";

        /// <summary>
        /// Gets the experiment controller id.
        /// </summary>
        public override int ExperimentControllerId
        {
            get
            {
                return base.ExperimentControllerId;
            }

            set
            {
                // Assigning the same id does nothing, so the run profile handler is never attached
                // twice to one experiment.
                if (base.ExperimentControllerId != value)
                {
                    // If the old experiment was not null, then de-register handler
                    if (this.Experiment != null)
                    {
                        // Experiment is read before and after the base setter. This detaches the
                        // handler from the old run profile and attaches it to the new one, so only
                        // the current experiment's run profile triggers validation.
                        this.Experiment.RunProfile.PropertyChanged -= this.OnRunProfilePropertyChanged;
                    }

                    base.ExperimentControllerId = value;

                    // If the new experiment is not null, then register handler
                    if (this.Experiment != null)
                    {
                        this.Experiment.RunProfile.PropertyChanged += this.OnRunProfilePropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Call back, when the run profile of the experiment was changed.
        /// </summary>
        /// <param name="sender">The sender of the notification.</param>
        /// <param name="args">The data of the event.</param>
        private void OnRunProfilePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Any run profile property change revalidates the settings, whichever property
            // changed.
            this.ValidateTargetDetectionSettings();
        }

        /// <summary>
        /// Updates the target detection results.
        /// </summary>
        private void UpdateTargetDetectionResults()
        {
            // Only the tubes of the first run are evaluated. Subscribers are told through
            // TargetDetectionDataInResultsChanged, keyed by this controller's UniqueId.
            this.assayRuleResultUpdateService.UpdateAssayRuleResults(this.TargetDetectionAnalysis, this.Experiment.Runs[0].Tubes);
            this.EventAggregator.GetEvent<TargetDetectionDataInResultsChanged>()
                .Publish(new AnalysisControllerArgs(this.UniqueId));
        }

        /// <summary>
        /// Gets a collection of assay references currently used by this analysis
        /// </summary>
        /// <returns>A collection of assay references</returns>
        public IList<Assay> GetAssaysAvailableForAnalysis()
        {
            return this.assayRuleResultUpdateService.GetAssaysAvailableForAnalysis(this.TargetDetectionAnalysis);
        }

        /// <summary>
        /// Called when the targets changed in the experiment.
        /// </summary>
        /// <param name="arg">The event argument.</param>
        protected override void OnTargetCollectionChanged(TargetCollectionChangedEventArgument arg)
        {
            // remove generated settings / information
            switch (arg.Action)
            {
                // Only removals are handled. Added or otherwise changed targets leave the settings
                // as they are.
                case TargetCollectionChangedAction.Remove:
                    foreach (Target removedTarget in arg.Targets)
                    {
                        // Each removed target is stripped from the settings before validity is
                        // recomputed once for the whole batch.
                        this.targetDetectionSettingsUpdateService.RemoveTargetFromSettings(removedTarget, this.TargetDetectionAnalysis.TargetDetectionSettings);                       
                    }
                    this.SetIsAnalysisValid();
                    break;
            }
        }

        /// <summary>
        /// Called when the assay assignment was changed in the experiment.
        /// </summary>
        /// <param name="arg">The event argument.</param>
        protected override void OnTargetAssignmentChanged(ControllerIdArgument arg)
        {
            // A change published by ApplySettingsToAnalysis already carries the intended
            // assignments. Only assignment changes from elsewhere rebuild them from the tubes of
            // the first run.
            if (!this.requestedTargetDetectionRecalculationInternally)
            {
                this.targetDetectionSettingsUpdateService.UpdateAssayAssignment(this.Experiment.Runs[0].Tubes, this.TargetDetectionAnalysis.TargetDetectionSettings.AssayAssignments);
                this.SetIsAnalysisValid();
            }
        }

        /// <summary>
        /// Generate the settings for the targets
        /// </summary>
        protected override void GenerateSettingsForTargets(IList<Target> targets)
        {
            // Base settings are generated first, so the read-only flags can then be applied to the
            // settings that now exist for these targets.
            base.GenerateSettingsForTargets(targets);
            this.roleService.UpdateReadOnlyProperties(this.TargetDetectionAnalysis, targets);
        }

        /// <summary>
        /// Applies the settings to this analysis.
        /// </summary>
        /// <param name="targetDetectionSettings">The target detection settings.</param>
        /// <param name="performAnalysis">If set to <c>true</c>, and the sample type was changed, then perform analysis.</param>
        /// <returns>Control will be passed to perform target detection analysis when modifications made to sample types.</returns>
        public async void ApplySettingsToAnalysis(TargetDetectionSettings targetDetectionSettings, bool performAnalysis)
        {
            // Each collection is cleared and refilled in place rather than replaced, so the
            // settings object keeps the same collection instances. Assays, target rules, assay
            // rules and assignments are copied in that order, and validity is checked only after
            // all four are filled.
            this.TargetDetectionAnalysis.TargetDetectionSettings.Assays.Clear();
            targetDetectionSettings.Assays.ForEach(x => this.TargetDetectionAnalysis.TargetDetectionSettings.Assays.Add(x));
            this.TargetDetectionAnalysis.TargetDetectionSettings.TargetRules.Clear();
            targetDetectionSettings.TargetRules.ForEach(x => this.TargetDetectionAnalysis.TargetDetectionSettings.TargetRules.Add(x));
            this.TargetDetectionAnalysis.TargetDetectionSettings.AssayRules.Clear();
            targetDetectionSettings.AssayRules.ForEach(x => this.TargetDetectionAnalysis.TargetDetectionSettings.AssayRules.Add(x));
            this.TargetDetectionAnalysis.TargetDetectionSettings.AssayAssignments.Clear();
            targetDetectionSettings.AssayAssignments.ForEach(x => this.TargetDetectionAnalysis.TargetDetectionSettings.AssayAssignments.Add(x));
            this.SetIsAnalysisValid();
            // With performAnalysis false, only the assay rule results are refreshed from the
            // current quantification. Otherwise a full quantification run follows.
            if (performAnalysis)
            {
                // Set the flag before publishing so that handlers running during these publishes
                // skip their own work. OnTargetAssignmentChanged will not overwrite the
                // assignments just copied with ones rebuilt from the tubes.
                // UpdateAggregatedQuantificationResults will not aggregate early.
                this.requestedTargetDetectionRecalculationInternally = true;

                // Publish an target Assignment Changed event to the event aggregator
                this.EventAggregator.GetEvent<TargetAssignmentChangedEvent>().Publish(new ControllerIdArgument(this.ExperimentControllerId));
                this.EventAggregator.GetEvent<TubeInformationChangedEvent>().Publish(new ControllerIdArgument(this.ExperimentControllerId));
                // Clear the flag before awaiting so the recalculation started below runs the
                // aggregation and result update normally. If it stayed true, the analysis would
                // finish with stale aggregated results.
                this.requestedTargetDetectionRecalculationInternally = false; 	
                await this.PerformQuantificationAnalysisAsync();
            }
            else
            {
                this.UpdateTargetDetectionResults();
            }
        }

        /// <summary>
        /// Checks if all rules can be applied to the analysis regarding the sample types present in the tubes.
        /// </summary>
        public bool CanAllRulesBeApplied()
        {
            // Sample types present in the tubes, collected once each and excluding None. For
            // example, tubes typed Unknown, Unknown and None yield the list {Unknown}.
            List<SampleType> tubeSampleTypes = new List<SampleType>();
            foreach (Tube tube in this.Experiment.Runs[0].Tubes)
            {
                if (tube.Sample.SampleType != SampleType.NotInUse && !tubeSampleTypes.Contains(tube.Sample.SampleType))
                {
                    tubeSampleTypes.Add(tube.Sample.SampleType);
                }
            }

            SampleType[] sampleTypes = (SampleType[])Enum.GetValues(typeof(SampleType));
            // A sample type fails only if some target or assay rule uses it and no tube carries
            // it. With a rule for a positive control and no positive control tube, the result is
            // false. Rules for None are never checked. With no rules at all, the result is always
            // true.
            foreach (var x in sampleTypes.Where(x => x != SampleType.NotInUse))
            {
                if (TargetDetectionAnalysis.TargetDetectionSettings.TargetRules.Any(rule => rule.SampleType.Equals(x)) ||
                    TargetDetectionAnalysis.TargetDetectionSettings.AssayRules.Any(rule => rule.SampleType.Equals(x)))
                {
                    if (!tubeSampleTypes.Contains(x))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Initialize analysis quantification Results
        /// </summary>
        protected override void PerformInitializeAggregatedQuantificationResults()
        {
            // The aggregation service is resolved from the container on each call. Nothing is
            // assigned when the analysis is not yet a TargetDetectionAnalysis.
            var resultsAggregationService = this.container.Resolve<IResultsAggregationService>();
            if (this.TargetDetectionAnalysis != null)
            {
                this.TargetDetectionAnalysis.AnalysisGroupResults =
                resultsAggregationService.InitializeAggregatedQuantificationResults(this.Experiment);
                this.TargetDetectionAnalysis.AnalysisSampleResults =
                    resultsAggregationService.InitializeAggregatedSampleResults(this.Experiment);
            }
        }

        /// <summary>
        /// Triggers the calculation of aggregated target results for the current analysis, including the standard deviations.
        /// </summary>
        protected override void UpdateAggregatedQuantificationResults()
        {
            // Skipped while ApplySettingsToAnalysis is publishing its own change events.
            // Aggregation then happens once, during the quantification run that follows.
            if (!this.requestedTargetDetectionRecalculationInternally)
            {
                var resultsAggregationService = this.container.Resolve<IResultsAggregationService>();
                // Quantification and sample aggregation run before the assay rule results are
                // updated, because those results are computed from the aggregated data.
                resultsAggregationService.AggregateQuantificationResults(this.Experiment, this.TargetDetectionAnalysis);
                resultsAggregationService.AggregateSampleResults(this.Experiment, this.TargetDetectionAnalysis);
                this.UpdateTargetDetectionResults();
            }
        }

        /// <summary>
        /// Perform payload for the reports.
        /// </summary>
        /// <param name="dataSources">Dictionary of the report data sources by their names.</param>
        protected override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            // The base payload is added first. The plugin's data sources are added only when a
            // dictionary was supplied.
            base.OnAddReportDataPayload(dataSources);

            if (dataSources != null)
            {
                // Settings with tube data, analysis results and the used templates are added under
                // the same "TargetDetection" prefix.
                this.targetDetectionAnalysisReportService.AddReportDataPayload(this.DatasourceNamesPrefix,
                    dataSources, this.TargetDetectionAnalysis.TargetDetectionSettings, this.Experiment.Runs[0].Tubes);

                this.targetDetectionAnalysisReportService.AddReportDataPayload(this.DatasourceNamesPrefix,
                    dataSources, this.TargetDetectionAnalysis);

                this.targetDetectionAnalysisReportService
                    .AddUsedTemplatesReportDataPayload(this.DatasourceNamesPrefix, dataSources, this.Experiment.TemplateFileName);
            }
        }

        /// <summary>
        /// Validates the target detection settings.
        /// </summary>
        private void ValidateTargetDetectionSettings()
        {
            // Without an experiment the tube list stays empty. Validation then runs with no
            // temporary assignments instead of failing on a missing run.
            var tubes = new ObservableCollection<Tube>();
            if (this.Experiment != null)
            {
                tubes = this.Experiment.Runs.First().Tubes;
            }

            // One entry per tube of the first run. Assignment is null for a tube whose position
            // has no assay assignment. If several assignments share a position, the first one is
            // taken.
            List<TemporaryAssayAssignmentInformation> temporaryAssignments = tubes.Select(tube => new TemporaryAssayAssignmentInformation(tube.Position)
            {
                SampleName = tube.Sample.Name,
                SampleType = tube.Sample.SampleType,
                Assignment = this.TargetDetectionAnalysis.TargetDetectionSettings.AssayAssignments.FirstOrDefault(x => x.TubePosition == tube.Position)
            }).ToList();

            var messages = this.targetDetectionSettingsValidationService.Validate(
                   this.TargetDetectionAnalysis, this.TargetDetectionAnalysis.TargetDetectionSettings, this.Experiment, temporaryAssignments, true, this.PropertiesValidationForTargets);

            // The validation messages are published first, then a separate notice that the target
            // detection settings validation changed.
            this.EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(this.UniqueId, messages));
            this.EventAggregator.GetEvent<TargetDetectionSettingsValidationChangedEvent>().Publish(new AnalysisControllerArgs(this.UniqueId));
        }

        /// <summary>
        /// Checks if the plugin data is valid, the controller prefix is used to identify the source of the issues
        /// </summary>
        /// <param name="areExtensionsValid">Indicates the validity state of the extensions</param>
        /// <returns>returns if the plugin data structures are valid or not</returns>
        protected override bool IsPluginDataValid(bool areExtensionsValid)
        {
            // Revalidation also publishes the validation events as a side effect of every validity
            // check.
            this.ValidateTargetDetectionSettings();

            // Any target with an invalid parameter makes the parameters invalid regardless of the
            // extensions. For example, extensions valid with one invalid target gives false. With
            // no invalid target, the result follows areExtensionsValid.
            this.TargetDetectionAnalysis.AreAnalysisParameterValid = this.PropertiesValidationForTargets.Values.Any(p => p.AnyParameterInvalid) ? false : areExtensionsValid;

            // Check if the settings are valid
            return this.TargetDetectionAnalysis.TargetDetectionSettings.IsValid();
        }

        /// <summary>
        /// Checks if the plugin settings are valid
        /// </summary>
        /// <returns>True if the plugin settings are valid</returns>
        public bool AreTargetDetectionSettingsValid()
        {
            return this.TargetDetectionAnalysis.TargetDetectionSettings.IsValid();
        }

        /// <summary>
        /// Gets a list filtered targets
        /// </summary>
        /// <returns>The filtered targets in the order of the experiment's targets.</returns>
        public override ObservableCollection<Target> GetFilteredTargets()
        {
            // The base filter decides membership, while the experiment's target list decides
            // order. Targets in the base result but not in the experiment are dropped.
            var filteredTargetsFromExperiment = base.GetFilteredTargets();
            var filteredTargets = new ObservableCollection<Target>();

            foreach (var t in this.Experiment.Targets)
            {
                if (filteredTargetsFromExperiment.Contains(t))
                {
                    filteredTargets.Add(t);
                }
            }

            return filteredTargets;
        }

        /// <summary>
        /// Returns an instance of a new (sub) analysis that does not even have a reference to this experiment and all the target outcomes are left at predefined initialization values and have none
        /// of the values from a perhaps previous run of the quantification analysis (baseline subtraction, thresholds, target outcomes)
        /// </summary>
        /// <returns>new instance of an Analysis and not even has a reference to this experiment</returns>
        protected override IPluginAnalysisBase GetNewAnalysis()
        {
            // A fresh analysis with default settings and no experiment reference, so no results
            // from an earlier run carry over.
            return new TargetDetectionAnalysis();
        }

        /// <summary>
        /// Returns the selected report for this work "plugin" (XML representation in newest Xsl)
        /// </summary>
        /// <returns>selected report</returns>
        public override Tuple<string, string> GetReport(Dalsario.ObjectModel.Enums.ReportType reportType)
        {
            // Returns null for report types not listed here.
            var xmlModificationService = this.container.Resolve<IXmlModificationService>();
            Tuple<string, string> reportData = null;

            switch (reportType)
            {
                case Dalsario.ObjectModel.Enums.ReportType.Standard:
                    // The template bytes are read as UTF-8 and translated before being returned as
                    // a string under the detailed section key.
                    var report = Encoding.UTF8.GetString(ResourceTemplates.TargetDetectionPluginDetailedReport);
                    reportData = new Tuple<string, string>(DataConstants.DetailedAnalysisSectionKey, xmlModificationService.TranslateReport(report, SubReportTranslation.ResourceManager).ToString());
                    break;

                case Dalsario.ObjectModel.Enums.ReportType.Detailed:
                    var detailedReport = Encoding.UTF8.GetString(ResourceTemplates.TargetDetectionPluginDetailedReport);
                    reportData = new Tuple<string, string>(DataConstants.DetailedAnalysisSectionKey, xmlModificationService.TranslateReport(detailedReport, SubReportTranslation.ResourceManager).ToString());
                    break;

                case Dalsario.ObjectModel.Enums.ReportType.Short:
                    // The summary report uses the summary section key for the same template.
                    var summaryReport = Encoding.UTF8.GetString(ResourceTemplates.TargetDetectionPluginDetailedReport);
                    reportData = new Tuple<string, string>(DataConstants.SummaryAnalysisSectionKey, xmlModificationService.TranslateReport(summaryReport, SubReportTranslation.ResourceManager).ToString());
                    break;
            }

            return reportData;
        }
    }
}

/*
 * Runs the gene expression (relative quantity) analysis for an experiment on top of the plugin
 * quantification controller base. The efficiency, calibrator sample and reference gene setters
 * share one pattern: they change GeneExpressionAnalysis.GeneExpressionSettings, refresh validity,
 * publish AnalysisParameterDataChangedEvent and rerun quantification.
 * PerformQuantificationAnalysisAsync uses two flags so that a request made while a run is in
 * progress becomes one follow-up run instead of an overlapping one. Aggregation rebuilds
 * replicates from sample results, fills the aggregated results and, when no run is in progress,
 * runs the relative quantity calculation itself. Report data sources and translated report
 * templates are produced for the reporting layer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.Unity;
using Microsoft.Reporting.WinForms;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.Common.Services;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Events;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.GeneExpressionPlugin.Services;
using Dalsario.GeneExpressionPlugin.Services.Report;
using Dalsario.ObjectModel;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using ValidationResult = Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult;

namespace Dalsario.GeneExpressionPlugin.Controller
{
    public partial class GeneExpressionAnalysisController : PluginAnalysisControllerBase, IGeneExpressionAnalysisController
    {
        #region Constants

        private const string ReportFilePrefix = "GeneExpression";

        #endregion Constants

        /// <summary>
        /// Backing field for GeneExpressionAggregatedResultsController.
        /// UpdateAggregatedQuantificationResults awaits its UpdateAggregatedGroupResultsAsync after
        /// the relative quantity calculation.
        /// </summary>
        private IAggregatedResultsController _geneExpressionAggregatedResultsController;

        public override BasicQuantificationAnalysisBase BasicQuantificationAnalysis
        {
            // Exposes the analysis object held by the base class without conversion.
            get { return BasicQuantificationAnalysisBase; }
        }

        public GeneExpressionAnalysis GeneExpressionAnalysis
        {
            // A plain cast, so it throws if the stored analysis is of another type and yields null
            // if none is stored. GetNewAnalysis creates a GeneExpressionAnalysis, so analyses made
            // by this controller pass the cast.
            get { return ((GeneExpressionAnalysis) BasicQuantificationAnalysisBase); }
        }

        #region Fields

        private readonly IGeneExpressionReportService _geneExpressionReportService;
        private readonly IUnityContainer _container;
        private readonly IConstantsService _constantsService;
        private readonly IRelativeQuantityCalculationService _relativeQuantityCalculationService;
        private readonly ITubesSamplesAssociationService _tubesSamplesAssociationService;
        private readonly IUIService _uiService;
        private readonly IGeneExpressionValidationService _geneExpressionValidationService;
        /// <summary>
        /// True while PerformQuantificationAnalysisAsync is between its start and its end.
        /// UpdateAggregatedQuantificationResults reads it to skip its own relative quantity step,
        /// so the calculation is not started twice.
        /// </summary>
        private bool _isExecutingPerformRelativeQuantityCalculationAsync;
        /// <summary>
        /// Set when a quantification request arrives during a running one. Any number of such
        /// requests collapse into a single rerun once the current run finishes.
        /// </summary>
        private bool _doPerformSecondQuantificationAnalysis;
        public IAggregatedResultsController GeneExpressionAggregatedResultsController {
            get { return _geneExpressionAggregatedResultsController; }
            private set { _geneExpressionAggregatedResultsController = value; }
        }

        #endregion Fields

        public override int ExperimentControllerId
        {
            get
            {
                return base.ExperimentControllerId;
            }
            set
            {
                base.ExperimentControllerId = value;
                // The subscription is made when the id is assigned, on the publisher's thread,
                // without keeping this controller alive. The filter passes only events whose
                // ControllerId equals this controller's UniqueId.
                EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Subscribe(OnTargetsWithinTubesChanged, ThreadOption.PublisherThread, false, obj => obj.ControllerId == UniqueId);
            }
        }

        protected override string DatasourceNamesPrefix
        {
            // Prefix for the names of the report data sources this controller contributes.
            get { return "GeneExpressionPluginReportResults"; }
        }

        /// <summary>
        /// Returns all acquisitions that are in experiment
        /// </summary>
        public IList<Acquisition> ExperimentAcquisitions
        {
            get
            {
                var result = new List<Acquisition>();
                // With no runs, or a first run without tubes, the result stays an empty list.
                if (Experiment.Runs.Any() && Experiment.Runs[0].Tubes.Any())
                {
                    // Only the first tube of the first run is read, and only its cycling
                    // acquisitions are kept.
                    result.AddRange(Experiment.Runs[0].Tubes[0].AcquisitionInformations.Select(acquisitionInformation => acquisitionInformation.Acquisition).Where(x => x.AcquisitionOrigin == AcquisitionOrigin.Cycling));
                }
                return result;
            }
        }

        protected override TubeResults GetNewTubeResults()
        {
            // Tube results for this plugin use the extended type, so the aggregation services can
            // store additional per-tube values.
            return new ExtendedTubeResults();
        }

        #region Public Methods
        public IEnumerable<Efficiency> GetAllEfficiencies()
        {
            return GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies;
        }

        /// <summary>
        /// Updates only targets that already have an Efficiency entry. Dictionary keys with no
        /// entry are ignored, and entries whose target is missing from the dictionary keep their
        /// value.
        /// </summary>
        public async void SetEfficiencies(Dictionary<Target, double?> efficienciesDictionary)
        {
            foreach (var eff in GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies)
            {
                var value = efficienciesDictionary.FirstOrDefault(x => x.Key == eff.Target);
                // A missing key makes FirstOrDefault return the default pair (null key, null
                // value), which is skipped. A present key with a null value still differs from the
                // default, so {A: null} clears A's efficiency, while {A: 0.95} sets A to 0.95.
                if (!value.Equals(default(KeyValuePair<Target, double?>)))
                {
                    eff.EfficiencyValue = value.Value;
                }
            }

            var diffObjects = new List<ChangedObject>
            {
                new ChangedObject(GeneExpressionAnalysis.GeneExpressionSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<GeneExpressionSettings>(obj => obj.Efficiencies))
            };

            // Validity is refreshed before the change event is published, so listeners see the new
            // state. The rerun comes last and is awaited inside this async void method, so callers
            // do not wait for it.
            SetIsAnalysisValid();
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(diffObjects, UniqueId));

            await PerformQuantificationAnalysisAsync();
        }

        protected override bool IsPluginDataValid(bool areExtensionsValid)
        {
            // The extension validity argument is not used. The result depends only on the gene
            // expression parameters, and computing it also publishes a ValidationChangedEvent.
            return AreGeneExpressionParametersValid();
        }

        public override string GetInvalidTargetsText()
        {
            var invalidTargetsText = base.GetInvalidTargetsText();
            if(!AreGeneExpressionParametersValid())
            {
                // The gene expression error text is put in front of the base text, separated by a
                // space, and only when the parameters are invalid.
                invalidTargetsText = Dalsario.AnalysisLibrary.Resources.Errors.AnalysisParameters_InvalidGeneExpressionParameters + " " + invalidTargetsText;
            }
            return invalidTargetsText;
        }

        public override bool TrySetValidationForTarget(Target target, PropertyInfo propertyInfo, bool isInvalid)
        {
            // If the base rejects the change, nothing is cleared and false is passed on.
            if (!base.TrySetValidationForTarget(target, propertyInfo, isInvalid))
            {
                return false;
            }

            // Setting ValidationForTargets to any property outside this plugin
            // does not imply any specific replict's error property should be 
            // set to Yes

            if (PropertiesValidationForTargets[target].IsNormalizationOrFilterDataInvalid ||
                PropertiesValidationForTargets[target].AreCqThresholdsInvalid)
            {

                // The replicate(s) to which the target to be copied belong is unset (invalid) both
                // in case of a change in samples/classification targets and in case of a change in 
                // normalization factor/filters/cq thresholds (with classification targets changes
                // the experiment is reanalyzed and classification targets are removed from
                // PropertiesValidationForTarget dictionary)

                foreach (var replicate in GeneExpressionAnalysis.Replicates.Where(replicate => replicate.SampleResults.Target == target))
                {
                    // Clears every computed value of the matching replicates, so none of them
                    // keeps showing results from settings that are now invalid. The next
                    // calculation fills them again.
                    replicate.RelativeQuantity = null;
                    replicate.RelativeQuantityMin = null;
                    replicate.RelativeQuantityMax = null;
                    replicate.DeltaCq = null;
                    replicate.NormalizationFactor = null;
                    replicate.Quantity = null;
                    replicate.SampleResults.CqMean = null;
                    replicate.SampleResults.CqStandardDeviation = null;
                }
            }
            return true;
        }

        public bool AreGeneExpressionParametersValid()
        {
            // First update error properties
            ValidateGeneExpressionParameters();

            // The check runs after validation, so the published errors and the returned result
            // come from the same state of the settings.
            return GeneExpressionAnalysis.GeneExpressionSettings.IsValid();
        }
        #endregion Public Methods

        protected override void PerformInitializeAggregatedQuantificationResults()
        {
            // The aggregation service is resolved from the container on each call rather than held
            // in a field.
            var resultsAggregationService = _container.Resolve<IResultsAggregationService>();
            if (GeneExpressionAnalysis != null)
            {
                // Group and sample results are created first. Replicates are built from the sample
                // results, so they must exist before InitializeReplicates runs, and aggregation
                // fills all of these afterwards.
                GeneExpressionAnalysis.AnalysisGroupResults = resultsAggregationService.InitializeAggregatedQuantificationResults(Experiment);
                GeneExpressionAnalysis.AnalysisSampleResults = resultsAggregationService.InitializeAggregatedSampleResults(Experiment);
                InitializeReplicates();
                UpdateAggregatedQuantificationResults();
            }
        }

        private void InitializeReplicates()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not duplicate
            // replicates.
            GeneExpressionAnalysis.Replicates.Clear();
            // Quantification standards and non-template controls get no replicate; every other
            // sample result gets exactly one.
            foreach (var sr in GeneExpressionAnalysis.AnalysisSampleResults.Where(sr => sr.Sample.SampleType != SampleType.QuantificationStandard && sr.Sample.SampleType != SampleType.NonTemplateControl))
            {
                GeneExpressionAnalysis.Replicates.Add(new Replicate{SampleResults = sr});
            }
        }

        protected override async void UpdateAggregatedQuantificationResults()
        {
            var resultsAggregationService = _container.Resolve<IResultsAggregationService>();
            // Quantification results are aggregated before sample results, and the tube results
            // are updated only after both.
            resultsAggregationService.AggregateQuantificationResults(Experiment, GeneExpressionAnalysis);
            resultsAggregationService.AggregateSampleResults(Experiment, GeneExpressionAnalysis);
            
            _tubesSamplesAssociationService.UpdateTubeResults(GeneExpressionAnalysis.AnalysisTubeResults,
                                                              GeneExpressionAnalysis.AnalysisSampleResults);

            // Without melt phases, quantification is the last step, so completion is announced
            // here. With melt phases, PerformMeltAnalysisAsync publishes the event instead.
            if (!AreMeltPhasesPresent())
            {
                EventAggregator.GetEvent<AnalysisCompletedEvent>().Publish(EventArgs.Empty);
            }
            // Skipped while PerformQuantificationAnalysisAsync runs, because that method performs
            // the relative quantity calculation itself after the base analysis. Also skipped
            // before the controller is initialized.
            if (!_isExecutingPerformRelativeQuantityCalculationAsync && IsInitialized)
            {
                await PerformRelativeQuantityCalculationAsync();
                await GeneExpressionAggregatedResultsController.UpdateAggregatedGroupResultsAsync();
            }
        }

        public override async Task PerformMeltAnalysisAsync(string triggeredPropertyName = null)
        {
            await base.PerformMeltAnalysisAsync(triggeredPropertyName);

            // Completion is announced after melt analysis whether or not quantification has run in
            // this pass.
            EventAggregator.GetEvent<AnalysisCompletedEvent>().Publish(EventArgs.Empty);
        }

        public override async Task PerformQuantificationAnalysisAsync(string triggeredPropertyName = null)
        {
            //if suspended analysis, skip (suspension happens at imports)
            if (!RunFinishedAndEnoughFluorescence)
            {
                await Task.FromResult(true);
                return;
            }
            // A request made during a run is only recorded, and the method returns at once without
            // waiting for the running analysis.
            if (_isExecutingPerformRelativeQuantityCalculationAsync)
            {
                _doPerformSecondQuantificationAnalysis = true;
                return;
            }

            _isExecutingPerformRelativeQuantityCalculationAsync = true;
            // Replicates are emptied before the base analysis, so no stale replicate is visible
            // while the new results are built; PerformRelativeQuantityCalculationAsync builds them
            // again.
            GeneExpressionAnalysis.Replicates.Clear();
            await base.PerformQuantificationAnalysisAsync(triggeredPropertyName);
            await PerformRelativeQuantityCalculationAsync();

            //send event to refresh UI
            await _uiService.DoEventsAsync();
            
            // The busy flag is cleared before the pending flag is checked, so the rerun below
            // passes the guard. Example: three requests during one run set the pending flag three
            // times and cause one rerun.
            _isExecutingPerformRelativeQuantityCalculationAsync = false;

            if (_doPerformSecondQuantificationAnalysis)
            {
                _doPerformSecondQuantificationAnalysis = false;
                await PerformQuantificationAnalysisAsync(triggeredPropertyName);
            }
        }

        protected override IPluginAnalysisBase GetNewAnalysis()
        {
            // Creates the concrete analysis type that the GeneExpressionAnalysis cast expects.
            return new GeneExpressionAnalysis();
        }

        #region Private methods
        /// <summary>
        /// Generates relative settings for targets
        /// </summary>
        /// <param name="targets"></param>
        protected override void GenerateSettingsForTargets(IList<Target> targets)
        {
            //generate efficiencies
            foreach (var target in targets)
            {
                // Targets that already have an efficiency keep their entry and value; only targets
                // without one get a new entry.
                if (!GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Any(x => x.Target == target))
                {
                    double? efficiency = null;
                    if (UseSameEfficiencyForAllTargets)
                    {
                        // With a shared efficiency, a new target copies the first entry's value.
                        // It stays null if the list is empty or the first value is null.
                        efficiency = GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Select(x => x.EfficiencyValue).FirstOrDefault();
                    }
                    GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Add(new Efficiency(target, efficiency));
                }
            }
            // When default efficiency is on, every entry, including the new ones, is overwritten
            // with the default value, and the change is published. That call is async void and is
            // not awaited, so the base step below runs right after it.
            if (GetUseDefaultEfficiency())
            {
                SetUseDefaultEfficiencyAsync(true);
            }
            base.GenerateSettingsForTargets(targets);
        }

        /// <summary>
        /// Removes all relative settings for targets
        /// </summary>
        /// <param name="targets"></param>
        protected override void RemoveSettingsForTargets(IList<Target> targets)
        {
            //remove efficiencies            
            GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Where(efficiency => targets.Contains(efficiency.Target)).ToList().ForEach(item => GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Remove(item));
            // The efficiency entries of the removed targets are copied to a list first, so the
            // collection is not changed while it is being enumerated. The base then removes its
            // own per-target settings.
            base.RemoveSettingsForTargets(targets);
        }

        /// <summary>
        /// Performs RQ analysis
        /// </summary>
        private async Task PerformRelativeQuantityCalculationAsync()
        {
            // Replicates are rebuilt from the current sample results before the service computes
            // relative quantities on them, so the calculation never works on a stale replicate
            // set.
            InitializeReplicates();

            await _relativeQuantityCalculationService.AnalyzeRelativeQuantityAsync(Experiment, GeneExpressionAnalysis);
        }

        protected override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            // Base data sources are added first. If the dictionary is null, this override adds
            // nothing.
            base.OnAddReportDataPayload(dataSources);

            var geneExpressionAnalysis = GeneExpressionAnalysis;
            if (dataSources != null)
            {
                if (RunFinishedAndEnoughFluorescence)
                {
                    _geneExpressionReportService.AddGeneExpressionReportDataSources(geneExpressionAnalysis, GetReferenceGeneTargets(), dataSources);
                }
                else
                {
                    // When the run is unfinished or has too little fluorescence, the empty variant
                    // of the gene expression sources is added in place of computed results.
                    _geneExpressionReportService.AddEmptyGeneExpressionReportDataSources(dataSources);
                }
            }
        }

        protected override void OnAnalysisAssigned()
        {
            base.OnAnalysisAssigned();

            //set reference genes with all available targets in case of new analysis            
            if (IsNew)
            {
                // A new analysis starts with every candidate reference gene selected: each
                // distinct Test target with a cycling acquisition.
                foreach (var target in GetReferenceGeneTargets())
                {
                    GeneExpressionAnalysis.GeneExpressionSettings.ReferenceGenes.Add(target);
                }
            }
            else
            {
                //set relative quantification settings if plugins settings are identical to relative quantification settings
                if (GeneExpressionAnalysis.GOIsAndRefGeneAmplificationIsIdentical)
                {
                    GeneExpressionAnalysis.GeneExpressionSettings.UseDefaultEfficiency = true;
                    // Sets the default value on existing efficiency entries only. Targets added
                    // later get it through GenerateSettingsForTargets.
                    AddDefaultEfficiency();
                    if (GeneExpressionAnalysis.CalibratorSample != null && GetExperimentSamples().Contains(GeneExpressionAnalysis.CalibratorSample))
                    {
                        GeneExpressionAnalysis.GeneExpressionSettings.CalibratorSample = GeneExpressionAnalysis.CalibratorSample;
                    }
                    if (GeneExpressionAnalysis.ReferenceGene != null)
                    {
                        GeneExpressionAnalysis.GeneExpressionSettings.ReferenceGenes.Add(GeneExpressionAnalysis.ReferenceGene);
                    }
                }
                // The analysis-level fields are cleared after the copy, so reopening the analysis
                // does not copy them again.
                GeneExpressionAnalysis.CalibratorSample = null;
                GeneExpressionAnalysis.ReferenceGene = null;
                GeneExpressionAnalysis.GOIsAndRefGeneAmplificationIsIdentical = false;
            }
        }

        protected override void OnTargetInformationChangedEvent(ControllerIdArgument argument)
        {
           // Reference genes that are no longer among the filtered Test targets are removed from
           // the settings before the base handles the event. The ToList calls take snapshots, so
           // the removal loop does not change a collection while it is being enumerated.
           var filteredTargets = GetFilteredTargets().Where(t => t.TargetType == TargetType.Test).ToList();
           var filteredOutReferenceGenes = GeneExpressionAnalysis.GeneExpressionSettings.ReferenceGenes.Where(referenceGene => !filteredTargets.Contains(referenceGene)).ToList();
           foreach (var referenceGene in filteredOutReferenceGenes)
           {
               GeneExpressionAnalysis.GeneExpressionSettings.ReferenceGenes.Remove(referenceGene);
           }
           
           base.OnTargetInformationChangedEvent(argument);
        }

        public override Tuple<string, string> GetReport(ReportType reportType)
        {
            // Each case decodes a UTF-8 template from resources, translates it with the subreport
            // resources and returns its label together with the translated XML.
            var reportCreatorService = _container.Resolve<IXmlModificationService>();
            Tuple<string, string> reportData = null;
            switch (reportType)
            {
                case ReportType.Detailed:
                    var reportDetailed = Encoding.UTF8.GetString(ResourceTemplates.geneExpressionPluginDetailedReport);
                    reportData = new Tuple<string, string>(Labels.GeneExpressionAnalysisController_GeneExpressionPluginDetailedReport, reportCreatorService.TranslateReport(reportDetailed, SubReportTranslation.ResourceManager).ToString());
                    break;
                case ReportType.Standard:
                    var reportShort = Encoding.UTF8.GetString(ResourceTemplates.geneExpressionPluginDetailedReport);
                    reportData = new Tuple<string, string>(Labels.GeneExpressionAnalysisController_GeneExpressionPluginStandardReport, reportCreatorService.TranslateReport(reportShort, SubReportTranslation.ResourceManager).ToString());
                    break;
                case ReportType.Short:
                    var reportClinical = Encoding.UTF8.GetString(ResourceTemplates.geneExpressionPluginDetailedReport);
                    reportData = new Tuple<string, string>(Labels.GeneExpressionAnalysisController_GeneExpressionPluginShortReport, reportCreatorService.TranslateReport(reportClinical, SubReportTranslation.ResourceManager).ToString());
                    break;
            }
            // Report types other than the three handled cases leave the result null.
            return reportData;
        }

        public IList<Target> GetReferenceGeneTargets()
        {
            var referenceGeneTargets = new List<Target>();
            // If Experiment or its Targets is null, an empty list is returned.
            if (Experiment != null && Experiment.Targets != null)
            {
                //reference gene target are all targets whose result is available 
                foreach (Tube tube in Experiment.Runs[0].Tubes)
                {
                    // Distinct Test targets with a cycling acquisition, in order of first
                    // appearance across the first run's tubes. A target seen in several tubes is
                    // added only once.
                    foreach (var acquisitionInformation in tube.AcquisitionInformations.Where(x => !referenceGeneTargets.Contains(x.Target) && x.Target.TargetType == TargetType.Test && Equals(x.Acquisition.AcquisitionOrigin, AcquisitionOrigin.Cycling)))
                    {
                        referenceGeneTargets.Add(acquisitionInformation.Target);
                    }
                }
            }
            return referenceGeneTargets;
        }        

        #endregion Private methods

        #region GeneExpressionAnalysisController Specific Implementation
        private void OnTargetsWithinTubesChanged(ControllerIdArgument obj)
        {
            // Marks quantification for all settings as not performed after targets inside tubes
            // change.
            QuantificationAnalysisForAllSettingsPerformed = false;
        }
       
        /// <summary>
        /// Indicates whether default settings for efficiency should be used 
        /// </summary>
        /// <returns></returns>
        public bool GetUseDefaultEfficiency()
        {
            return GeneExpressionAnalysis.GeneExpressionSettings.UseDefaultEfficiency;
        }

        /// <summary>
        /// User can set some efficiency value and this value will be set for all custom  
        /// added targets of the same type.
        /// </summary>
        public bool UseSameEfficiencyForAllTargets
        {
            get
            {
                return GeneExpressionAnalysis.GeneExpressionSettings.UseSameEfficiencyForAllTargets;
            }
            set
            {
                // The value is stored on the settings, where GenerateSettingsForTargets reads it
                // when it creates entries for new targets.
                GeneExpressionAnalysis.GeneExpressionSettings.UseSameEfficiencyForAllTargets = value;
            }
        }


        /// <summary>
        /// Indicates whether default settings should be used 
        /// 
        /// </summary>
        /// <param name="value"></param>
        public async void SetUseDefaultEfficiencyAsync(bool value)
        {
            var efficiencies = GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies;

            // Turning default efficiency off clears every efficiency value to null. Turning it on
            // sets all of them to the default constant.
            if (value == false)
            {
                foreach (var eff in efficiencies)
                {
                    eff.EfficiencyValue = null;
                }
            }
            else AddDefaultEfficiency();

            GeneExpressionAnalysis.GeneExpressionSettings.UseDefaultEfficiency = value;

            // Default and shared efficiency exclude each other, so turning the default on also
            // turns the shared efficiency off. Turning it off does not change the shared setting.
            if (value == true)
            {
                GeneExpressionAnalysis.GeneExpressionSettings.UseSameEfficiencyForAllTargets = false;
            }

            var diffObjects = new List<ChangedObject>
            {
                new ChangedObject(GeneExpressionAnalysis.GeneExpressionSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<GeneExpressionSettings>(obj => obj.UseDefaultEfficiency))
            };

            SetIsAnalysisValid();
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(diffObjects, UniqueId));
            // The rerun happens only after initialization, so calls made during setup, such as
            // from GenerateSettingsForTargets, just change the settings and publish the change.
            if (IsInitialized)
            {
                await PerformQuantificationAnalysisAsync();
            }
        }

        private void AddDefaultEfficiency()
        {
            foreach (var eff in GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies)
            {
                // Every existing entry is overwritten, including values the user entered.
                eff.EfficiencyValue = _constantsService.DefaultEfficiency;
            }
        }

        /// <summary>
        /// Returns distinct samples from experiment
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<Sample> GetExperimentSamples()
        {
            var samples = new ObservableCollection<Sample>();
            // Reads the first run only. Non-template controls are excluded but quantification
            // standards are kept, unlike InitializeReplicates. Each sample appears once, in order
            // of first appearance.
            foreach (Tube tube in Experiment.Runs[0].Tubes)
            {
                if (tube.Sample.SampleType != SampleType.NonTemplateControl && !samples.Contains(tube.Sample))
                {
                    samples.Add(tube.Sample);
                }
            }
            return samples;
        }

        public Sample GetCalibratorSample()
        {
            return GeneExpressionAnalysis.GeneExpressionSettings.CalibratorSample;
        }

        public async void SetCalibratorSampleAsync(Sample value)
        {
            // Assigning the current calibrator again returns early, with no event and no rerun.
            if (GeneExpressionAnalysis.GeneExpressionSettings.CalibratorSample == value)
            {
                return;
            }

            GeneExpressionAnalysis.GeneExpressionSettings.CalibratorSample = value;

            var diffObjects = new List<ChangedObject>
            {
                new ChangedObject(GeneExpressionAnalysis, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<GeneExpressionAnalysis>(obj => obj.GeneExpressionSettings.CalibratorSample))
            };

            SetIsAnalysisValid();
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(diffObjects, UniqueId));

            await PerformQuantificationAnalysisAsync();
        }

        /// <summary>
        /// Sets or removes selected target from reference genes
        /// </summary>
        /// <param name="selectedTarget"></param>
        public async void UpdateReferenceGenesAsync(SelectableTarget selectedTarget)
        {
            // The selection flag decides between adding and removing. The event is published and
            // quantification reruns in both cases.
            if (selectedTarget.IsSelected)
            {
                GeneExpressionAnalysis.GeneExpressionSettings.ReferenceGenes.Add(selectedTarget.Target);
            }
            else
            {
                GeneExpressionAnalysis.GeneExpressionSettings.ReferenceGenes.Remove(selectedTarget.Target);
            }

            var diffObjects = new List<ChangedObject>
            {
                new ChangedObject(GeneExpressionAnalysis, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<GeneExpressionSettings>(obj => obj.ReferenceGenes))
            };

            SetIsAnalysisValid();
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(diffObjects, UniqueId));

            await PerformQuantificationAnalysisAsync();
        }

        public void ValidateGeneExpressionParameters()
        {
            // The service's results are published under this controller's UniqueId, so listeners
            // can show errors for this analysis.
            var validationResults = _geneExpressionValidationService.ValidateGeneExpressionParameters(GeneExpressionAnalysis);
            EventAggregator.GetEvent<ValidationChangedEvent>().Publish(new ValidationChangedEventArgs(UniqueId, validationResults));
        }

        public bool HasAnyReferenceGeneTargetNoEfficiencyDefined()
        {
            // Checks every efficiency entry, not only reference genes. It returns true after
            // SetUseDefaultEfficiencyAsync(false), which clears every value, and false when there
            // are no entries.
            return GeneExpressionAnalysis.GeneExpressionSettings.Efficiencies.Any(x => !x.EfficiencyValue.HasValue);
        }

        #endregion GeneExpressionAnalysisController Specific Implementation
    }
}

/*
 * Keeps an HRM plugin analysis's per-target parameter groups (genotype groups, normalization
 * region groups and confidence limit groups) in line with the experiment's filtered targets. It
 * runs the analysis through injected services and hands curve, report and validation data to
 * callers. Experiment, run and target events all use the same pattern: fetch the filtered targets,
 * add the groups that are missing, drop the groups whose target is gone, then refresh the raw and
 * normalized fluorescences. InternalPerformAnalysisAsync normalizes the curves, sets genotype
 * confidence results, empties the curves of targets whose region is invalid, and then computes
 * genotype differences. The setters for regions, confidence limits and genotype tubes change the
 * model, revalidate, publish a change event and rerun the analysis.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Reporting.WinForms;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.Common.AnalysisControllerExtensions;
using Dalsario.Common.DataTypes;
using Dalsario.Common.Events;
using Dalsario.Common.Extensions;
using Dalsario.Common.Services;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.HRMPlugin.CommonExtensions;
using Dalsario.HRMPlugin.DataTypes;
using Dalsario.HRMPlugin.Events;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.HRMPlugin.Resources;
using Dalsario.HRMPlugin.Resources.ReportConfig;
using Dalsario.HRMPlugin.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Enums;
using System.Xml.Linq;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Infrastructure.Events.ExperimentModification;
using IConstantsService = Dalsario.AnalysisLibrary.Resources.IConstantsService;
using Errors = Dalsario.AnalysisLibrary.Resources.Errors;
using Labels = Dalsario.HRMPlugin.Resources.Labels;

namespace Dalsario.HRMPlugin.Controller
{
    #region Usings

    #endregion

    /// <summary>
    /// Controller of the plugin analysis.
    /// </summary>
    public class HRMPluginAnalysisController : PluginAnalysisControllerBase, IHRMPluginAnalysisController
    {
        #region Members

        #region Private
        /// <summary>
        /// Kept so that GetReport can resolve the XML modification service each time a report is
        /// requested.
        /// </summary>
        private readonly IUnityContainer container;
        /// <summary>
        /// Set by target assignment and target information events. RefreshValidationForTargets does
        /// work only while this is true and clears it before doing so.
        /// </summary>
        private bool isNotValidTargetsSelectionChanged = false;
        private readonly IPlotService plotService;
        private readonly INormalizationRegionValidationService normalizationRegionValidationService;
        private readonly IGenotypeConfidenceResultServices genotypeConfidenceResultServices;
        private readonly IGenotypeDifferenceService genotypeDifferenceService;
        private readonly IHRMAnalysisService hrmAnalysisService;
        private readonly IReportService reportService;

        private readonly IMappedTargetService mappedTargetService;
        private readonly INormalizationService normalizationService;
        /// <summary>
        /// Invalid-target count from the previous SetIsAnalysisValid pass. Because it is compared,
        /// a move from 1 to 2 invalid targets still publishes a change, even though validity stays
        /// false.
        /// </summary>
        private int notValidTargetCount = 0;

        #endregion

        #region Public

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the all genotypes tubes per target collection.
        /// </summary>
        /// <value>The all genotypes tubes per target collection.</value>
        public ObservableCollection<TargetTubesFluorescenceGenotype> DifferenceTargetTubes { get; protected set; } 

        #endregion

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Supplies the concrete analysis type. The HRMPluginAnalysis property and the helpers cast
        /// BasicQuantificationAnalysisBase to this type.
        /// </summary>
        protected override IPluginAnalysisBase GetNewAnalysis()
        {
            return new HRMPluginAnalysis();
        }

        /// <summary>
        /// HRM needs no extra setup when an analysis is assigned.
        /// </summary>
        protected override void OnAnalysisAssigned()
        { }

        protected override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            // The base adds its own sources first. The report service's keys must not match any of
            // them, because Dictionary.Add throws on a duplicate key.
            base.OnAddReportDataPayload(dataSources);

            // A null dictionary gets nothing from the report service; only the base call above
            // sees it.
            if (dataSources != null)
            {
                // The report service builds its sources from the analysis, the experiment, the
                // normalized curves and the genotype difference curves that the last analysis
                // produced.
                foreach(var reportDataSource in reportService.GetReportDataSource(HRMPluginAnalysis, 
                                                                                    Experiment,
                                                                                    this.NormalizedTargetTubes, 
                                                                                    DifferenceTargetTubes)) 
                {
                    dataSources.Add(reportDataSource.Key, reportDataSource.Value);
                }
            }
        }

        /// <summary>
        /// A null target means a full analysis whose results replace both curve collections. A
        /// non-null target only swaps that target's entries.
        /// </summary>
        protected override async Task InternalPerformAnalysisAsync(string triggeredPropertyName, Target target)
        {
            var tempNormalizedTarget = await this.hrmAnalysisService.AnalyzeAsync(this.RawTargetsTubesFluorescences, this.HRMPluginAnalysis, target);
            // Merges or replaces the normalized curves before anything below reads
            // NormalizedTargetTubes.
            this.UpdateNormlizedTargetTubes(target, tempNormalizedTarget);
            // Confidence results are set while every curve is still present. RemoveInvalidCurves
            // runs afterwards.
            this.genotypeConfidenceResultServices.SetAnalysisTubesResultData(this.HRMPluginAnalysis, this.NormalizedTargetTubes);
            // Empties the curves of targets whose normalization region is invalid, before the
            // difference analysis reads the same collection.
            this.RemoveInvalidCurves();

            // Genotype differences are computed from the normalized tubes as they stand after that
            // clearing.
            var tempDiffereneceTarget = this.genotypeDifferenceService.AnalyzeGenotypeDifference(this.HRMPluginAnalysis, this.NormalizedTargetTubes);
            this.UpdateDifferenceTargetTubes(target, tempDiffereneceTarget);
        }

        /// <summary>
        /// Plugin data adds no check of its own beyond the extensions. SetIsAnalysisValid passes
        /// true, so there the result is always true.
        /// </summary>
        protected override bool IsPluginDataValid(bool areExtensionsValid)
        {
            return areExtensionsValid;
        }

        protected override void OnExperimentChanged(Dalsario.ObjectModel.Experiment.Experiment changedExperiment)
		{
			base.OnExperimentChanged(changedExperiment);
            // The validation service is initialized for the new experiment first, because
            // AddMissingNormalizationRegions below calls its Validate.
            this.normalizationRegionValidationService.InitializeValidationService(this.Experiment);
			
			// Genotypes are reconciled first. Regions and then confidence limits follow, each
			// adding the missing groups before removing the extra ones.
			var filteredTargetList = this.GetFilteredTargets();
			this.UpdateGenotypes(filteredTargetList);
            this.AddMissingNormalizationRegions(filteredTargetList);
			this.RemoveNormalizationRegion(filteredTargetList);
			this.AddMissingConfidenceLimits(filteredTargetList);
			this.RemoveExtraConfidenceLimits(filteredTargetList);

            // The fluorescence collections are refreshed once the parameter groups match the
            // targets. Validity is recomputed last.
            this.UpdateRawAndNormalizedTargetTubesFluorescences();
			this.UpdateIsAnalysisValid();
		}

        /// <summary>
        /// The region and limit Add helpers return early until RunFinishedAndEnoughFluorescence is
        /// true, so this pass after a run can be the first to create those groups.
        /// </summary>
        protected override void OnRunIsFinished(ControllerIdArgument obj)
        {
            var filteredTargetList = this.GetFilteredTargets();

            this.UpdateGenotypes(filteredTargetList);
            this.RemoveExtraConfidenceLimits(filteredTargetList);
            this.RemoveNormalizationRegion(filteredTargetList);
            this.AddMissingNormalizationRegions(filteredTargetList);
            this.AddMissingConfidenceLimits(filteredTargetList);

            this.UpdateRawAndNormalizedTargetTubesFluorescences();
            // Publishes an empty change list under the experiment controller's id so that
            // listeners refresh after the data has been rebuilt.
            this.EventAggregator.GetEvent<AfterFinishRefreshDataEvent>().Publish(new DataChangedEventArgs(new List<ChangedObject>(), this.ExperimentControllerId));
        }

		protected override void OnTargetAssignmentChanged(ControllerIdArgument arg)
		{
			// The flag must be set before the call below, or RefreshValidationForTargets would
			// return at once.
			this.isNotValidTargetsSelectionChanged = true;
			this.RefreshValidationForTargets();
			base.OnTargetAssignmentChanged(arg);
		}

		protected override void OnTargetCollectionChanged(TargetCollectionChangedEventArgument arg)
		{
			// Only Add, Remove and Replace do anything; every other action leaves the analysis
			// untouched.
			var filteredTargetList = this.GetFilteredTargets();
			switch (arg.Action)
			{
				case TargetCollectionChangedAction.Add:
					{
						// An added target gets a genotype group, a region group and a confidence
						// limit group. The latter two are created only after a finished run with
						// enough fluorescence.
						this.AddMissingGenotypes(filteredTargetList);
                        this.AddMissingNormalizationRegions(filteredTargetList);
						this.AddMissingConfidenceLimits(filteredTargetList);

                        this.UpdateRawAndNormalizedTargetTubesFluorescences();
					}
					break;

				case TargetCollectionChangedAction.Remove:
					{
						// After extra genotype groups are removed, AddMissingGenotypes refreshes
						// MappedMeltTargets and fills in a group for any filtered target still
						// lacking one. No regions or limits are added on removal.
						this.RemoveExtraGenotypes(filteredTargetList);
						this.AddMissingGenotypes(filteredTargetList);
                        this.RemoveNormalizationRegion(filteredTargetList);
                        this.RemoveExtraConfidenceLimits(filteredTargetList);

                        this.UpdateRawAndNormalizedTargetTubesFluorescences();
					}
					break;

                case TargetCollectionChangedAction.Replace:
                    {
                        // A replaced target only refreshes the mapped melt targets; the groups and
                        // curves stay as they are.
                        this.MappedMeltTargets = this.mappedTargetService.GetMappedMeltTargets(Experiment);
                    }
                    break;

				default:
					break;
			}
		}

		protected override void OnTargetInformationChangedEvent(ControllerIdArgument idArgument)
		{
			// Marks targets as changed without refreshing them here, so the next
			// RefreshValidationForTargets call rebuilds the groups.
			this.isNotValidTargetsSelectionChanged = true;
            this.MappedMeltTargets = this.mappedTargetService.GetMappedMeltTargets(Experiment);
			base.OnTargetInformationChangedEvent(idArgument);
			// Starts a new analysis after the mapped targets and the base handling are updated.
			this.PerformAnalysisAsync();
		}

        protected override void OnTubeInformationChanged(ControllerIdArgument argument)
        {
            // Sample results are cleared before the new analysis, so the old ones are not kept for
            // changed tubes.
            base.BasicQuantificationAnalysisBase.AnalysisSampleResults = null;
            PerformAnalysisAsync();
            base.OnTubeInformationChanged(argument);
        }

		protected override void SetIsAnalysisValid()
		{
            // Validity is left untouched until the analysis, the event aggregator and a finished
            // run with enough fluorescence are all present.
            if (this.PluginAnalysisBase == null || this.Analysis == null || this.EventAggregator == null || !this.RunFinishedAndEnoughFluorescence)
			{
				return;
			}

			// Example: one target with an invalid region and an invalid confidence limit yields
			// one distinct name. The count is 1, both parameter flags become false,
			// IsAnalysisValid becomes false and the analysis is deselected.
			var notValidTargetsList = this.GetNotValidTargetsNamesForGenotypesRegionAndConfidence();
			var actNotValidTargetCount = notValidTargetsList.Count;
			var areParameterValid = actNotValidTargetCount == 0;
			this.PluginAnalysisBase.AreAnalysisParameterValid = actNotValidTargetCount == 0;

			var actPluginDataValid = this.IsPluginDataValid(true);
			var actIsAllParameterValid = actNotValidTargetCount == 0;

			var canAnalysisBeValid = actPluginDataValid && actIsAllParameterValid && areParameterValid;
            // A change is detected when plugin validity, parameter validity or the invalid-target
            // count differs from the values stored on the last pass.
            var hasAnyValidationChanged = this.WerePluginDataValid != actPluginDataValid || this.WereAllParameterValid != actIsAllParameterValid 
                                                || this.notValidTargetCount != actNotValidTargetCount;

			this.Analysis.IsAnalysisValid = canAnalysisBeValid;
			this.WerePluginDataValid = actPluginDataValid;
			this.WereAllParameterValid = actIsAllParameterValid;
			this.notValidTargetCount = actNotValidTargetCount;

			// The event is published only on a change, so repeated calls with the same outcome
			// stay silent.
			if (hasAnyValidationChanged)
			{
				var changedObject = new List<ChangedObject>
				                    {
				                        new ChangedObject(this.Analysis, DataChangedOperation.Updated, this.IsAnalysisValidPropertyName, null)
				                    };

				this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(changedObject, this.UniqueId));
			}

			// An invalid analysis cannot stay selected.
			if (!this.Analysis.IsAnalysisValid)
			{
				this.Analysis.IsSelected = false;
			}
		}

        /// <summary>
        /// HRM keeps no aggregated quantification results, so nothing is updated or initialized
        /// here.
        /// </summary>
        protected override void UpdateAggregatedQuantificationResults()
        {
        }

        protected override void InitializeAggregatedQuantificationResults()
        {
        }

		/// <summary>
		/// Also sets AreAnalysisParameterValid as a side effect. An empty invalid list returns an
		/// empty string.
		/// </summary>
		public override string GetInvalidTargetsText()
		{
			var invalidTargetsText = string.Empty;
			var notValidTargetsList = this.GetNotValidTargetsNamesForGenotypesRegionAndConfidence();

			if (notValidTargetsList.Count == 0)
			{
				this.PluginAnalysisBase.AreAnalysisParameterValid = true;

				return invalidTargetsText;
			}

			this.PluginAnalysisBase.AreAnalysisParameterValid = false;

			// The text is the error prefix, a space, then each invalid target name followed by
			// CommaSeparator.
			invalidTargetsText += Errors.AnalysisParameters_InvalidParametersForTargets + Labels.Space;

			notValidTargetsList.ForEach(t => invalidTargetsText += t + Labels.CommaSeparator);
			// Example: targets A and B give the prefix, "A", the separator, "B" and the separator.
			// Everything from the last CommaSeparator_WithoutSpace onward is then cut off.
			return invalidTargetsText.Remove(invalidTargetsText.LastIndexOf(Labels.CommaSeparator_WithoutSpace, StringComparison.OrdinalIgnoreCase));
		}

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="HRMPluginAnalysisController"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <param name="eventAggregator">The event aggregator.</param>
		/// <param name="constantsService">The constant service.</param>
		/// <param name="logger">The logger.</param>
		/// <param name="mappedTargetService">The mapped target service.</param>
		/// <param name="normalizationService">The normalization service.</param>
		/// <param name="assignedTargetsService">The target service.</param>
		/// <param name="plotService">The plot service for the HRM chart.</param>
		/// <param name="genotypeConfidenceService">The genotype confidence service.</param>
		/// <param name="genotypeDifferenceService">Service used to calculate differences between groups of genotypes.</param>
        /// <param name="hrmAnalysisService">Service used to calculate and exrtact the concentration curves</param>
        /// <param name="reportService">Service used to provide all the report informations</param>
        /// <param name="normalizationRegionValidationService">Service used to verify the Normalization regions</param>
        /// <param name="normalizationSettingsValidationService">Service used to verify the normalization settings</param>
		public HRMPluginAnalysisController(
			IUnityContainer container,
			IEventAggregator eventAggregator,
			IConstantsService constantsService,
			IRalsatraLoggerFacade logger,
			IMappedTargetService mappedTargetService,
            INormalizationService normalizationService,
			IAssignedTargetsService assignedTargetsService,
            IPlotService plotService,
            IGenotypeConfidenceResultServices genotypeConfidenceService,
            IGenotypeDifferenceService genotypeDifferenceService,
            IHRMAnalysisService hrmAnalysisService,
            IReportService reportService,
            INormalizationRegionValidationService normalizationRegionValidationService,
            INormalizationSettingsValidationService normalizationSettingsValidationService)
			: base(
				container,
				eventAggregator,
				constantsService,
				logger,
				mappedTargetService,
				AcquisitionOrigin.HRM,
				assignedTargetsService,
                normalizationSettingsValidationService)
		{
			// The container, the constants service, the logger, the assigned targets service and
			// the settings validation service go to the base. The mapped target service goes to
			// the base and is also kept here.
			this.container = container;
			this.plotService = plotService;
			this.genotypeConfidenceResultServices = genotypeConfidenceService;
			this.genotypeDifferenceService = genotypeDifferenceService;
			this.hrmAnalysisService = hrmAnalysisService;
			this.reportService = reportService;
            this.normalizationRegionValidationService = normalizationRegionValidationService;
            this.normalizationService = normalizationService;
			this.mappedTargetService = mappedTargetService;

            // Starts empty so that a per-target UpdateDifferenceTargetTubes before any full
            // analysis still has a collection to edit.
            this.DifferenceTargetTubes = new ObservableCollection<TargetTubesFluorescenceGenotype>();
		}

		#endregion

		#endregion

		#region Public
		/// <summary>
		/// Gets the analysis report config.
		/// </summary>
		/// <param name="reportType">Type of the report.</param>
		/// <returns>
		/// A report config as XML string.
		/// </returns>
		public override Tuple<string, string> GetReport(ReportType reportType)
		{
			// The service is resolved on every call rather than stored.
			var service = this.container.Resolve<IXmlModificationService>();
			Tuple<string, string> analysisReportConfig = null;

			// Each case decodes the embedded DetailedReport template bytes as UTF-8 and translates
			// it with the SubReportTranslation resources. It returns the report id paired with the
			// translated XML text. A report type with no case returns null.
			switch (reportType)
			{
				case ReportType.Detailed:
					{
						var detailedReport = Encoding.UTF8.GetString(ResourceTemplates.DetailedReport);
						analysisReportConfig = new Tuple<string, string>(ReportNames.HrmDetailedReportId, service.TranslateReport(detailedReport, SubReportTranslation.ResourceManager).ToString());
					}
					break;

				case ReportType.Standard:
					{
						var quantityReport = Encoding.UTF8.GetString(ResourceTemplates.DetailedReport);
						analysisReportConfig = new Tuple<string, string>(ReportNames.HrmQuantityReportId, service.TranslateReport(quantityReport, SubReportTranslation.ResourceManager).ToString());
					}
					break;

				case ReportType.Short:
					{
						var qualityReport = Encoding.UTF8.GetString(ResourceTemplates.DetailedReport);
						analysisReportConfig = new Tuple<string, string>(ReportNames.HrmQualityReportId, service.TranslateReport(qualityReport, SubReportTranslation.ResourceManager).ToString());
					}
					break;
			}

			return analysisReportConfig;
		}

		#region Properties

		/// <summary>
		/// Exposes the base analysis object directly; the HRMPluginAnalysis property below casts
		/// the same object.
		/// </summary>
		public override BasicQuantificationAnalysisBase BasicQuantificationAnalysis => this.BasicQuantificationAnalysisBase;

		#endregion
 
		/// <summary>
		/// Gets the filtered acquistions.
		/// </summary>
		/// <returns></returns>
		public List<Acquisition> GetFilteredAcquisitions()
		{
			// The assigned targets service picks the experiment's HRM acquisitions.
			return this.AssignedTargetsService.GetHRMAcquisitions(this.Experiment);
		}

		/// <summary>
		/// Refreshes the validation for targets.
		/// </summary>
		public void RefreshValidationForTargets()
		{
			// Without a pending target change the refresh does nothing.
			if (!this.isNotValidTargetsSelectionChanged)
			{
				return;
			}

            // The flag is cleared before the rebuild, so only another target event triggers the
            // next refresh.
            base.BasicQuantificationAnalysisBase.AnalysisSampleResults = null;
            this.isNotValidTargetsSelectionChanged = false;
            // Mapped melt targets are refreshed before the filtered target list is built. Here
            // regions are removed before missing ones are added.
            this.MappedMeltTargets = this.mappedTargetService.GetMappedMeltTargets(Experiment);
            var filteredTargetList = this.GetFilteredTargets();
            this.UpdateGenotypes(filteredTargetList);
            this.RemoveNormalizationRegion(filteredTargetList);
            this.AddMissingNormalizationRegions(filteredTargetList);
            this.AddMissingConfidenceLimits(filteredTargetList);
            this.RemoveExtraConfidenceLimits(filteredTargetList);
            this.UpdateRawAndNormalizedTargetTubesFluorescences();

			// UpdateGenotypes above already publishes this event, so each refresh publishes it
			// twice.
			this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(new ControllerIdArgument(this.UniqueId));
		}

        /// <summary>
        /// Gets the normalization range validation service.
        /// </summary>
        /// <returns></returns>
        public INormalizationRegionValidationService GetNormalizationRegionValidationService()
        {
            return this.normalizationRegionValidationService;
        }
		#endregion

        #region HELPERS

        /// <summary>
        /// Returns one distinct name per target whose genotype group, normalization region or
        /// confidence limit group reports itself invalid. It returns an empty list when
        /// PluginAnalysisBase is not an HRMPluginAnalysis.
        /// </summary>
        private List<string> GetNotValidTargetsNamesForGenotypesRegionAndConfidence()
        {
            var analysisParameter = this.PluginAnalysisBase as HRMPluginAnalysis;
            if (analysisParameter == null)
            {
                return new List<string>();
            }

            var tempTests = analysisParameter.GenotypeGroups
                                             .Where(g => g.IsValid() == false)
                                             .Select(g => g.Target.Name)
                                             .ToList();

            tempTests.AddRange(analysisParameter.NormalizationRegionGroup.Where(g => g.NormalizationRegion.IsValid() == false)
                                .Select(g => g.Target.Name));

            tempTests.AddRange(analysisParameter.ConfidenceLimitGroups.Where(g => g.IsValid() == false)
                                .Select(g => g.Target.Name));

            // Distinct removes a target that is invalid in more than one group type, so the count
            // is per target.
            return tempTests.Distinct().ToList();
        }

        /// <summary>
        /// Updates all genotypes present in the target list.
        /// </summary>
        /// <param name="targetList">The target list.</param>
        private void UpdateGenotypes(ICollection<Target> targetList)
        {
            // Missing groups are added before extra ones are removed. Listeners are then told that
            // the targets changed.
            this.AddMissingGenotypes(targetList);
            this.RemoveExtraGenotypes(targetList);

            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(new ControllerIdArgument(this.UniqueId));
        }

        /// <summary>
        /// Adds the missing genotypes.
        /// </summary>
        /// <param name="targetList">The target list.</param>
        private void AddMissingGenotypes(IEnumerable<Target> targetList)
        {
            // MappedMeltTargets is refreshed on every call, even when the cast below fails and
            // nothing else happens.
            this.MappedMeltTargets = this.mappedTargetService.GetMappedMeltTargets(Experiment);

            var plugibAnalysis = this.BasicQuantificationAnalysisBase as HRMPluginAnalysis;
            if (plugibAnalysis == null)
            {
                return;
            }

            // Foreach target in the list.
            foreach (var target in targetList)
            {
                // Get the GenotypeGroup.
                var group = plugibAnalysis.GenotypeGroups.FirstOrDefault(g => g.Target.Equals(target));

                // Test if it is null.
                if (group == null)
                {
                    // A group is matched to a target with Target.Equals, so each target gets at
                    // most one group from this method.
                    this.AddGenotype(target);
                }
            }
        }

        /// <summary>
        /// Region groups are created only after a finished run with enough fluorescence, using the
        /// normalization service's default region data for the target.
        /// </summary>
        private void AddMissingNormalizationRegions(IEnumerable<Target> targetList)
        {
            var plugibAnalysis = this.BasicQuantificationAnalysisBase as HRMPluginAnalysis;
            if (plugibAnalysis == null || !this.RunFinishedAndEnoughFluorescence)
            {
                return;
            }

            foreach (var target in targetList)
            {
                NormalizationRegionGroup normalizationRegionGroup = plugibAnalysis.NormalizationRegionGroup.FirstOrDefault(g => g.Target.Equals(target));

                if (normalizationRegionGroup == null)
                {
                    var regionData = this.normalizationService.GetDefaultRegionData(target, this.Experiment);
                    normalizationRegionGroup = new NormalizationRegionGroup(target, regionData);
                    plugibAnalysis.NormalizationRegionGroup.Add(normalizationRegionGroup);
                }
            }

            // Validates every region group, not only the ones just added.
            this.SetNormalizationRegionBoundaries(plugibAnalysis.NormalizationRegionGroup);
        }

        /// <summary>
        /// Like the region helper, this waits for a finished run with enough fluorescence. A new
        /// group is built from the target alone.
        /// </summary>
        private void AddMissingConfidenceLimits(IEnumerable<Target> targetList)
        {
            var plugibAnalysis = this.BasicQuantificationAnalysisBase as HRMPluginAnalysis;
            if (plugibAnalysis == null || !this.RunFinishedAndEnoughFluorescence)
            {
                return;
            }

            foreach (var target in targetList)
            {
                ConfidenceLimitGroup confidenceLimitGroup = plugibAnalysis.ConfidenceLimitGroups.FirstOrDefault(g => g.Target.Equals(target));

                if (confidenceLimitGroup == null)
                {
                    confidenceLimitGroup = new ConfidenceLimitGroup(target);
                    plugibAnalysis.ConfidenceLimitGroups.Add(confidenceLimitGroup);
                }
            }
        }

        /// <summary>
        /// Adds the genotype.
        /// </summary>
        /// <param name="target">The target.</param>
        private void AddGenotype(Target target)
        {
            // Each new group starts with three default genotypes whose colours are taken as RGB
            // bytes from the red, green and blue WPF brushes.
            var group = new GenotypeGroup(target);

            var defaultColor = System.Windows.Media.Brushes.Red.Color;
            group.Genotypes.Add(new Genotype(Labels.DefaultGenotype_Homozygous, defaultColor.R, defaultColor.G, defaultColor.B));

            defaultColor = System.Windows.Media.Brushes.Green.Color;
            group.Genotypes.Add(new Genotype(Labels.DefaultGenotype_Heterozygous, defaultColor.R, defaultColor.G, defaultColor.B));

            defaultColor = System.Windows.Media.Brushes.Blue.Color;
            group.Genotypes.Add(new Genotype(Labels.DefaultGenotype_WildType, defaultColor.R, defaultColor.G, defaultColor.B));

            // Unlike the other helpers, this cast is not checked for null.
            var plugibAnalysis = this.BasicQuantificationAnalysisBase as HRMPluginAnalysis;
            plugibAnalysis.GenotypeGroups.Add(group);
        }

        /// <summary>
        /// Removes the normalization region.
        /// </summary>
        /// <param name="targetList">The target list.</param>
        private void RemoveNormalizationRegion(ICollection<Target> targetList)
        {
            var plugibAnalysis = this.BasicQuantificationAnalysisBase as HRMPluginAnalysis;
            if (plugibAnalysis == null)
            {
                return;
            }

            // Foreach group in plugin analysis.
            foreach (var group in plugibAnalysis.NormalizationRegionGroup.ToList())
            {
                // Test if it contain target.
                if (!targetList.Contains(group.Target))
                {
                    // Groups are kept only while their target is in the given list; membership
                    // uses the list's Contains.
                    plugibAnalysis.NormalizationRegionGroup.Remove(group);
                }
            }
        }

        private void RemoveExtraConfidenceLimits(ICollection<Target> targets)
        {
            var plugibAnalysis = this.BasicQuantificationAnalysisBase as HRMPluginAnalysis;
            if (plugibAnalysis == null)
            {
                return;
            }

            // Iterates a snapshot for the same reason as the region removal above.
            foreach (var group in plugibAnalysis.ConfidenceLimitGroups.ToList())
            {
                if (!targets.Contains(group.Target))
                {
                    plugibAnalysis.ConfidenceLimitGroups.Remove(group);
                }
            }
        }

        /// <summary>
        /// Removes the extra genotypes.
        /// </summary>
        /// <param name="targetList">The target list.</param>
        private void RemoveExtraGenotypes(ICollection<Target> targetList)
        {
            var plugibAnalysis = this.BasicQuantificationAnalysisBase as HRMPluginAnalysis;
            if (plugibAnalysis == null)
            {
                return;
            }

            // Foreach group in plugin analysis.
            foreach (var group in plugibAnalysis.GenotypeGroups.ToList())
            {
                // Test if it contain target.
                if (!targetList.Contains(group.Target))
                {
                    plugibAnalysis.GenotypeGroups.Remove(group);
                }
            }
        }

        private void SetNormalizationRegionBoundaries(IEnumerable<NormalizationRegionGroup> normalizationRegionGroups)
        {
            var curves = new Dictionary<Target, ObservableCollection<CurveData>>();
            // Takes tubes only from the first run, so the experiment must have at least one run.
            // Tubes must be selected and valid, and their sample must not be of type NotInUse.
            var tubes = this.Experiment.Runs[0].Tubes.Where(t => t.IsSelected && t.IsValid() && !(t.Sample.SampleType == SampleType.NotInUse));

            this.FillCurvesPerTargetCollection(tubes, curves);

            // The region validation service checks every passed group against the experiment it
            // was initialized with.
            this.normalizationRegionValidationService.Validate(normalizationRegionGroups);
        }

        private void UpdateNormlizedTargetTubes(Target target, ObservableCollection<TargetTubesFluorescence> tempNormalizedTargets)
        {
            // A full analysis swaps in a new collection instance, so anyone holding the old
            // instance keeps the old curves.
            if (target == null)
            {
                this.NormalizedTargetTubes = tempNormalizedTargets;
            }
            else
            {
                // Remove the old target tubes.
                foreach (var tempNormalizedTarget in tempNormalizedTargets)
                {
                    // When no entry matches, Remove gets null and returns false. Either way the
                    // new entry is appended, so updated targets move to the end.
                    this.NormalizedTargetTubes.Remove(this.NormalizedTargetTubes.FirstOrDefault(x => x.Target == tempNormalizedTarget.Target));

                    // Add all the new curves on the existing target
                    this.NormalizedTargetTubes.Add(tempNormalizedTarget);
                }
            }
        }

        private void UpdateDifferenceTargetTubes(Target target, ObservableCollection<TargetTubesFluorescenceGenotype> tempDiffereneceTargets)
        {
            // The same replace or merge rule as for the normalized curves, applied to the genotype
            // difference curves.
            if (target == null)
            {
                this.DifferenceTargetTubes = tempDiffereneceTargets;
            }
            else
            {
                // Remove the old target tubes
                foreach (var tempDiffereneceTarget in tempDiffereneceTargets)
                {
                    // The old entry for the target is removed and the new one is appended at the
                    // end.
                    this.DifferenceTargetTubes.Remove(this.DifferenceTargetTubes.FirstOrDefault(x => x.Target == tempDiffereneceTarget.Target));

                    // Add all the new curves on the existing target
                    this.DifferenceTargetTubes.Add(tempDiffereneceTarget);
                    
                }
            }
        }

        private void RemoveInvalidCurves()
        {
            // Targets with an invalid region keep their normalized entry, but its fluorescence
            // list is emptied.
            var invalidGroups = this.HRMPluginAnalysis.NormalizationRegionGroup.Where(group => !group.NormalizationRegion.IsValid());
            foreach (var invalidGroup in invalidGroups)
            {
                TargetTubesFluorescence TargetTubesFluorescence = this.NormalizedTargetTubes.FirstOrDefault(x => x.Target == invalidGroup.Target);

                if (TargetTubesFluorescence != null)
                {
                    TargetTubesFluorescence.TubeFluorescences.Clear();
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// A hard cast that throws InvalidCastException when the base analysis is of another type;
        /// a null base gives null.
        /// </summary>
        public HRMPluginAnalysis HRMPluginAnalysis {  get {  return ((HRMPluginAnalysis)(this.BasicQuantificationAnalysisBase));  } }

		#endregion

		#region Commands
		public async void SetTubeIsChecked(Genotype genotype, Tube tube, bool value)
		{
			// True adds the tube to the genotype and false removes it.
			if (value)
			{
				genotype.Tubes.Add(tube);
			}
			else
			{
				genotype.Tubes.Remove(tube);
			}

			var functionChangedObjects = new List<ChangedObject>();
			var retChangedObject = new ChangedObject(genotype, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<Genotype>(t => t.Tubes));
			functionChangedObjects.Add(retChangedObject);

			// Listeners learn that the genotype's Tubes property changed before validity is
			// recomputed and a full analysis (null target) is run.
			this.EventAggregator.GetEvent<GenotypeTubesChangedEvent>().Publish(new GenotypeTubesChangedEventArgs(functionChangedObjects, this.UniqueId));
			
			this.UpdateIsAnalysisValid();
			await this.PerformAnalysisAsync(string.Empty, null);
		}

        public void FillCurvesPerTargetCollection(IEnumerable<Tube> tubes, IDictionary<Target, ObservableCollection<CurveData>> curves)
        {
            // Builds curves per target from the given experiment tubes.
            this.plotService.FillCurvesPerTargetCollection(this.Experiment, tubes, curves);
        }

        public void FillCurvesPerTargetCollection(IDictionary<Target, ObservableCollection<CurveData>> curves)
        {
            // Builds curves per target from the raw fluorescences.
            this.plotService.FillCurvesPerTargetCollection(this.RawTargetsTubesFluorescences, curves);
        }

        public void FillNormCurvesPerTargetCollection(IDictionary<Target, ObservableCollection<CurveData>> curves)
        {
            // Builds curves per target from the normalized fluorescences.
            this.plotService.FillCurvesPerTargetCollection(this.NormalizedTargetTubes, curves);
        }

        public void FillDiffCurvesPerTargetCollection(ObservableCollection<TargetGenotypeCurveData> targetsGenotypesCurveData)
        {
            // Builds curves per target and genotype from the difference curves.
            this.plotService.FillCurvesPerTargetAndGenotypeCollection(this.DifferenceTargetTubes, targetsGenotypesCurveData);
        }

        /// <summary>
        /// Returns all the tubes in the experiment
        /// All tubes are marked as Selected = true but only samples are displayed in the display list
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public ObservableCollection<Tube> GetAllTubes()
        {
            //All tubes are marked as Selected = true but only samples are displayed in the display list
            if (Experiment != null && Experiment.Runs != null && Experiment.Runs.Count > 0 && Experiment.Runs[0].Tubes != null)
            {
                // Returns the first run's own tube collection, so changes to it affect the
                // experiment.
                return Experiment.Runs[0].Tubes;
            }
            // The fallback is a new empty collection that is not attached to the experiment.
            return new ObservableCollection<Tube>();
        }

		#region NormalizationRegion Methods
		public void SetStartRegionFrom(NormalizationRegion normalizationRegion, double? value)
		{
            // Each region setter resolves the matching PropertyInfo and goes through
            // SetNormalizationProperty, so all four follow the same rules.
            var propInfo = PropertyHelper<NormalizationRegion>.GetProperty(t => t.StartRegionFrom);
			this.SetNormalizationProperty(normalizationRegion, propInfo, value);
		}

		public void SetStartRegionTo(NormalizationRegion normalizationRegion, double? value)
		{
            var propInfo = PropertyHelper<NormalizationRegion>.GetProperty(t => t.StartRegionTo);
			this.SetNormalizationProperty(normalizationRegion, propInfo, value);
		}

		public void SetEndRegionFrom(NormalizationRegion normalizationRegion, double? value)
		{
            var propInfo = PropertyHelper<NormalizationRegion>.GetProperty(t => t.EndRegionFrom);
			this.SetNormalizationProperty(normalizationRegion, propInfo, value);
		}

		public void SetEndRegionTo(NormalizationRegion normalizationRegion, double? value)
		{
            var propInfo = PropertyHelper<NormalizationRegion>.GetProperty(t => t.EndRegionTo);
			this.SetNormalizationProperty(normalizationRegion, propInfo, value);
		}

		private void SetNormalizationProperty(NormalizationRegion normalizationRegion, System.Reflection.PropertyInfo propInfo, double? value)
		{
			// Example: if StartRegionFrom is 70.0 and value is 70.0, the method returns. If value
			// is 71.5, the property is set and the analysis is rerun for that region's target
			// only. Two nulls also count as equal.
			var actValue = (double?)propInfo.GetValue(normalizationRegion);
			// A region that belongs to no group of this analysis is ignored.
			if (actValue == value || this.HRMPluginAnalysis.NormalizationRegionGroup.All(g => g.NormalizationRegion != normalizationRegion))
			{
				return;
			}

			propInfo.SetValue(normalizationRegion, value);
            // All groups are revalidated after the change; validity is recomputed before the
            // change is published.
            this.normalizationRegionValidationService.Validate(this.HRMPluginAnalysis.NormalizationRegionGroup);

			var functionChangedObjects = new List<ChangedObject>
			                             {
			                                 new ChangedObject(normalizationRegion, DataChangedOperation.Updated, propInfo.Name)
			                             };
			this.UpdateIsAnalysisValid();
			this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(functionChangedObjects, this.UniqueId));

			// First cannot fail here, because the guard above returned when no group holds this
			// region.
			var target = this.HRMPluginAnalysis.NormalizationRegionGroup.First(group => group.NormalizationRegion == normalizationRegion).Target;
			// The analysis for the owning target runs synchronously through RunSync, so this
			// method returns only after it has finished.
			AsyncHelpers.RunSync(() => this.PerformAnalysisAsync(propInfo.Name, target));
		}
		#endregion

		#region ConfidenceLimit Methods
		public double? GetConfidenceLimit(Target target)
		{
			// A null target, or a target with no confidence limit group, gives null.
			if (target == null)
			{
				return null;
			}

			var retConfidenceLimitGroup = this.HRMPluginAnalysis.ConfidenceLimitGroups.FirstOrDefault(x => x.Target == target);
			return retConfidenceLimitGroup == null ? null : retConfidenceLimitGroup.ConfidenceLimit;
		}

		public async void SetConfidenceLimit(Target target, double? confidenceLimit)
		{
			// A target without a group is ignored. Otherwise the limit is set, validity is
			// recomputed and the analysis is rerun for that target only.
			var confidenceLimitGroup = this.HRMPluginAnalysis.ConfidenceLimitGroups.FirstOrDefault(x => x.Target == target);

			if (confidenceLimitGroup != null)
			{
				confidenceLimitGroup.ConfidenceLimit = confidenceLimit;
				this.UpdateIsAnalysisValid();
				await this.PerformAnalysisAsync(string.Empty, target);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}

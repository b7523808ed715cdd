using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Microsoft.Reporting.WinForms;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.ObjectModel.DataSources;
using Dalsario.Controls;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.PluginInterface.Interfaces;
using TubeResults = Dalsario.AnalysisLibrary.DataTypes.TubeResults;

namespace Dalsario.AnalysisLibrary.Controller
{
    ///<summary>
    /// Base class for all "Run" analysis controllers - Includes Amplification and Meltcurve analyses
    ///</summary>
    public abstract partial class QuantificationAnalysisControllerBase : ServiceBase, IQuantificationAnalysisControllerBase
    {
        #region PerformAnalysisAsync
        ///<summary>
        /// Calculate the results based on all the amplification results on all applicable targets which are defined by the run.
        ///</summary>
        public virtual async Task PerformAnalysisAsync()
        {
            await PerformMeltAnalysisAsync();
        }

        #endregion

        #region Properties for QuantificationAnalysisForAllSettingsPerformed and MeltAnalysisForAllSettingsPerformed
        /// <summary>
        /// Property to check whether the analysis is performed on all applicable targets or not
        /// </summary>
        public virtual bool QuantificationAnalysisForAllSettingsPerformed
        {
            get { return quantificationAnalysisForAllSettingsPerformed; }
            set { quantificationAnalysisForAllSettingsPerformed = value; }
        }

        /// <summary>
        /// Property to check if the melt analysis is performed for all possible target and normalizationwell pairs
        /// </summary>
        public virtual bool MeltAnalysisForAllSettingsPerformed
        {
            get { return meltAnalysisForAllSettingsPerformed; }
            private set { meltAnalysisForAllSettingsPerformed = value; }
        }
        #endregion

        #region Function to check whether enough fluorescence is present or not

        /// <summary>
        /// Method to check whether all the tubes for a run complete fewer than the minimum number of PCR-cycles.
        /// </summary>
        public virtual bool NotEnoughFluorescence
        {
            get
            {
                // True when there is no run or no tube, when any tube has not finished PCR, or
                // when any tube completed fewer cycles than the minimum. One short tube is enough
                // to block analysis for the whole run.
                return Experiment.Runs.Count == 0 ||
                       Experiment.Runs[0].Tubes.Count == 0 ||
                       Experiment.Runs[0].Tubes.Any(x => !this.IsPCREnded(x)) ||
                       Experiment.Runs[0].Tubes.Any(t => GetCompletedPCRCycles(t) < GetMinimumPCRCycleCount());
            }
        }
        #endregion

        #region Public methods

        #region Melt functions

        /// <summary>
        /// Get all targets selected for analysis
        /// </summary>
        /// <returns>The Filtered targets.</returns>
        public virtual ObservableCollection<Target> GetFilteredTargets()
        {
            var filteredTargets = new ObservableCollection<Target>();
            // The query is lazy, so the Contains check sees targets added by the loop below; each
            // target therefore appears once even when many tubes share it. Throws when the
            // experiment has no run.
            var meltAcquisitionInformation = from tube in Experiment.Runs[0].Tubes
                                             from acquisitionInformation in tube.AcquisitionInformations
                                             where this.AreMeltAcquisitionInformationPresentForTarget(acquisitionInformation.Target) && !filteredTargets.Contains(acquisitionInformation.Target)
                                             select acquisitionInformation;
            foreach (AcquisitionInformation acquisitionInformation in meltAcquisitionInformation)
            {
                filteredTargets.Add(acquisitionInformation.Target);
            }
            return filteredTargets;
        }

        /// <summary>
        /// Returns a dictionary for mapping targets to their melt acquisition points
        /// </summary>
        public virtual Dictionary<Target, string> MappedMeltTargets
        {
            get { return mappedTargets; }
        }

        /// <summary>
        /// Updates the storage of flipped sign for the given settings 
        /// If a flipped sign has changed, its corresponding normalized fluorescence and melt peaks are updated too.
        /// </summary>
        public virtual void SetMeltFlipSigns(bool flipped)
        {
            foreach (var item in BasicQuantificationAnalysis.MeltSettings)
            {
                Target target = item.Key;

                // Only settings whose sign actually changes are touched, so calling again with the
                // same value never flips data twice.
                if (BasicQuantificationAnalysis.MeltSettings[target].MeltFlipSigns != flipped)
                {
                    BasicQuantificationAnalysis.MeltSettings[target].MeltFlipSigns = flipped;

                    // Not using Nullable.HasValue, so resharper can optimize the code
                    if (BasicQuantificationAnalysis.MeltSettings[target].MeltPeakThreshold != null)
                    {
                        // The threshold is negated with the curve so it stays on the same side of
                        // the flipped data, e.g. 0.2 becomes -0.2. A null threshold stays null.
                        BasicQuantificationAnalysis.MeltSettings[target].MeltPeakThreshold =
                            BasicQuantificationAnalysis.MeltSettings[target].MeltPeakThreshold * -1;
                    }

                    if (BasicQuantificationAnalysis.AnalysisTubeResults != null && BasicQuantificationAnalysis.AnalysisTubeResults.Any())
                    {
                        foreach (TubeResults tubeResult in BasicQuantificationAnalysis.AnalysisTubeResults)
                        {
                            foreach (var result in tubeResult.MeltResults.Where(x => x.Target == target))
                            {
                                FluorescenceCurve normalizedFluorescence = result.NormalizedCurve;

                                if (normalizedFluorescence.Data != null && normalizedFluorescence.Data.Any())
                                {
                                    for (int i = 0; i < normalizedFluorescence.Data.Count; i++)
                                    {
                                        // Flipped in place, so every holder of this curve sees the
                                        // new sign; flipping twice restores the original values.
                                        normalizedFluorescence.Data[i] *= -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Published even when no setting changed.
            EventAggregator.GetEvent<MeltFlipSignsChangedEvent>().Publish(new AnalysisControllerArgs(ExperimentControllerId));
        }
        #endregion

        #region Mapping Tubes To MeltAcquisitionPointIds

        /// <summary>
        /// Checks if there are MeltAcquisitionPoints present for a specific target 
        /// </summary>
        /// <param name="target">The target to be checked for melt acquisition points</param>
        public bool AreMeltAcquisitionInformationPresentForTarget(Target target)
        {
            // An empty mapping string counts as no acquisition point, the same as a missing key.
            return mappedTargets != null && target != null && mappedTargets.ContainsKey(target) && !string.IsNullOrEmpty(mappedTargets[target]);
        }

        #endregion

        public Melt GetMeltPhase(IEnumerable<Melt> meltPhases, Target target)
        {
            // Throws KeyNotFoundException for a target without a mapping; callers pass only
            // targets that came through the melt calculation.
            string meltAcquisitionPointId = mappedTargets[target];
            if (string.IsNullOrEmpty(meltAcquisitionPointId))
            {
                return null;
            }

            // First throws when no melt phase carries the mapped acquisition point id, so the
            // mapping and the run profile must agree.
            return meltPhases.First(mp => mp.Acquisitions.Any(acquisition => acquisition.AcquisitionPointID == meltAcquisitionPointId));
        }
        #endregion

        #region Private/Protected methods

        // Left out (README): repeats PerformQuantificationAnalysisAsync(string) of QuantificationAnalysisControllerBase.QuantificationAndMelt.cs, which analyses every target.
#if CALCULATION_MANAGER_VARIANT
        /// <summary>
        /// Executes the analysis for all targets in cyclingTargets that are chosen for analysis. Sets the flipped sign for the melt analysis if specified
        /// </summary>
        /// <param name="triggeredPropertyName"></param>
        public virtual async Task PerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
            List<Target> cyclingTargets = GetCyclingTargets();

            var runDetails = CalculationManager.ExtractQuantificationBasicRunDetails(Experiment, cyclingTargets);

            // Only the first target from the run details is analysed; with no targets a null
            // target is passed on.
            await PerformQuantificationAnalysisAsync(runDetails.Targets.FirstOrDefault(), triggeredPropertyName);
        }
#endif

        /// <summary>
        /// Executes the analysis for all targets in cyclingTargets that are chosen for analysis. Sets the flipped sign for the melt analysis if specified
        /// </summary>
        public virtual async Task PerformQuantificationAnalysisAsync(Target target, string triggeredPropertyName)
        {
            //Track all tasks
            Task runTask;
            // Waits for the previous analysis started by this controller type before starting a
            // new one, so two runs never touch the shared tube results at once. The key is the
            // runtime type name, so subclasses of this base each get their own slot.
            if (BasicQuantificationAnalysis.CurrentAnalysisTaskList.TryGetValue(GetType().FullName, out runTask) &&
                runTask != null)
            {
                await runTask;
            }

            // Never cancelled, so Task.Run below always starts; cancellation is not a way to stop
            // an in-flight analysis here.
            var token = new CancellationToken();

            Task internalRunAnalysisTask = InternalPerformAnalysisAsync(target, triggeredPropertyName, token);

            // The new task is stored but not awaited here, so this method returns as soon as the
            // run is started. The next call waits on it through the lookup above.
            BasicQuantificationAnalysis.CurrentAnalysisTaskList[GetType().FullName] = internalRunAnalysisTask;
        }

        // Left out (README): this variant's InternalPerformAnalysisAsync and PerformQuantificationAnalysisAsync() repeat those of QuantificationAnalysisControllerBase.QuantificationRun.cs, and its PerformMeltAnalysisAsync is built on CalculationManager, which exists nowhere.
#if CALCULATION_MANAGER_VARIANT
        private async Task InternalPerformAnalysisAsync(Target target, string triggeredPropertyName, CancellationToken token)
        {
            if (IsMockRun())
            {
                return;
            }

            if (NotEnoughFluorescence)
            {
                return;
            }

            // Cannot perform the Amplification Analysis during amplification
            if (Experiment.Status == ExperimentStatus.PCR &&
                Experiment.StartTimeStamp != null && (DateTimeOffset.Now - Experiment.StartTimeStamp.Value).TotalMinutes <= MinRunTimeMinutes)
            {
                return;
            }

            if (BasicQuantificationAnalysis.AnalysisImageControlWells == null)
            {
                GetImageControlWells();
            }

            CultureInfo cultureInfo = GetCultureInfo();

            // validates the normalization settings
            bool isNormalizationValid = this.ValidateNormalizationSettingsInBasicAnalysis(target);

            bool isNormalizationDataInvalid = BasicQuantificationAnalysis.IsNormalizationDataInvalid;
            // Indexing throws KeyNotFoundException when the target has no validation entry, so
            // every target analysed must already be in the per-target validation map.
            var results = new Dictionary<Target, PropertiesValidationResults> { { target, propertiesValidationResults[target] } };

            // A filter-data failure for this target is treated like invalid normalization data, so
            // the tube results are built as invalid as well.
            if (results != null && results[target].IsFilterDataInvalid)
            {
                isNormalizationDataInvalid = true;
            }

            bool discriminationSucceeded = SelectedCalculationMethod(target, triggeredPropertyName, isNormalizationValid, isNormalizationDataInvalid, cultureInfo);

            VendorNormalizationDataHandler.UpdateUIOnDiscrimination(this, Experiment, BasicQuantificationAnalysis);

            // A failed discrimination leaves no usable Cq values, so they are nulled and this
            // controller's tube results are dropped before the update below rebuilds them.
            if (!discriminationSucceeded)
            {
                ChangeCqValuesToNull(target);

                ClearAnalysisTubeResults();
            }

            await Task.Run(() => UpdateAnalysisTubeResult(target, isNormalizationDataInvalid), token);
            EventAggregator.GetEvent<AnalysisResultsCalculatedEvent>().Publish(new AnalysisControllerArgs(ExperimentControllerId));

            bool isOpenArrayRun = QuantificationAnalysisUtilities.IsOpenArrayRun(Experiment.ProtocolInformation.ConsumablesDefinition);

            // Melt analysis follows only a successful amplification pass, never for OpenArray
            // consumables, not when the calculation method itself changed, and only when the
            // target has a melt acquisition point mapped.
            if (!isOpenArrayRun && (AreMeltPhasesPresent() &&
                                    discriminationSucceeded && triggeredPropertyName != CalculationMethodPropertyName &&
                                    AreMeltAcquisitionInformationPresentForTarget(target)))
            {
                await PerformMeltAnalysisAsync(triggeredPropertyName);
            }

            // Set only on success, so one successful target is enough to mark quantification as
            // done; a failure never resets it.
            if (discriminationSucceeded)
            {
                quantificationAnalysisForAllSettingsPerformed = true;
            }
        }

        ///<summary>
        /// Calculate the results based on all the amplification results on all applicable targets which are defined by the run.
        ///</summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "XY: Need to refactor in future.")]
        public virtual async Task PerformQuantificationAnalysisAsync()
        {
            List<Target> cyclingTargets = GetCyclingTargets();

            QuantificationBasicRunDetails runDetails = CalculationManager.ExtractQuantificationBasicRunDetails(Experiment, cyclingTargets);

            if (BasicQuantificationAnalysis.AnalysisImageControlWells == null)
            {
                GetImageControlWells();
            }

            CultureInfo cultureInfo = GetCultureInfo();

            // Each target is analysed in order, and each one can start a full melt analysis over
            // all targets, so melt work repeats once per successful target.
            foreach (Target target in cyclingTargets)
            {
                // validates the normalization settings
                bool isNormalizationValid = this.ValidateNormalizationSettingsInBasicAnalysis(target);

                bool isNormalizationDataInvalid = BasicQuantificationAnalysis.IsNormalizationDataInvalid;
                var results = new Dictionary<Target, PropertiesValidationResults> { { target, propertiesValidationResults[target] } };

                if (results != null && results[target].IsFilterDataInvalid)
                {
                    isNormalizationDataInvalid = true;
                }
                bool discriminationSucceeded = SelectedCalculationMethod(target, string.Empty, isNormalizationValid, isNormalizationDataInvalid, cultureInfo);

                VendorNormalizationDataHandler.UpdateUIOnDiscrimination(this, Experiment, BasicQuantificationAnalysis);

                if (!discriminationSucceeded)
                {
                    ChangeCqValuesToNull(target);

                    ClearAnalysisTubeResults();
                }

                // Update the Analysis results for the tubes.
                await Task.Run(() => UpdateAnalysisTubeResult(target, isNormalizationDataInvalid));
                EventAggregator.GetEvent<AnalysisResultsCalculatedEvent>().Publish(new AnalysisControllerArgs(ExperimentControllerId));

                if (AreMeltPhasesPresent() && discriminationSucceeded)
                {
                    await PerformMeltAnalysisAsync();
                }
            }
        }

        /// <summary>
        /// Runs the analysis for all possible targets present in the experiment
        /// </summary>
        /// <param name="triggeredPropertyName"></param>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "XY: Need to refactor in future.")]
        public virtual async Task PerformMeltAnalysisAsync(string triggeredPropertyName = null)
        {
            if (IsMockRun())
            {
                return;
            }

            if (NotEnoughFluorescence)
            {
                return;
            }
            
            EventAggregator.GetEvent<MeltAnalysisStartedEvent>().Publish(new AnalysisControllerArgs(ExperimentControllerId));
            // Pre-conditions for getting the Basic Analysis.
            //Filter tubes to be analyzed
            List<Tube> filteredTubes = Experiment.Runs[0].Tubes.Where(_ => _.SampleTube.CompletedPCRCycles >= GetMinimumPCRCycleCount()).ToList();
            
            // Getting all the required melt phases
            List<Melt> meltPhases = Experiment.RunProfile.RunPhases.OfType<Melt>().ToList();
            BasicRunDetails basicRunDetails = this.ExtractBasicRunDetailsForMelt(Experiment, false, true);

            ObservableCollection<Target> cyclingTargets = GetFilteredTargets();

            // No target has melt data available, so the failure event is raised and no report
            // sources are published.
            if (cyclingTargets.Any() == false)
            {
                EventAggregator.GetEvent<MeltAnalysisFailedEvent>().Publish(new AnalysisControllerArgs(ExperimentControllerId));
                return;
            }

            #region Loops for all the targets
            var normalizedFilteredTubes = new ObservableCollection<INormalizedTube>(filteredTubes);

            // An empty tube list keeps the previous normalized melt results rather than replacing
            // them with nothing.
            if (normalizedFilteredTubes.Count > 0)
            {
                BasicQuantificationAnalysis.NormalizedMeltResults = normalizedFilteredTubes;
            }

            var qualifiedCyclingTargets = new ObservableCollection<Target>();
            var calculationFailedTargets = new ObservableCollection<Target>();

            foreach (Target selectedTarget in cyclingTargets)
            {
                try
                {
                    // Old peaks are cleared first, so a target skipped for insufficient data or
                    // failing later shows no stale peaks.
                    EmptyMeltAnalysisResults(selectedTarget);

                    FailureObject fo = CalculationManager.CheckMeltBasicRunDataSufficiency(selectedTarget, meltPhases.ToArray(), basicRunDetails, filteredTubes.ToArray(), GetAnalysisReader);
                    // Targets with insufficient data are skipped silently: neither qualified nor
                    // listed as failed in the report.
                    if (fo.ErrorOccurred == true)
                    {
                        continue;
                    }

                    RegulationType regulationType;
                    
                    // Must run before the lookup below, which indexes MeltSettings by this target
                    // and throws if the entry is missing.
                    AddMeltSettingsForTarget(selectedTarget);
                    // The regulation type's description, with spaces removed, is parsed
                    // case-insensitively into RegulationType. If parsing or parameter validation
                    // fails, the calculation is skipped but the target still counts as qualified.
                    if (Enum.TryParse(Utilities.GetEnumDescription(BasicQuantificationAnalysis.NormalizationSettings[selectedTarget].RegulationTypes.GetValueOrDefault()).Replace(" ", string.Empty), true, out regulationType) &&
                        QuantificationAnalysisUtilities.TargetMeltParametersValidation(BasicQuantificationAnalysis.MeltSettings[selectedTarget], regulationType, this.CQDetermination))
                    {

                        FailureObject meltFailureState =
                            CalculationManager.CalculateMeltAnalysisForTargetSetting(basicRunDetails,
                                new List<Melt>(meltPhases), new List<Tube>(filteredTubes), null, this.GetAnalysisReader,
                                this.BasicQuantificationAnalysis, false, false, 0.0, false, selectedTarget, false, string.Empty, false, assayTypesForNoNormalization, ref mappedTargets);

                        if (meltFailureState.ErrorOccurred)
                        {
                            calculationFailedTargets.Add(selectedTarget);
                            continue;
                        }
                    }
                    qualifiedCyclingTargets.Add(selectedTarget);
                }
                catch (Exception)
                {
                    // Any exception for one target is logged and that target is listed as failed;
                    // the loop carries on with the rest.
                    MessageLogger.WriteLine("Exception while performing melt analysis for target " + selectedTarget.DisplayName);
                    EmptyMeltAnalysisResults(selectedTarget);
                    calculationFailedTargets.Add(selectedTarget);
                }
            }
            #endregion

            if (qualifiedCyclingTargets.Count == 0)
            {
                EventAggregator.GetEvent<MeltAnalysisFailedEvent>().Publish(new AnalysisControllerArgs(ExperimentControllerId));
            }

            //Push the report data sources for melt analysis report
            AddMeltCurvesToReportDataPayload(qualifiedCyclingTargets, meltPhases, filteredTubes);
            AddMeltPeakCurvesToReportDataPayload(qualifiedCyclingTargets, meltPhases);

            //Adding nativemeltsettings report data sources
            ReportDataSource nativeMeltSettings = new ReportDataSource(PrefixDatasourceName(Constants.NativeMeltSettingsReportDataSet), BasicQuantificationAnalysis.MeltSettings);
            // Dictionary.Add throws when the key already exists, so the report source collection
            // must be emptied before each melt analysis that reaches this point.
            reportDataSources.Add(PrefixDatasourceName(Constants.NativeMeltSettingsReportDataSet), nativeMeltSettings);
            ReportDataSource nativeMeltAcquisitionFailures = new ReportDataSource(PrefixDatasourceName(Constants.MeltAcquisitionFailureReportDataSet), calculationFailedTargets);
            reportDataSources.Add(PrefixDatasourceName(Constants.MeltAcquisitionFailureReportDataSet), nativeMeltAcquisitionFailures);

            //If not all tubes were in the calculation method, the analysis is not valid for all targets
            MeltAnalysisForAllSettingsPerformed = qualifiedCyclingTargets.SelectMany(t => t.AcquisitionPoints, (t, a) => a.Id).Count() == Experiment.MeltAcquisitionPoints.Count;
            
            EventAggregator.GetEvent<MeltAnalysisDoneEvent>().Publish(new AnalysisControllerArgs(ExperimentControllerId));
        }
#endif

        /// <summary>
        /// Empties the content of the MeltPeaks collection for all tube results.
        /// </summary>
        /// <param name="selectedTarget"> Target for which the melt peaks need to be emptied.</param>
        public virtual void EmptyMeltAnalysisResults(Target selectedTarget)
        {
            // Null entries in the tube results are skipped; only the matching target's peaks are
            // replaced with an empty collection.
            for (int tubeIndex = 0; tubeIndex < BasicQuantificationAnalysisBase.AnalysisTubeResults.Count(); tubeIndex++)
            {
                if (BasicQuantificationAnalysisBase.AnalysisTubeResults[tubeIndex] != null)
                {
                    ObservableCollection<MeltResultsDetails> tubeMeltResults = BasicQuantificationAnalysisBase.AnalysisTubeResults[tubeIndex].MeltResults;
                    MeltResultsDetails targetMeltResult = tubeMeltResults.FirstOrDefault(x => x.Target.Id == selectedTarget.Id);
                    if (targetMeltResult != null)
                        targetMeltResult.MeltPeaks = new ObservableCollection<double?>();
                }
            }
        }

        /// <summary>
        /// Are Melt Phases present in the experiment.
        /// This should only validate for the plate setting if the InstrumentConfig want it.
        /// </summary>
        public virtual bool AreMeltPhasesPresent()
        {
            if (Experiment == null)
            {
                return false;
            }

            // Throws when the experiment has no run profile; only a null experiment is handled.
            return Experiment.RunProfile.RunPhases.Any(rp => rp is Melt);
        }

        /// <summary>
        /// Returns the validation results of the properties for each target
        /// </summary>
        public virtual Dictionary<Target, PropertiesValidationResults> PropertiesValidationForTargets
        {
            get { return propertiesValidationResults; }
        }

        /// <summary>
        /// This function controls if a pdr is valid or invalid.
        /// </summary>
        /// <param name="target">Given target for which PDR need to be checked.</param>
        /// <param name="propertyInfo">Include properties which has to be compared</param>
        /// <param name="isInvalid">checks whether the pdr is valid or invalid</param>
        /// <returns>true if propertyinfo value is changed else false</returns>
        public virtual bool TrySetValidationForTarget(Target target, System.Reflection.PropertyInfo propertyInfo, bool isInvalid)
        {
            // Returns false without changing anything when the target has no validation entry, the
            // property type is not accepted, or no analysis exists.
            if (target == null || propertyInfo == null || !this.IsCompatiblePropertyType(propertyInfo) ||
                this.propertiesValidationResults.ContainsKey(target) == false || Analysis == null)
            {
                return false;
            }
            else
            {
                // SetValue throws error for string property
                propertyInfo.SetValue(this.propertiesValidationResults[target], isInvalid, null);
                SetIsAnalysisValid();
            }

            this.SetAggregatedResultsValidationResults(target, isInvalid);
            // Invalid normalization, filter data or Cq thresholds make existing Cq values
            // meaningless, so they are nulled right away.
            if (this.propertiesValidationResults[target].IsNormalizationOrFilterDataInvalid || this.propertiesValidationResults[target].AreCqThresholdsInvalid)
            {
                this.ChangeCqValuesToNull(target);
            }
            if(this.propertiesValidationResults[target].AreMeltThresholdsInvalid)
            {
                this.EmptyMeltAnalysisResults(target);
            }
            return true;
        }

        // Left out (README): the melt report curves of the variant built on CalculationManager, which exists nowhere; QuantificationAnalysisControllerBase.Members.cs draws them with AddMeltPeakCurvesForTarget (QuantificationAnalysisControllerBase.MeltPeakReportCurves.cs).
#if CALCULATION_MANAGER_VARIANT
        /// <summary>
        /// Generates report data sources for melt curves and updates the analysisReportDataSources
        /// </summary>
        /// <param name="cyclingTargets">Cycling Targets in this run.</param>
        /// <param name="meltPhases">Melt phases present for this run.</param>
        /// <param name="filteredTubes">Filtered tubes present in the run</param>
        private void AddMeltCurvesToReportDataPayload(ObservableCollection<Target> cyclingTargets, List<Melt> meltPhases, List<Tube> filteredTubes)
        {
            var meltCurves = new List<MeltDataCurves>();

            // Targets with no mapped melt phase add no curves.
            cyclingTargets.ForEach(t =>
            {
                var meltTargetResults = new MeltResults();
                Melt meltPhase = GetMeltPhase(meltPhases, t);
                if (meltPhase != null)
                {
                    CalculationManager.GetMeltResults(new List<Target> { t }, new List<Melt> { meltPhase }, paraMeltResults => PopulateMeltTargetResults(meltTargetResults, paraMeltResults), filteredTubes.ToArray());
                    meltCurves.AddRange(GetMeltDataCurves(meltTargetResults, GetMeltPhase(meltPhases, t)));
                }
            });
            ReportDataSource meltTargetResultsReportSource = new ReportDataSource(PrefixDatasourceName(Constants.MeltCurvesReportDataSet), meltCurves);
            reportDataSources.Add(PrefixDatasourceName(Constants.MeltCurvesReportDataSet), meltTargetResultsReportSource);
        }

        /// <summary>
        /// Generates report data sources for melt peak curves and updates the analysisReportDataSources
        /// </summary>
        /// <param name="cyclingTargets">Cycling Targets in this run.</param>
        /// <param name="meltPhases">Melt phases present for this run.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "ZW: Refactoring needed.")]
        private void AddMeltPeakCurvesToReportDataPayload(ObservableCollection<Target> cyclingTargets, List<Melt> meltPhases)
        {
            // Only tubes marked Include feed the peak curves, unlike the melt curves, which use
            // all filtered tubes.
            var filteredNormalizedMeltTubes = BasicQuantificationAnalysisBase.NormalizedMeltResults.Where(t => t.Include).ToList();

            var meltPeakCurves = new List<MeltPeakDataCurves>();

            cyclingTargets.ForEach(t =>
            {
                MeltResults meltTargetResults = new MeltResults();
                Melt meltPhase = GetMeltPhase(meltPhases, t);
                if (meltPhase != null)
                {
                    CalculationManager.GetMeltResults(new List<Target> { t }, new List<Melt> { meltPhase }, paraMeltResults => PopulateMeltTargetResults(meltTargetResults, paraMeltResults), filteredNormalizedMeltTubes.Cast<Tube>().ToArray());
                    meltPeakCurves.AddRange(GetMeltPeakDataCurves(meltTargetResults, GetMeltPhase(meltPhases, t)));
                }
            });
            ReportDataSource meltTargetResultsReportSource = new ReportDataSource(PrefixDatasourceName(Constants.MeltPeakCurvesReportDataSet), meltPeakCurves);
            reportDataSources.Add(PrefixDatasourceName(Constants.MeltPeakCurvesReportDataSet), meltTargetResultsReportSource);
        }
#endif

        /// <summary>
        /// Updates mappings from targets to melt settings in Basic Quant Analysis for unique targets, retaining previously set melt settings (if present)
        /// </summary>
        /// <param name="target">Target for which settings will be added</param>
        private void AddMeltSettingsForTarget(Target target)
        {
            // Base analysis provides a default MeltSettings when target doesn't have specific MeltSettings
            if (!BasicQuantificationAnalysisBase.MeltSettings.ContainsKey(target))
            {
                // Existing settings are kept, so user edits survive re-analysis; only new targets
                // get defaults.
                BasicQuantificationAnalysis.MeltSettings.Add(target, this.GetMeltSettings());
            }
        }

        /// <summary>
        /// Clears all tube results for the certain experiment
        /// </summary>
        private void ClearAnalysisTubeResults()
        {
            // Copied with ToList before removing so the collection is not changed while being
            // enumerated. Only results whose tube belongs to this experiment controller are
            // removed.
            foreach (TubeResults tubeResult in BasicQuantificationAnalysisBase.AnalysisTubeResults.Where(tr => tr?.Tube != null && Experiment.Runs.Any(run => run.Tubes.Contains(tr.Tube))).ToList())
            {
                BasicQuantificationAnalysisBase.AnalysisTubeResults.Remove(tubeResult);
            }

            // The remaining results, from other controllers, are cleared but kept. Null entries
            // are not expected here.
            BasicQuantificationAnalysisBase.AnalysisTubeResults.ForEach(tubeResult => tubeResult.Clear());
        }
        #endregion
    }
}

/*
 * Reacts to target and tube changes for the quantification analysis. It clears the "analysis
 * performed" flags and cached sample results, reloads the target-to-melt mapping into
 * mappedTargets, and brings the per-target validation results and melt settings in line with the
 * experiment. It also rebuilds the per-tube quantification result rows from the Cq values and
 * normalized curves. Several handlers end by publishing TargetsChangedByAnalysisControllerEvent
 * with this controller's UniqueId. GetAnalysisSettings turns each target's settings into display
 * strings for a report row, using "N/A" for options that are switched off.
 */
namespace Dalsario.AnalysisLibrary.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Threading;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Presentation.Converters;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Events.Analysis;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.ObjectModel.DataSources;
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.AnalysisLibrary.Utils;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Extensions;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.PluginInterface.Interfaces;

    using AcquisitionOrigin = Dalsario.ObjectModel.Enums.AcquisitionOrigin;
    using InfrastructureResources = Dalsario.Infrastructure.Resources;

    /// <summary>
    /// Handles the interaction between the viewmodels and all other classes for the quantification analysis.
    /// </summary>
    public abstract partial class QuantificationAnalysisControllerBase : ServiceBase, IQuantificationAnalysisControllerBase, IAnalysisController
    {
        /// <summary>
        /// Gets the analyze settings.
        /// </summary>
        /// <param name="normalisationSettings">
        /// The Normalization Settings, mapped against Targets.
        /// </param>
        /// <returns>The analysis settings.</returns>
        private List<AnalysisSettings> GetAnalysisSettings(
            IDictionary<Target, NormalizationSettings> normalisationSettings)
        {
            // Builds one AnalysisSettings row per experiment target. normalisationSettings must
            // hold an entry for every target in Experiment.Targets, because the IDictionary
            // indexer throws KeyNotFoundException for a missing key.
            var analysisSettings = new List<AnalysisSettings>();
            var enumValueToStringConverter = new AttributedEnumValueToStringConverter();
            // Clone gives a separate CultureInfo instance, which is used only for the percentage
            // formatting below; other numbers are formatted with CultureInfo.CurrentCulture
            // directly.
            CultureInfo currentCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();

            foreach (Target target in this.Experiment.Targets)
            {
                var settings = new AnalysisSettings();
                settings.Target = target.Name;
                // GetValueOrDefault turns a missing threshold into 0, so an unset threshold is
                // shown as "0" rather than "N/A".
                settings.Threshold = this.basicQuantificationAnalysisBase.FluorescenceThreshold[target].GetValueOrDefault()
                    .ToString(CultureInfo.CurrentCulture);
                settings.RemoveNonAmplifiedCurves = normalisationSettings[target].RemoveNonAmplifiedCurves
                    ? InfrastructureResources.Labels.Yes : InfrastructureResources.Labels.Unchecked;
                // The NTC and reaction efficiency thresholds are shown only when non-amplified
                // curve removal is on, as a percentage passed through FormatSmallerThan; when it
                // is off, "N/A" is written whatever threshold is stored.
                settings.NTCThreshold = normalisationSettings[target].RemoveNonAmplifiedCurves
                    ? ReportUtils.FormatSmallerThan(
                        ReportUtils.FormatPercentage(normalisationSettings[target].NTCThreshold, "N/A", currentCulture))
                    : "N/A";
                settings.ReactionEfficiencyThreshold = normalisationSettings[target].RemoveNonAmplifiedCurves
                    ? ReportUtils.FormatSmallerThan(
                        ReportUtils.FormatPercentage(
                            normalisationSettings[target].ReactionEfficiencyThreshold,
                            "N/A",
                            currentCulture))
                    : "N/A";
                // These four label lines are fixed resource strings and are the same for every
                // target.
                settings.RemoveNTCLabelFirstLine = Labels.Analysis_Remove;
                settings.RemoveNTCLabelSecondLine = Labels.Analysis_RemoveSecond;
                settings.RemoveNTCLabelThirdLine = Labels.Analysis_RemoveThird;
                settings.RemoveNTCLabelFourthLine = Labels.Analysis_RemoveFourth;
                settings.LeftThreshold = FormatNullableDecimal(this.basicQuantificationAnalysisBase.LeftThreshold[target]);
                settings.StartNormalizationFromCycle =
                    FormatNullableInteger(normalisationSettings[target].StartNormalizationFromCycle);
                settings.SlopeCorrection = normalisationSettings[target].UseSlopeCorrection
                    ? InfrastructureResources.Labels.Yes : InfrastructureResources.Labels.Unchecked;
                settings.DynamicTubeNormalization = normalisationSettings[target].UseDynamicTube
                    ? InfrastructureResources.Labels.Yes : InfrastructureResources.Labels.Unchecked;
                // The filter enum is turned into text by the attributed converter using
                // CurrentUICulture, while the numeric values in this row use CurrentCulture.
                settings.DigitalFilter =
                    (string)
                    enumValueToStringConverter.Convert(
                        normalisationSettings[target].Filter, typeof(string), null, CultureInfo.CurrentUICulture);
                settings.IsCropCyclesEnabled = normalisationSettings[target].AreCropCycleOptionsEnabled
                    ? InfrastructureResources.Labels.Yes : InfrastructureResources.Labels.Unchecked;
                settings.CropCycleBeforeLabel = Labels.Analysis_CropCyclesSecond;
                // Both crop boundaries show "N/A" while crop options are disabled; otherwise their
                // nullable cycle numbers go through FormatNullableInteger.
                settings.RemoveDataBeforeCycle = !normalisationSettings[target].AreCropCycleOptionsEnabled
                    ? "N/A" : FormatNullableInteger(normalisationSettings[target].CropFromStart);
                settings.CropCycleAfterLabel = Labels.Analysis_CropCyclesThird;
                settings.RemoveDataAfterCycle = !normalisationSettings[target].AreCropCycleOptionsEnabled
                    ? "N/A" : FormatNullableInteger(normalisationSettings[target].CropToEnd);
                // This flag keeps the raw bool, unlike the other switches in this row, which are
                // turned into Yes/Unchecked labels.
                settings.IsIgnoreFirstCyclesEnabled = normalisationSettings[target].UseIgnoreFirst;
                // When enabled, the ignore-first value is read from StartNormalizationFromCycle,
                // the same source used for StartNormalizationFromCycle above.
                settings.IgnoreFirstCycles = !normalisationSettings[target].UseIgnoreFirst ? "N/A" : FormatNullableInteger(normalisationSettings[target].StartNormalizationFromCycle);
                settings.IsAdjustTakeOffPointsEnabled = normalisationSettings[target].IsTakeOffPointAdjustmentEnabled
                    ? InfrastructureResources.Labels.Yes : InfrastructureResources.Labels.Unchecked;
                settings.IfTakeOffSmallerThanLabel = Labels.Analysis_IfTakeOffSmallerThan;
                // The take-off threshold and the take-off cycle both depend on
                // IsTakeOffPointAdjustmentEnabled; when it is off, both columns show "N/A".
                settings.TakeOffPointCycleThreshold = normalisationSettings[target].IsTakeOffPointAdjustmentEnabled
                    ? ReportUtils.FormatSmallerThan(FormatNullableDecimal(normalisationSettings[target].MinTakeoffPoint))
                    : "N/A";
                settings.UseTakeOffCycleLabel = Labels.Analysis_UseTakeOffCycle;
                settings.AdjustTakeOffPointsTakeOffCycle = normalisationSettings[target].IsTakeOffPointAdjustmentEnabled
                    ? FormatNullableDecimal(normalisationSettings[target].TakeoffSetValue)
                    : "N/A";

                // Melt columns are filled only when melt phases exist and MeltSettings has an
                // entry for this target; if either check fails, all three melt columns get "N/A".
                if (AreMeltPhasesPresent() && this.basicQuantificationAnalysisBase.MeltSettings.ContainsKey(target))
                {
                    settings.DetermineMeltPeaks = this.basicQuantificationAnalysisBase.MeltSettings[target].DetermineMeltPeaks
                                                      ? InfrastructureResources.Labels.Yes
                                                      : InfrastructureResources.Labels.Unchecked;
                    // With no stored value, FormatNullableDecimal receives null; with a value, the
                    // number is printed with CurrentCulture ToString.
                    settings.MeltPeakThreshold = !this.basicQuantificationAnalysisBase.MeltSettings[target].MeltPeakThreshold.HasValue
                                                     ? FormatNullableDecimal(
                                                         this.basicQuantificationAnalysisBase.MeltSettings[target]
                                                             .MeltPeakThreshold)
                                                     : this
                                                           .basicQuantificationAnalysisBase.MeltSettings[target]
                                                           .MeltPeakThreshold.GetValueOrDefault()
                                                           .ToString(CultureInfo.CurrentCulture);
                    settings.MeltTemperatureThreshold = FormatTemperature(this.basicQuantificationAnalysisBase.MeltSettings[target].MeltTemperatureThreshold);
                }
                else
                {
                    settings.DetermineMeltPeaks = "N/A";
                    settings.MeltPeakThreshold = "N/A";
                    settings.MeltTemperatureThreshold = "N/A";
                }

                analysisSettings.Add(settings);
            }

            return analysisSettings;
        }

        #region Methods

        /// <summary>
        /// Handler for the event TargetsChangedEvent
        /// </summary>
        /// <param name="idArgument">
        /// The idArgument.
        /// </param>
        private void OnTargetAssignementChanged(ControllerIdArgument idArgument)
        {
            // A change in target assignment invalidates both quantification and melt results and
            // drops the cached sample results, so all of them must be recomputed.
            this.QuantificationAnalysisForAllSettingsPerformed = false;
            this.basicQuantificationAnalysisBase.AnalysisSampleResults = null;
            this.MeltAnalysisForAllSettingsPerformed = false;

            // The mapping is refreshed first, so that validation reconciliation, result
            // initialization and listeners of the published event all see the current
            // target-to-melt assignment.
            this.mappedTargets = this.mappedTargetService.GetMappedMeltTargets(this.experiment);
            this.ReevaluatePropertiesValidationForTargets();

            this.PerformInitializeAggregatedQuantificationResults();

            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(
                new ControllerIdArgument(this.UniqueId));
        }

        /// <summary>
        /// Handler for the event NameChanged.
        /// </summary>
        /// <param name="idArgument">
        /// The idArgument.
        /// </param>
        private void OnTargetInformationChangedEvent(ControllerIdArgument idArgument)
        {
            // Unlike an assignment change, this keeps AnalysisSampleResults and skips validation
            // reconciliation and result initialization; it only resets the flags, reloads the
            // mapping and publishes.
            this.QuantificationAnalysisForAllSettingsPerformed = false;
            this.MeltAnalysisForAllSettingsPerformed = false;

            this.mappedTargets = this.mappedTargetService.GetMappedMeltTargets(this.experiment);
            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(
                new ControllerIdArgument(this.UniqueId));
        }

        /// <summary>
        /// Handler for TargetsChanged event.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        private void OnTargetsCollectionChanged(TargetCollectionChangedEventArgument args)
        {
            // Add and Remove adjust the per-target settings and then reinitialize the aggregated
            // results. Clear and TypeChanged only rebuild the melt settings from a fresh mapping.
            // Any other action is ignored.
            switch (args.Action)
            {
                case TargetCollectionChangedAction.Add:
                    this.GenerateSettingsForTargets(args.Targets);
                    this.PerformInitializeAggregatedQuantificationResults();
                    break;
                case TargetCollectionChangedAction.Remove:
                    this.RemoveSettingsForTargets(args.Targets);
                    this.PerformInitializeAggregatedQuantificationResults();
                    break;
                case TargetCollectionChangedAction.Clear:
                case TargetCollectionChangedAction.TypeChanged:
                    this.UpdateMeltSettingsForTarget();
                    break;
            }
        }

        /// <summary>
        /// Handler for TubeChanged event.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void OnTubeChanged(ControllerIdArgument obj)
        {
            // The tube work runs only when BeginContractsRelaxation returns true.
            if (Contract.BeginContractsRelaxation())
            {
                this.QuantificationAnalysisForAllSettingsPerformed = false;
                this.basicQuantificationAnalysisBase.AnalysisSampleResults = null;
                // Each tube result is rebound to the tube at the same Position in the first run.
                // The old tube's IsSelected value is copied onto the new tube before the swap, so
                // selection survives. Results with no matching position keep their old tube
                // reference.
                foreach (TubeResults tubeResults in this.basicQuantificationAnalysisBase.AnalysisTubeResults)
                {
                    Tube targetTube = this.experiment.Runs[0].Tubes.FirstOrDefault(t => t.Position == tubeResults.Tube.Position);

                    if (targetTube != null)
                    {
                        targetTube.IsSelected = tubeResults.Tube.IsSelected;
                        tubeResults.Tube = targetTube;
                    }
                }
            }
        }

        /// <summary>
        /// Handler for TubeInformationChanged event.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void OnTubeInformationChanged(ControllerIdArgument obj)
        {
            this.QuantificationAnalysisForAllSettingsPerformed = false;
            this.basicQuantificationAnalysisBase.AnalysisSampleResults = null;
        }

        /// <summary>
        /// This method performs the quantification analysis.
        /// </summary>
        private void PerformInitializeAggregatedQuantificationResults()
        {
            // Aggregated results are initialized only when the run has finished with enough
            // fluorescence; otherwise nothing happens and the existing state is kept.
            if (this.RunFinishedAndEnoughFluorescence)
            {
                this.InitializeAggregatedQuantificationResults();
            }
        }

        /// <summary>
        /// This method updates the <see cref="propertiesValidationResults"/> dictionary with targets
        /// of current experimentRun.
        /// </summary>
        private void ReevaluatePropertiesValidationForTargets()
        {
            // The condition is the reverse of the one in OnTubeChanged: reconciliation runs only
            // when BeginContractsRelaxation returns false.
            if (!Contract.BeginContractsRelaxation())
            {
                ObservableCollection<Target> filteredTargets = this.GetFilteredTargets();

                // Keys are gathered first and removed in a second loop, because the first loop is
                // enumerating the same collection it would otherwise modify.
                var removedKeys = new List<Target>();
                foreach (KeyValuePair<Target, PropertiesValidationResults> targetValuePair in
                    this.propertiesValidationResults)
                {
                    if (!filteredTargets.Contains(targetValuePair.Key))
                    {
                        removedKeys.Add(targetValuePair.Key);
                    }
                }

                foreach (Target removedKey in removedKeys)
                {
                    this.propertiesValidationResults.Remove(removedKey);
                }

                // New filtered targets get empty validation results, while targets already present
                // keep theirs. For example, filtered targets {A, B} and existing keys {B, C}: C is
                // removed, A is added with empty results and B is left unchanged.
                foreach (Target target in filteredTargets)
                {
                    if (!this.propertiesValidationResults.ContainsKey(target))
                    {
                        this.propertiesValidationResults.Add(target, this.GetEmptyPropertiesValidationResults());
                    }
                }
            }
        }

        /// <summary>
        /// The remove melt settings for target.
        /// </summary>
        /// <param name="target">
        /// The target.
        /// </param>
        private void RemoveMeltSettingsForTarget(Target target)
        {
            // The presence check reads basicQuantificationAnalysisBase.MeltSettings, while the
            // removal goes through the BasicQuantificationAnalysis property. After removal, the
            // melt threshold invalid flag is cleared so no stale error remains for the target. If
            // the target has no melt settings, nothing happens.
            if (this.basicQuantificationAnalysisBase.MeltSettings.ContainsKey(target))
            {
                this.BasicQuantificationAnalysis.MeltSettings.Remove(target);
                if (this.PropertiesValidationForTargets.ContainsKey(target))
                {
                    this.PropertiesValidationForTargets[target].AreMeltThresholdsInvalid = false;
                }
            }
        }

        /// <summary>
        /// The update analysis tube results.
        /// </summary>
        private void UpdateAnalysisTubeResults()
        {
            // Runs only when BeginContractsRelaxation returns true. It builds a fresh result row
            // for each cycling acquisition of every in-use tube in the first run.
            if (Contract.BeginContractsRelaxation())
            {
                foreach (Tube tube in this.Experiment.Runs[0].Tubes.GetInUseTubes())
                {
                    var currentQuantificationResults = new ObservableCollection<QuantificationResultsDetails>();

                    // Only acquisitions whose origin is Cycling produce rows; acquisitions from
                    // other origins are skipped.
                    foreach (AcquisitionInformation acquisitionInformation in
                        tube.AcquisitionInformations.Where(a => a.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling))
                    {
                        var quantificationResultDetail = new QuantificationResultsDetails
                                                             {
                                                                 Target = acquisitionInformation.Target,
                                                                 TubeIsSelected = tube.IsSelected,
                                                                 EmptySymbol =
                                                                     ConstantValues.EmptySymbol
                                                             };

                        SerializableDictionary<Target, double> cqValueByTargetPerTube;
                        // CQValues is keyed by tube.Position - 1, so the tube at position 1 reads
                        // key 0. If the key is missing, cqValueByTargetPerTube stays null and the
                        // Cq is reported as null.
                        this.Analysis.CQValues.TryGetValue(tube.Position - 1, out cqValueByTargetPerTube);
                        if (cqValueByTargetPerTube != null)
                        {
                            double cqValue;
                            // If the tube has Cq values but none for this target, the Cq
                            // is reported as null rather than 0.
                            if (cqValueByTargetPerTube.TryGetValue(acquisitionInformation.Target, out cqValue))
                            {
                                quantificationResultDetail.CqValue = cqValue;
                            }
                            else
                            {
                                quantificationResultDetail.CqValue = null;
                            }
                        }
                        else
                        {
                            quantificationResultDetail.CqValue = null;
                        }

                        // First throws InvalidOperationException when
                        // NormalizedQuantificationResults has no entry for this tube, so
                        // normalized results must exist for every in-use tube before this method
                        // runs.
                        quantificationResultDetail.NormalizedCurve =
                            this.basicQuantificationAnalysisBase.NormalizedQuantificationResults.First(
                                tr => tr.Tube == tube).TargetAndNormCurves[
                                    acquisitionInformation.Target];

                        currentQuantificationResults.Add(quantificationResultDetail);
                    }

                    // A tube that already has results gets its QuantificationResults replaced with
                    // the new collection; a tube without results gets a new TubeResults from
                    // GetNewTubeResults, which is appended. Results for tubes that are no longer
                    // in use are not removed here.
                    TubeResults tubeResults = this.basicQuantificationAnalysisBase.AnalysisTubeResults.FirstOrDefault(
                        tr => tr.Tube == tube);

                    if (tubeResults == null)
                    {
                        TubeResults newTubeResults = this.GetNewTubeResults();

                        newTubeResults.Tube = tube;
                        newTubeResults.QuantificationResults = currentQuantificationResults;

                        this.basicQuantificationAnalysisBase.AnalysisTubeResults.Add(newTubeResults);
                    }
                    else
                    {
                        tubeResults.QuantificationResults = currentQuantificationResults;
                    }
                }
            }
        }

        /// <summary>
        /// The update melt settings for target.
        /// </summary>
        private void UpdateMeltSettingsForTarget()
        {
            // For each mapped target, a null or empty melt name removes its melt settings and any
            // other value adds them. The event is published once, after the loop, whatever the
            // mapping holds.
            this.mappedTargets = this.mappedTargetService.GetMappedMeltTargets(this.experiment);

            foreach (KeyValuePair<Target, string> targetMapping in this.mappedTargets)
            {
                if (string.IsNullOrEmpty(targetMapping.Value))
                {
                    this.RemoveMeltSettingsForTarget(targetMapping.Key);
                }
                else
                {
                    this.AddMeltSettingsForTarget(targetMapping.Key);
                }
            }

            this.EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Publish(
                new ControllerIdArgument(this.UniqueId));
        }
        #endregion
    }
}

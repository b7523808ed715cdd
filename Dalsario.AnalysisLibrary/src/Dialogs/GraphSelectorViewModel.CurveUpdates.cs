namespace Dalsario.AnalysisLibrary.Dialogs
{
    #region Includes

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Events.Analysis;
    using Controls.CurveControl.CurveHelper;

    using DataTypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

    using Ralsatra.ApplicationFramework.Foundation;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using DataTypes.Compatibility;
    using Events;
    using Utils;

    using Dalsario.Infrastructure.Resources;

    #endregion Includes

    #region GraphSelectorViewModel Class

    /// <summary>
    /// Descriptions of the task, to provide a graphic GUI to select curves.
    /// </summary>
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        #region Private Methods

        /// <summary>
        ///     Updates the raw data based on the experiment.
        /// </summary>
        protected virtual void UpdateRawData()
        {
            // Only the lists are emptied. Target keys stay, so a target with no new curves keeps
            // an empty list instead of being dropped.
            this.curvesAvailableForAddition[CurveType.RawData].ForEach(kvp => kvp.Value.Clear());

            // Uses only the first run. An experiment with no runs throws here.
            foreach (var tube in this.AnalysisController.Experiment.Runs[0].Tubes)
            {
                foreach (var information in tube.AcquisitionInformations.Where(information => information.Acquisition.AcquisitionOrigin == Dalsario.ObjectModel.Enums.AcquisitionOrigin.Cycling))
                {
                    // Raw curves use cycle numbers as the x axis: 1 up to the number of points,
                    // one step per cycle.
                    this.UpdateTargetsAndCurves(CurveType.RawData, information.Target, information.FluorescenceCurve, tube, information.Acquisition.AcquisitionPointID, 1, information.FluorescenceCurve.Data.Count, 1);
                }
            }
        }

        /// <summary>
        ///     Updates the normalized data based on the experiment, fires all events.
        /// </summary>
        protected virtual void UpdateNormalizedData()
        {
            // A null target means every target is rebuilt.
            this.UpdateNormalizedData(null);
        }

        /// <summary>
        /// Updates the normalized data for a certain target or if none, for all.
        /// </summary>
        /// <param name="target">The target to update, when null all will be updated</param>
        protected virtual void UpdateNormalizedData(Target target)
        {
            // Clears only the lists of the requested target, leaving the normalized curves of
            // other targets intact.
            this.curvesAvailableForAddition[CurveType.NormalizedData]
                .Where(kvp => target == null || kvp.Key.Target.Equals(target))
                .ForEach(kvp => kvp.Value.Clear());

            foreach (var tubeResults in this.TubeResults)
            {
                foreach (var result in tubeResults.QuantificationResults.Where(r => target == null || r.Target.Equals(target)))
                {
                    // Results without a normalized curve add nothing, so a target can end with an
                    // empty list.
                    if (result.NormalizedCurve != null)
                    {
                        // The target's normalization settings must exist, otherwise the indexer
                        // fails. The x axis runs over cycles 1 to the number of points.
                        this.UpdateTargetsAndCurves(
                            this.Analysis.NormalizationSettings[result.Target], 
                            CurveType.NormalizedData, 
                            result.Target, 
                            result.NormalizedCurve, 
                            tubeResults.Tube, 
                            result.Target.AcquisitionPointId, 
                            1, 
                            result.NormalizedCurve.Data.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the melt curves based on the melt peak analysis (which is triggered by the curve analysis).
        /// </summary>
        protected virtual void UpdateMeltPeakCurves()
        {
            // clear old data
            this.curvesAvailableForAddition[CurveType.MeltPeak].ForEach(kvp => kvp.Value.Clear());

            // Get the appropriate melt phases
            var meltPhases = this.AnalysisController.Experiment.RunProfile.RunPhases.Where(phase => phase.PhaseTypesType == RunPhaseTypes.Melt).Cast<Melt>().ToList();
            // These mapped names, looked up by target below, become the acquisition point of each
            // melt peak curve. A melt result whose target is not in the map throws
            // KeyNotFoundException.
            var mappedMeltTargets = this.AnalysisController.MappedMeltTargets; // For later renaming

            // Returns after the clear above, so the melt peak lists end up empty rather than
            // holding curves from an earlier run profile.
            if (!meltPhases.Any())
            {
                // no warnings if no melt phases involved
                return;
            }
            
            // Update melt peak curves with adapting the range and the speed to the curve data
            // This is required for the temperature axis to be proper scaled
            foreach (var tubeResults in this.TubeResults)
            {
                foreach (var resultCurve in tubeResults.MeltResults)
                {
                    // Results with no matching melt phase are skipped without a curve.
                    var meltPhase = this.AnalysisController.GetMeltPhase(meltPhases, resultCurve.Target);

                    if (meltPhase != null)
                    {
                        // A missing TemperatureDelta falls back to 1 so the division below has a
                        // non-zero divisor. A stored delta of 0 is not caught here.
                        var delta = meltPhase.TemperatureDelta ?? 1; // no div by 0
                        var range = Math.Floor((Math.Abs(meltPhase.StartTemperature.GetValueOrDefault() - meltPhase.EndTemperature.GetValueOrDefault()) / delta));

                        // Divides the step count by (4 * steps - 3), so delta becomes a fraction
                        // of one temperature step. Example: start 95, end 65, delta 0.5 gives 60
                        // steps, then 60 / 237 ≈ 0.253 and delta ≈ 0.127. A phase whose start
                        // equals its end gives 0 steps, 0 / -3 and a delta of zero.
                        range /= 4 * range - 3; // determine index where the curve really ends
                        delta *= range;
                            
                        if (meltPhase.StartTemperature.GetValueOrDefault() > meltPhase.EndTemperature.GetValueOrDefault())
                        {
                            // The interval is signed so the temperature axis runs from start to
                            // end in the phase's own direction, including a falling melt.
                            delta *= -1; // if we have a negative range
                        }

                        this.UpdateTargetsAndCurves(
                            CurveType.MeltPeak, 
                            resultCurve.Target, 
                            resultCurve.NormalizedCurve, 
                            tubeResults.Tube, 
                            mappedMeltTargets[resultCurve.Target], 
                            meltPhase.StartTemperature.GetValueOrDefault(), 
                            meltPhase.EndTemperature.GetValueOrDefault(), 
                            delta);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the melt peak curves based on the melt curves. (which is triggered by the curve analysis).
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "JD: A refactoring could cause several problem at this state.")]
        protected virtual void UpdateMeltRawData()
        {
            // Get the appropriate melt phases to retrieve the speed of the steps
            var meltPhases = this.AnalysisController.Experiment.RunProfile.RunPhases.Where(phase => phase.PhaseTypesType == RunPhaseTypes.Melt).Cast<Melt>().ToList();
            var mappedMeltTargets = this.AnalysisController.MappedMeltTargets; // For later renaming

            // if no melt phases are existing -> we cannot guess the speed of the steps and also no gaining of names
            if (!meltPhases.Any() || mappedMeltTargets.Values.All(string.IsNullOrEmpty))
            {
                // Returns before the clear, so melt curves that were already built stay in place
                // when no melt phase or no mapped name exists.
                return;
            }

            // clear old data
            this.curvesAvailableForAddition[CurveType.MeltCurve].ForEach(kvp => kvp.Value.Clear());

            foreach (var tube in this.AnalysisController.Experiment.Runs[0].Tubes)
            {
                var informations = tube.AcquisitionInformations.Where(information => information.Acquisition.AcquisitionOrigin == Dalsario.ObjectModel.Enums.AcquisitionOrigin.Melt);

                // Update melt curves with adapting the range and the speed to the curve data.
                // This is required for the temperature axis to be proper scaled
                foreach (var information in informations)
                {
                    var tubeMeltAcquisitionId = information.Acquisition.AcquisitionPointID;

                    // The acquisition point is needed to associate with the proper melt phase
                    var meltPhase =
                        meltPhases.First(
                            m => m.Acquisitions.Any(acquisition => acquisition.AcquisitionPointID == tubeMeltAcquisitionId));

                    var delta = meltPhase.TemperatureDelta ?? 1; // no div by 0
                    if (meltPhase.StartTemperature.GetValueOrDefault() > meltPhase.EndTemperature.GetValueOrDefault())
                    {
                        // The interval follows the phase direction: negative when the start
                        // temperature is above the end temperature.
                        delta *= -1; // if we have a negative range
                    }

                    // We need the original target to be renamed by the assigned targets once
                    var allTargetsToUpdate =
                        mappedMeltTargets.Where(mapping => mapping.Value == tubeMeltAcquisitionId);
                    var targetListToUpdate = allTargetsToUpdate.Select(t => t.Key).ToList();

                    // Skips mapped targets that this tube never acquired, so no tube shows a curve
                    // for a target it does not carry.
                    foreach (var target in targetListToUpdate.Where(t => tube.AcquisitionInformations.Any(info => info.Target.Equals(t))))
                    {
                        this.UpdateTargetsAndCurves(
                            CurveType.MeltCurve, 
                            target, 
                            information.FluorescenceCurve, 
                            tube, 
                            information.Acquisition.AcquisitionPointID, 
                            meltPhase.StartTemperature.GetValueOrDefault(), 
                            meltPhase.EndTemperature.GetValueOrDefault(), 
                            delta);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the targets and curves in the data using the available data.
        /// </summary>
        /// <param name="curveTypeToUpdate">The curve type to update.</param>
        /// <param name="targetToUpdate">The target instance to update.</param>
        /// <param name="fluorescenceCurve">The fluorescence curve to update.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="acquisitionPointID">The acquisition point identifier.</param>
        /// <param name="xAxisMinimum">The x-axis minimum.</param>
        /// <param name="xAxisMaximum">The x-axis maximum.</param>
        /// <param name="interval">How big the interval should be.</param>
        protected virtual void UpdateTargetsAndCurves(
            CurveType curveTypeToUpdate, 
            Target targetToUpdate, 
            FluorescenceCurve fluorescenceCurve, 
            Tube tube, 
            string acquisitionPointID, 
            double xAxisMinimum, 
            double xAxisMaximum, 
            double interval)
        {
            // Throws InvalidOperationException when the target is not among AvailableTargets, so
            // the targets must be filled before any curve update.
            var curveTarget = this.GetTargetFromSelectableTargets(targetToUpdate);

            // New curve target, add it.
            if (!this.curvesAvailableForAddition[curveTypeToUpdate].ContainsKey(curveTarget))
            {
                // The list is created on first use, so a curve type starts without keys and fills
                // as targets appear.
                this.curvesAvailableForAddition[curveTypeToUpdate].Add(curveTarget, new ObservableCollection<CurveData>());
            }

            var curveDataItem = CurveUtils.GetCurveData(fluorescenceCurve, tube, acquisitionPointID, xAxisMinimum, xAxisMaximum, interval);
            this.curvesAvailableForAddition[curveTypeToUpdate][curveTarget].Add(curveDataItem);
        }

        /// <summary>
        /// Updates the targets and curves in the data using the available data.
        /// </summary>
        /// <param name="normalizationSettings">The normalization settings of the target.</param>
        /// <param name="curveTypeToUpdate">The curve type to update.</param>
        /// <param name="targetToUpdate">The target instance to update.</param>
        /// <param name="fluorescenceCurve">The fluorescence curve to update.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="acquisitionPointID">The acquisition point identifier.</param>
        /// <param name="xAxisMinimum">The x-axis minimum.</param>
        /// <param name="xAxisMaximum">The x-axis maximum.</param>
        protected virtual void UpdateTargetsAndCurves(
            NormalizationSettings normalizationSettings,
            CurveType curveTypeToUpdate, 
            Target targetToUpdate, 
            FluorescenceCurve fluorescenceCurve, 
            Tube tube, 
            string acquisitionPointID, 
            int xAxisMinimum, 
            int xAxisMaximum)
        {
            var curveTarget = this.GetTargetFromSelectableTargets(targetToUpdate);

            // New curve target, add it.
            if (!this.curvesAvailableForAddition[curveTypeToUpdate].ContainsKey(curveTarget))
            {
                this.curvesAvailableForAddition[curveTypeToUpdate].Add(curveTarget, new ObservableCollection<CurveData>());
            }

            // The interval is always 1, one step per cycle.
            var curveDataItem = CurveUtils.GetCurveData(normalizationSettings, fluorescenceCurve, tube, acquisitionPointID, xAxisMinimum, xAxisMaximum, 1);
            this.curvesAvailableForAddition[curveTypeToUpdate][curveTarget].Add(curveDataItem);
        }

        /// <summary>
        /// Gets called when a graph was cropped.
        /// </summary>
        /// <param name="args">The arguments, which holds the target.</param>
        private void OnGraphCropped(GraphCroppedEventArgs args)
        {
            var target = this.GetTargetFromSelectableTargets(args.Target);

            // Indexes directly, so it throws when no normalized data was ever stored for the
            // cropped target.
            this.curvesAvailableForAddition[CurveType.NormalizedData][target].Clear();          
            foreach (var tubeResults in this.TubeResults)
            {
                foreach (var result in tubeResults.QuantificationResults)
                {
                    // Compares targets by reference, while the lookups elsewhere use Equals.
                    if (result.Target == args.Target)
                    {
                        // The x axis spans the full cycle range, and the cropping itself uses
                        // CropCyclesFromStart, which counts as 0 when unset.
                        var curveDataItem = CurveUtils.GetCroppedCurveData(
                            result.NormalizedCurve, 
                            tubeResults.Tube, 
                            true, 
                            args.CropCyclesFromStart.GetValueOrDefault(), 
                            result.Target.AcquisitionPointId, 
                            1, 
                            result.NormalizedCurve.Data.Count, 
                            1);
                        this.curvesAvailableForAddition[CurveType.NormalizedData][this.GetTargetFromSelectableTargets(result.Target)].Add(curveDataItem);
                    }
                }
            }
            
            var currentlySelectedTarget = this.GetSingleSelectedTarget();
            // The display is rebuilt only when the single selected target is the cropped one and
            // normalized data is being shown. Any other view stays as it is.
            if (currentlySelectedTarget != null && this.SelectedCurveType.CurveType == CurveType.NormalizedData && args.Target == currentlySelectedTarget.Target && this.curvesAvailableForAddition[SelectedCurveType.CurveType].ContainsKey(currentlySelectedTarget))
            {
                this.DisplayedCurveData.Clear();
                this.AddSelectedCurvesToDisplayedCurves();                
                this.UpdateMostTopRightAndLeft();
                // Cropping changes the curve range, so the validation of the target is checked
                // again.
                this.ReevaluateValidationForTarget(currentlySelectedTarget);
            }
        }

        /// <summary>
        /// Gets us a selectable target from a given target.
        /// </summary>
        /// <param name="targetToFind">The target to find.</param>
        /// <returns>The selectable target for the given target.</returns>
        protected SelectableTarget GetTargetFromSelectableTargets(Target targetToFind)
        {
            var foundTarget = this.AvailableTargets.FirstOrDefault(curveTarget => curveTarget.Target.Equals(targetToFind));
            if (foundTarget == null)
            {
                throw new InvalidOperationException("The target is not available.");
            }

            return foundTarget;
        }

        private void TubeOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {            
            // A tube rename alters curve labels, so the displayed curves are rebuilt. The relative
            // quantity view shows no curves and is left out.
            if (this.SelectedCurveType.CurveType != CurveType.RelativeQuantity && string.Equals(propertyChangedEventArgs.PropertyName, "Name"))
            {
                // Only Tube senders count. Other senders raising "Name" are ignored.
                var tube = sender as Tube;

                if (tube != null)
                {
                   this.DisplayedCurveData.Clear();
                   this.AddSelectedCurvesToDisplayedCurves();
                   this.UpdateMostTopRightAndLeft();

                    this.OnPropertyChanged("DisplayedCurveData");
                    this.OnPropertyChanged("AvailableTargets");
                    this.OnPropertyChanged("MinimumValidation");
                }
            }
        }

        private void OnTubeUpdateStarted(EmptyEventArgument emptyEventArgument)
        {
            // Tube change events are off during a batch update so each single change does not
            // trigger a redraw.
            this.UnSubscribeForTubeChanges();
        }

        private void OnTubeUpdateFinished(EmptyEventArgument emptyEventArgument)
        {
            // Subscribing again before the rebuild means later renames are caught. The single
            // rebuild below covers every change made during the update.
            this.SubscribeForTubeChanges();

            this.DisplayedCurveData.Clear();
            this.AddSelectedCurvesToDisplayedCurves();
            this.UpdateMostTopRightAndLeft();

            this.OnPropertyChanged("DisplayedCurveData");
            this.OnPropertyChanged("AvailableTargets");
            this.OnPropertyChanged("MaximumValidation");
            this.OnPropertyChanged("MinimumValidation");
        }

        /// <summary>
        /// Replaces the displayed curves by the curves of the selected targets.
        /// </summary>
        /// <remarks>
        /// This might be somewhat inefficient, because old curves are deleted although they might still be needed. But ... BUT it just works.
        /// </remarks>
        private void AddSelectedCurvesToDisplayedCurves()
        {
            // No selection, or the relative quantity view, leaves the display empty.
            if (!this.AvailableTargets.Any(curveTarget => curveTarget.IsSelected) || this.SelectedCurveType.CurveType == CurveType.RelativeQuantity)
            {
                // Clear data.
                this.DisplayedCurveData.Clear();
                return;
            }

            // When the curve type holds no data the current display is kept, not cleared.
            if (this.curvesAvailableForAddition[this.SelectedCurveType.CurveType].Count == 0)
            {
                // No data, no need to do anything.
                return;
            }

            var currentlySelectedTargets = this.AvailableTargets.Where(curveTarget => curveTarget.IsSelected).ToList();
            
            var tempDisplayCurveData = new ObservableCollection<CurveData>();

            currentlySelectedTargets.ForEach(selectedCurveTarget =>
            {
                // A selected target with no entry for this curve type adds no curves.
                ObservableCollection<CurveData> curvesOfTarget;
                if (this.curvesAvailableForAddition[this.SelectedCurveType.CurveType].TryGetValue(selectedCurveTarget, out curvesOfTarget))
                {
                    curvesOfTarget.ForEach(item =>
                        {
                            tempDisplayCurveData.Add(item);
                        });
                }
            });

            // A new collection is assigned instead of changing the old one, so bindings are told
            // of the change once rather than per curve.
            this.DisplayedCurveData = tempDisplayCurveData;
        }
        #endregion
    }

    #endregion GraphSelectorViewModel Class
}

/*
 * Keeps one graph panel's target list, tube selection, displayed curves and axis bounds in step
 * with analysis and selection events. When assigned targets change, UpdateAvailableTargets
 * reconciles AvailableTargets with the targets assigned in the first run and makes sure at least
 * one is selected. A selection change goes through UpdateSelectedTargets, which rebuilds the
 * targets to display, then the curves, then the axis bounds, and then raises the dependent
 * notifications. Analysis events first run a one-time initialization, then refresh raw, melt or
 * normalized curves. A flag shared between the target-assignment handler and OnAnalysisPerformed
 * defers the raw and melt reload to the next analysis event. CODE_ANALYSIS is defined so that the
 * SuppressMessage attributes below are kept in the compiled assembly, since that attribute is
 * conditional on this symbol.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Presentation.Events;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Utils;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using Target = Dalsario.ObjectModel.Experiment.Target;
using Point = System.Windows.Point;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        /// <summary>
        /// Rounds the threshold value.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        /// <param name="decimalDigits">The decimal digits.</param>
        /// <returns></returns>
        protected Double? RoundThresholdValue(Double? threshold, Int32 decimalDigits)
        {
            // A missing threshold stays null, so callers can tell "no threshold" apart from a
            // threshold of zero.
            if (threshold == null)
            {
                return null;
            }

            // NaN and infinities are mapped to 0, because Math.Round would return them unchanged.
            if (Double.IsNaN(threshold.Value) || Double.IsInfinity(threshold.Value))
            {
                return 0;
            }
            // Midpoints round away from zero, so with 0 digits 2.5 becomes 3 and -2.5 becomes -3,
            // where the default banker's rounding would give 2 and -2.
            return Math.Round(threshold.Value, decimalDigits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns the currently selected single target. If, more than target is selected it returns null.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
          Justification = "RC: DALSARIO-3245")]
        protected virtual SelectableTarget GetSingleSelectedTarget()
        {
            // The selection is counted once, and the result is null both when nothing is selected
            // and when two or more targets are selected.
            var selectedTargets = this.AvailableTargets.Where(t => t.IsSelected).ToList();
            return selectedTargets.Count == 1 ? selectedTargets.First() : null;
        }

        /// <summary>
        /// Updates the most top right and left.
        /// </summary>
        protected virtual void UpdateMostTopRightAndLeft()
        {
            // For raw data on a selected graph, the lower-left corner is fixed at (1, 0) and the
            // upper Y is fixed at 100, while the upper X still comes from the displayed curves;
            // every other case takes both corners from DisplayedCurveData.
            MostLeftBottom = this.isGraphSelected && this.SelectedCurveType.IsCurveType(CurveType.RawData)
                                 ? new Point(1, 0)
                                 : CurveUtils.MostLeftBottom(this.DisplayedCurveData);

            MostRightTop = this.isGraphSelected && this.SelectedCurveType.IsCurveType(CurveType.RawData)
                ? new Point(CurveUtils.MostRightTop(this.DisplayedCurveData).X, 100)
                : CurveUtils.MostRightTop(this.DisplayedCurveData);
        }

        /// <summary>
        /// Method to populate list of targets who's data is to be mentioned in popup graph.
        /// </summary>
        protected virtual void UpdateTargetsToDisplay()
        {
            // Nothing is changed while this graph is not selected, so TargetsToDisplay and
            // SelectedTargetsName keep their last values.
            if (this.isGraphSelected)
            {
                var selectedTargets = this.AvailableTargets.Where(p => p.IsSelected).ToList();

                if (selectedTargets.Any())
                {
                    var selectedTargetNames = new List<string>();

                    selectedTargetNames.AddRange(selectedTargets.Select(p => p.Target.Name));
                    // The names are joined in AvailableTargets order, so selected targets A and B
                    // give "A", then the legend separator, then "B".
                    this.SelectedTargetsName = string.Join(Labels.LegendSeparator, selectedTargetNames);
                }
                else
                {
                    // With no selection the name shows the empty symbol, and TargetsToDisplay
                    // below ends up empty.
                    this.SelectedTargetsName = ConstantValues.EmptySymbol;
                }

                // The list is cleared and refilled rather than diffed, so its order always follows
                // AvailableTargets.
                this.TargetsToDisplay.Clear();
                this.TargetsToDisplay.AddRange(selectedTargets.Select(p => p.Target));
            }
        }

        /// <summary>
        /// Updates the selected tubes.
        /// </summary>
        /// <param name="earlierSelectedCurveData">The earlier selected curve data.</param>
        /// <param name="currentSelectedCurveData">The current selected curve data.</param>
        protected virtual void UpdateSelectedTubes(List<ChartData> earlierSelectedCurveData,
                                                   List<ChartData> currentSelectedCurveData)
        {
            // Positions are collected from both lists, including every aggregated tube of a
            // CurveData entry.
            var earlierSelectedTubePositions = GetTubePositionsFromChartDataList(earlierSelectedCurveData);
            var currentSelectedTubePositions = GetTubePositionsFromChartDataList(currentSelectedCurveData);


            // Only tubes that were in the earlier selection are touched. With earlier {1, 2} and
            // current {2, 3}, tube 1 becomes unselected, tube 2 stays selected, and tube 3 is left
            // as it was.
            foreach (var tubeResult in this.TubeResults.Where(tubeResult =>
                                                                      earlierSelectedTubePositions.Contains(
                                                                          tubeResult.Tube.Position)))
            {
                tubeResult.Tube.IsSelected = currentSelectedTubePositions.Contains(tubeResult.Tube.Position);
            }
        }

        /// <summary>
        /// Gets the tube positions from chart data list.
        /// </summary>
        /// <param name="chartDataList">The chart data list.</param>
        /// <returns></returns>
        private static List<Int32> GetTubePositionsFromChartDataList(List<ChartData> chartDataList)
        {
            var tubePositions = new List<Int32>();
            foreach (ChartData data in chartDataList)
            {
                // A CurveData entry stands for several tubes and contributes all of its
                // AggregatedTubes; any other ChartData contributes its single TubePosition.
                CurveData curveDataObject = data as CurveData;
                if (curveDataObject == null)
                {
                    tubePositions.Add(data.TubePosition);
                }
                else
                {
                    tubePositions.AddRange(curveDataObject.AggregatedTubes);
                }
            }
            // Duplicate positions are kept, which does not matter to the Contains checks that use
            // this list.
            return tubePositions;
        }

        #region Events Handling
        /// <summary>
        /// Subscribes for tube changes.
        /// </summary>
        private void SubscribeForTubeChanges()
        {
            // This is paired with UnSubscribeForTubeChanges; InitializeOnlyOnce detaches before it
            // attaches, so each tube ends up with the handler attached once.
            foreach (var tubeResult in TubeResults)
            {
                tubeResult.Tube.PropertyChanged += this.TubeOnPropertyChanged;
            }
        }

        /// <summary>
        /// Unsubscribes for tube changes.
        /// </summary>
        private void UnSubscribeForTubeChanges()
        {
            foreach (var tubeResult in TubeResults)
            {
                tubeResult.Tube.PropertyChanged -= this.TubeOnPropertyChanged;
            }
        }

        /// <summary>
        /// Event handler for every get analysis for individual graphs.
        /// </summary>
        /// <param name="args">
        /// The event arguments.
        /// </param>
        private void OnSelectedGraphChanged(GraphSelectionChangedEventArgs args)
        {
            // Only a selected graph reacts. If the selection event came from another view model,
            // this one deselects itself, so of the graphs receiving the event just the sender
            // stays selected.
            if (this.isGraphSelected)
            {
                if (!this.Equals(args.GraphSelectorViewModel))
                {
                    // The assignment goes through the IsGraphSelected property, not through the
                    // field tested above.
                    this.IsGraphSelected = false;
                }
            }
        }

        /// <summary>
        /// Handles property changes of the analysis and raises the dependent property notifications.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnAnalysisPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each analysis property name is mapped to the view-model properties derived from it.
            // An automatic-threshold change refreshes the widest set, because it can affect
            // thresholds, targets, the threshold line, the amplification state and the displayed
            // curves.
            if (e.PropertyName == EssentialPropertyName.ThresholdAbsolute)
            {
                this.OnPropertyChanged(AppPropertyName.Thresholds);
                this.OnPropertyChanged(AppPropertyName.HighlightedTargets);
            }
            else if (e.PropertyName == EssentialPropertyName.ThresholdAutomaticNotifier)
            {
                this.OnPropertyChanged(AppPropertyName.Thresholds);
                this.OnPropertyChanged(AppPropertyName.AvailableTargets);
                this.OnPropertyChanged(AppPropertyName.IsThresholdLineVisible);
                this.OnPropertyChanged(EssentialPropertyName.NoAmplification);
                this.OnPropertyChanged(AppPropertyName.DisplayedCurveData);
            }
            else if (e.PropertyName == AppPropertyName.AvailableTargets)
            {
                this.OnPropertyChanged(AppPropertyName.AvailableTargets);
            }
            else if (e.PropertyName == EssentialPropertyName.NormalizationSettings)
            {
                this.OnPropertyChanged(AppPropertyName.IsThresholdLineVisible);
            }
            else if (e.PropertyName == EssentialPropertyName.NoAmplification)
            {
                this.OnPropertyChanged(EssentialPropertyName.NoAmplification);
            }

            // Commands are re-evaluated on every analysis property change, including names that
            // match none of the branches above.
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// This method is responsible for updating available targets and selected targets for graph view.
        /// </summary>
        /// <param name="controllerId">The controller id.</param>
        private void OnTargetAssignmentChanged(ControllerIdArgument controllerId)
        {
            // OnAnalysisPerformed reads this flag and reloads raw and melt data once, then clears
            // it.
            this.isAssignedTargetsUpdated = true;

            this.UpdateAvailableTargets();
            this.UpdateTargetsToDisplay();
        }

        /// <summary>
        /// Reevaluates the targets.
        /// </summary>
        private void ReevaluateTargets()
        {
            this.UpdateAvailableTargets();
            this.UpdateSelectedTargets();
        }

        /// <summary>
        /// Updates the available targets.
        /// </summary>
        private void UpdateAvailableTargets()
        {
            // This snapshot begins with every current entry. Entries still assigned are struck off
            // below, so what is left is the set of stale ones to remove.
            var availableTargetsRemove = AvailableTargets.ToList();

            var assignedTargets = GetAssignedTargets();

            foreach (var assignedTarget in assignedTargets)
            {
                // The Any check keeps one SelectableTarget per target, even though
                // GetAssignedTargets can return the same target once per tube.
                if (!AvailableTargets.Any(p => p.Target == assignedTarget))
                {
                    var selectableTarget = new SelectableTarget(assignedTarget);
                    this.AvailableTargets.Add(selectableTarget);
                    selectableTarget.PropertyChanged += this.OnAvailableTargetSelectionChanged;
                }

                // Only one snapshot entry is removed per match. Later repeats of the same target
                // find nothing left to remove. For example, with available {A, B} and assigned {B,
                // C}: C is added, B is struck off, and A is removed.
                if (availableTargetsRemove.Any(p => p.Target == assignedTarget))
                {
                    availableTargetsRemove.Remove(availableTargetsRemove.First(p => p.Target == assignedTarget));
                }
            }

            if (availableTargetsRemove.Any())
            {
                foreach (var target in availableTargetsRemove)
                {
                    // The handler is detached before an entry is removed, so removed entries no
                    // longer drive selection updates.
                    target.PropertyChanged -= this.OnAvailableTargetSelectionChanged;
                    this.AvailableTargets.Remove(target);
                }
            }

            if (AvailableTargets.Any())
            {
                // When targets exist but none is selected, the first one is selected and its name
                // alone becomes the displayed name.
                if (AvailableTargets.All(p => !p.IsSelected))
                {
                    AvailableTargets.First().IsSelected = true;
                    this.SelectedTargetsName = AvailableTargets.First().Target.Name;
                }
            }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the AvailableTargets control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void OnAvailableTargetSelectionChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to IsSelected are handled; every other property change on a
            // SelectableTarget is ignored.
            if (e.PropertyName.Equals(EssentialPropertyName.IsSelected))
            {
                this.UpdateSelectedTargets();

                // The event carries the target only when exactly one is selected; with several
                // selected it carries null, together with the curve type, the analysis and the
                // controller id.
                var selectableTarget = GetSingleSelectedTarget();
                this.ResetAutoScale();
                this.eventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Publish
                    (new GraphSelectedDataChangedEventArguments(
                         selectableTarget != null ? selectableTarget.Target : null,
                         this.SelectedCurveType.CurveType,
                         this.Analysis,
                         AnalysisController.UniqueId));
            }
        }

        // This method could be overridden in case of multiple assignment to get all the targets which are assigned.
        /// <summary>
        /// Gets the assigned targets.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
          Justification = "RC: DALSARIO-3245")]
        protected virtual IList<Target> GetAssignedTargets()
        {
            // Targets are gathered from the first run only, so an experiment needs at least one
            // run here. A target appears once for each acquisition information of each tube that
            // uses it, so the list can hold duplicates.
            var assignedTargets = new List<Target>();

            foreach (var tube in AnalysisController.Experiment.Runs[0].Tubes)
            {
                // The filter ignores its argument and tests the tube, so it keeps either all of a
                // tube's acquisition informations or none of them. Tubes with no sample, or with a
                // sample marked NotInUse, contribute nothing.
                foreach (var acquisitionInformation in tube.AcquisitionInformations.Where(
                    f => tube.Sample != null && tube.Sample.SampleType != SampleType.NotInUse))
                {
                    assignedTargets.Add(acquisitionInformation.Target);
                }
            }

            return assignedTargets;
        }

        /// <summary>
        ///  Method to update the plotted graph
        /// </summary>
        protected virtual void UpdateSelectedTargets()
        {
            // The order matters: the displayed targets decide which curves are added, and the
            // bounds are then computed from those displayed curves.
            UpdateTargetsToDisplay();
            AddSelectedCurvesToDisplayedCurves();
            UpdateMostTopRightAndLeft();

            this.OnPropertyChanged(AppPropertyName.AvailableTargets);
            this.OnPropertyChanged(AppPropertyName.Thresholds);
            this.OnPropertyChanged(AppPropertyName.MostRightTopValue);
            this.OnPropertyChanged(AppPropertyName.MostLeftBottomValue);
            this.OnPropertyChanged(AppPropertyName.HighlightedTargets);
            this.OnPropertyChanged(AppPropertyName.IsThresholdLineVisible);
            this.OnPropertyChanged(EssentialPropertyName.NoAmplification);

            // The back and next command is refreshed last, after the notifications describe the
            // new selection.
            this.BackAndNextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Handles the analysis performed and reflects it on the Graph via different curves.
        /// </summary>
        /// <param name="args">The <see cref="AnalysisControllerArgs"/> instance containing the event data.</param>
        private void OnAnalysisPerformed(AnalysisControllerArgs args)
        {
            // Events triggered by the Thresholds or AvailableTargets property are skipped
            // entirely.
            if (args.TriggeredPropertyName == AppPropertyName.Thresholds ||
                args.TriggeredPropertyName == AppPropertyName.AvailableTargets)
            {
                return;
            }

            // The first effective call builds all the curves. Each later call only re-adds the
            // selected curves.
            this.InitializeOnlyOnce();
            if (this.isAssignedTargetsUpdated)
            {
                this.UpdateRawData();
                this.UpdateMeltRawData();
                this.AddSelectedCurvesToDisplayedCurves();

                this.isAssignedTargetsUpdated = false;
            }

            // When the event names no target, the triggered property name is matched against
            // target names, and the result may still be null.
            var target = args.Target ?? this.GetTargetFromTriggeredProperty(args.TriggeredPropertyName);

            UpdateNormalizedData(target);

            // In normalized view each selected target is handled on its own. A target with crop
            // options enabled is cropped to its start and end settings; otherwise the curves and
            // bounds are rebuilt, once for each such target.
            if (SelectedCurveType.IsCurveType(CurveType.NormalizedData))
            {
                foreach (var selectedTarget in AvailableTargets.Where(p => p.IsSelected))
                {
                    if (Analysis.NormalizationSettings[selectedTarget.Target].AreCropCycleOptionsEnabled)
                    {
                        this.OnGraphCropped(new GraphCroppedEventArgs(selectedTarget.Target,
                                                Analysis.NormalizationSettings[selectedTarget.Target]
                                                  .CropFromStart, Analysis.NormalizationSettings[selectedTarget.Target]
                                                  .CropToEnd));
                    }
                    else
                    {
                        this.AddSelectedCurvesToDisplayedCurves();
                        this.UpdateMostTopRightAndLeft();
                    }
                }
            }

            // Invalid targets are re-checked after every handled analysis event, whichever branch
            // ran.
            this.ReevaluateAllInvalidTargets();
        }

        /// <summary>
        /// Method returns target object based on the triggered target name.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the triggered propery.</param>
        /// <returns></returns>
        private Target GetTargetFromTriggeredProperty(string triggeredPropertyName)
        {
            // A null or empty name yields null rather than matching a target with an empty name.
            if (string.IsNullOrEmpty(triggeredPropertyName))
            {
                return null;
            }

            // The property name is compared with target names, and the first match in
            // AvailableTargets wins.
            var selectableTarget = this.AvailableTargets.FirstOrDefault(p => p.Target.Name == triggeredPropertyName);
            if (selectableTarget == null)
            {
                return null;
            }

            return selectableTarget.Target;
        }

        /// <summary>
        /// Initializes the code which are to be executed only once.
        /// </summary>
        private void InitializeOnlyOnce()
        {
            // The flag is set only when tube results exist, so calls made while TubeResults is
            // null or empty do nothing and the initialization is tried again on the next call.
            if (!this.hasActivatedAtLeastOnce)
            {
                if (this.TubeResults != null && this.TubeResults.Count > 0)
                {
                    // Detaching before the full curve rebuild and attaching afterwards keeps
                    // exactly one handler per tube. It also means no tube handler is attached
                    // while the curves, thresholds and bounds are being set up.
                    this.UnSubscribeForTubeChanges();

                    this.UpdateAllCurves();

                    this.AddSelectedCurvesToDisplayedCurves();

                    this.UpdateThresholdsVisibility();

                    this.UpdateMostTopRightAndLeft();

                    this.SubscribeForTubeChanges();

                    this.hasActivatedAtLeastOnce = true;
                }
            }
            else
            {
                this.AddSelectedCurvesToDisplayedCurves();
            }
        }

        /// <summary>
        /// Called when [melt analysis performed].
        /// </summary>
        private void OnMeltAnalysisPerformed(AnalysisControllerArgs args)
        {
            // When only the automatic threshold changed, the melt peak curves are not rebuilt, but
            // the axis labels below are still set.
            if (args.TriggeredPropertyName != EssentialPropertyName.ThresholdAutomaticNotifier)
            {
                this.UpdateMeltPeakCurves();
                this.AddSelectedCurvesToDisplayedCurves();
                this.UpdateMostTopRightAndLeft();
            }

            // This check reads the selectedCurveType field directly.
            if (this.selectedCurveType.CurveType == CurveType.MeltPeak)
            {
                this.XAxisLabel = Labels.GraphSelector_Temperature;
                this.XAxisUnitLabel = Labels.GraphSelector_TemperatureUnit;
                // The first entry of MeltSettings decides the sign prefix on the Y label for the
                // whole graph.
                if (this.Analysis.MeltSettings.FirstOrDefault().Value.MeltFlipSigns)
                {
                    this.YAxisLabel = ConstantValues.NegativeSign + Labels.GraphSelector_Derivative;
                }
                else
                {
                    this.YAxisLabel = Labels.GraphSelector_Derivative;
                }
            }
        }

        #endregion
        #region Update Methods
        /// <summary>
        /// Updates all the curves one by one.
        /// </summary>
        protected virtual void UpdateAllCurves()
        {
            // Each curve type that is a key in curvesAvailableForAddition is refreshed once, in
            // dictionary order.
            foreach (KeyValuePair<CurveType, Dictionary<SelectableTarget, ObservableCollection<CurveData>>> keyValuePair
               in curvesAvailableForAddition)
            {
                UpdateCurvesOfType(keyValuePair.Key);
            }
        }

        /// <summary>
        /// Updates the curves of a loaded type.
        /// </summary>
        /// <param name="curveTypeToUpdate">Type of the curve to update.</param>
        private void UpdateCurvesOfType(CurveType curveTypeToUpdate)
        {
            // Relative quantity curves are never refreshed here. Because the switch has no
            // default, any type without a case is also left alone.
            if (curveTypeToUpdate == CurveType.RelativeQuantity)
            {
                return;
            }

            switch (curveTypeToUpdate)
            {
                case CurveType.RawData:
                    this.UpdateRawData();
                    break;
                case CurveType.MeltCurve:
                    this.UpdateMeltRawData();
                    break;
                case CurveType.MeltPeak:
                    this.UpdateMeltPeakCurves();
                    break;
                case CurveType.NormalizedData:
                    // The parameterless overload is used here, while OnAnalysisPerformed passes
                    // the target it resolved.
                    this.UpdateNormalizedData();
                    break;
            }
        }

        #endregion
    }
}

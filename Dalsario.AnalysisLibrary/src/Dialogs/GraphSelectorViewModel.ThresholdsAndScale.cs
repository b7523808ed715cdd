using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        #region public properties

        #region threshold

        /// <summary>
        /// Gets if click to define threshold shall be displayed.
        /// </summary>
        public virtual bool ShowClickToDefineThreshold
        {
            get
            {
                // NaN marks an unset threshold. It needs IsNaN, because NaN never compares equal
                // to itself.
                if (double.IsNaN(Threshold) && DisplayedCurveData.Any())
                {
                    var singleSelectedTarget = GetSingleSelectedTarget();
                    if (singleSelectedTarget == null)
                    {
                        return false;
                    }

                    var showClick = false;
                    if (SelectedCurveType.IsCurveType(CurveType.NormalizedData))
                    {
                        showClick = true;
                    }
                    else if (SelectedCurveType.IsCurveType(CurveType.MeltPeak))
                    {
                        // For melt peaks, the hint follows the target's DetermineMeltPeaks
                        // setting. Curve types other than normalized data and melt peak never show
                        // it.
                        showClick = Analysis.MeltSettings.ContainsKey(singleSelectedTarget.Target) &&
                                    Analysis.MeltSettings[singleSelectedTarget.Target].DetermineMeltPeaks;
                    }

                    return showClick;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets or sets the left threshold.
        /// </summary>
        /// <value>
        /// The left threshold is the threshold for left Cq
        /// </value>
        public virtual double LeftThreshold
        {
            get
            {
                var singleSelectedTarget = GetSingleSelectedTarget();
                if (singleSelectedTarget == null)
                {
                    return double.NaN;
                }

                // NaN is returned for curve types other than normalized data and melt peak, and
                // for a target without melt settings.
                var threshold = double.NaN;

                switch (SelectedCurveType.CurveType)
                {
                    case CurveType.NormalizedData:
                        var analysisSettingsThreshold = Analysis.LeftThreshold[singleSelectedTarget.Target];
                        // A missing stored value maps to NaN so ShowClickToDefineThreshold treats
                        // it as unset.
                        threshold = analysisSettingsThreshold.HasValue ? analysisSettingsThreshold.Value : double.NaN;
                        break;
                    case CurveType.MeltPeak:
                        if (Analysis.MeltSettings.ContainsKey(singleSelectedTarget.Target))
                        {
                            var analysisMeltSettingsThreshold = Analysis.MeltSettings[singleSelectedTarget.Target].MeltTemperatureThreshold;
                            threshold = analysisMeltSettingsThreshold.HasValue ? analysisMeltSettingsThreshold.Value : double.NaN;
                        }

                        break;
                }

                return threshold;
            }

            set
            {
                var singleSelectedTarget = GetSingleSelectedTarget();
                if (singleSelectedTarget == null)
                {
                    // With no single target, the value is dropped and no change is raised.
                    return;
                }

                switch (SelectedCurveType.CurveType)
                {
                    case CurveType.NormalizedData:
                        // The stored value is rounded, so reading LeftThreshold back can differ
                        // from what was set.
                        Analysis.SetLeftThreshold(singleSelectedTarget.Target, RoundThresholdValue(value, ConstantValues.CqStartCycleDecimalDigits));
                        OnPropertyChanged(() => LeftThreshold);
                        return;

                    case CurveType.MeltPeak:
                        // Melt thresholds are rounded to their own number of digits, not the Cq
                        // digit count.
                        Analysis.SetMeltTemperatureThreshold(singleSelectedTarget.Target, RoundThresholdValue(value, ConstantValues.MeltTemperatureThresholdDecimalDigits));
                        OnPropertyChanged(() => LeftThreshold);
                        break;
                }
            }
        }

        /// <summary>
        /// Gets if the left threshold is read only.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is left threshold read only]; otherwise, <c>false</c>.
        /// </value>
        public bool IsLeftThresholdReadOnly
        {
            get
            {
                var singleSelectedTarget = GetSingleSelectedTarget();
                if (singleSelectedTarget == null)
                {
                    return true;
                }

                // Read-only is the default, so other curve types and melt targets without settings
                // stay locked.
                var readOnly = true;

                switch (SelectedCurveType.CurveType)
                {
                    case CurveType.NormalizedData:
                        readOnly = Analysis.IsLeftThresholdReadOnly[singleSelectedTarget.Target];
                        break;
                    case CurveType.MeltPeak:
                        if (Analysis.MeltSettings.ContainsKey(singleSelectedTarget.Target))
                        {
                            readOnly = Analysis.MeltSettings[singleSelectedTarget.Target].IsMeltTemperatureThresholdReadOnly;
                        }   
                        break;
                }

                return readOnly;
            }
        }

        /// <summary>
        /// Gets or sets the left threshold info format.
        /// </summary>
        public virtual string LeftThresholdInfoFormat
        {
            get
            {
                return leftThresholdInfoFormat;
            }

            set
            {
                if (leftThresholdInfoFormat != value)
                {
                    leftThresholdInfoFormat = value;
                    OnPropertyChanged(() => LeftThresholdInfoFormat);
                }
            }
        }

        /// <summary>
        /// Gets or sets the show left threshold flag.
        /// </summary>
        public virtual bool ShowLeftThreshold
        {
            get
            {
                return showLeftThreshold;
            }

            set
            {
                if (showLeftThreshold != value)
                {
                    showLeftThreshold = value;
                    OnPropertyChanged(() => ShowLeftThreshold);
                }
            }
        }

        /// <summary>
        /// Gets or sets the y scale.
        /// </summary>
        public virtual ScaleRepresentation YScale
        {
            get
            {
                return scaleRepresentation;
            }

            set
            {
                if (scaleRepresentation != value)
                {
                    scaleRepresentation = value;
                    // Bindings on the scale toggles and the replicate mean button are also told to
                    // requery.
                    OnPropertyChanged(() => YScale);
                    OnPropertyChanged(() => IsLogarithmicScaleDown);
                    OnPropertyChanged(() => IsLinearScaleDown);
                    OnPropertyChanged(() => IsReplicateMeanButtonEnabled);
                }
            }
        }
        #endregion
        #region linear/logarithmic and replicate mean

        /// <summary>
        /// Gets or sets if logarithmic button is down or not.
        /// </summary>
        public virtual bool IsLogarithmicScaleDown
        {
            get
            {
                return isLogarithmicScaleDown;
            }

            set
            {
                if (isLogarithmicScaleDown != value)
                {
                    isLogarithmicScaleDown = value;
                    OnPropertyChanged(() => IsLogarithmicScaleDown);
                }
            }
        }

        /// <summary>
        /// Gets if is linear scale down.
        /// </summary>
        public virtual bool IsLinearScaleDown
        {
            get
            {
                return isLinearScaleDown;
            }

            set
            {
                if (isLinearScaleDown != value)
                {
                    isLinearScaleDown = value;
                    OnPropertyChanged(() => IsLinearScaleDown);
                }
            }
        }

        /// <summary>
        /// Gets if graph is enabled.
        /// </summary>
        public virtual bool IsGraphEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets if IsLinearLogarithmicButtonEnabled is enabled.
        /// </summary>
        public virtual bool IsLinearLogarithmicButtonEnabled
        {
            get
            {
                // Linear and logarithmic scaling apply only to normalized data.
                return SelectedCurveType.CurveType == CurveType.NormalizedData;
            }
        }

        /// <summary>
        /// Gets if ReplicateMeanButton is enabled.
        /// </summary>
        public virtual bool IsReplicateMeanButtonEnabled
        {
            get
            {
                // Replicate means are unavailable for both melt curve types.
                return SelectedCurveType.CurveType != CurveType.MeltPeak && SelectedCurveType.CurveType != CurveType.MeltCurve;
            }
        }

        /// <summary>
        /// Gets or sets if ReplicateMean button is down or not.
        /// </summary>
        public virtual bool IsReplicateMeanDown
        {
            get
            {
                return isReplicateMeanDown;
            }

            set
            {
                if (isReplicateMeanDown != value)
                {
                    // The field is set before the rebuild, so anything reading IsReplicateMeanDown
                    // during it sees the new state.
                    isReplicateMeanDown = value;

                    // replicate mean will work only if selected at least one target
                    if (AvailableTargets.Any(t => t.IsSelected))
                    {
                        AddSelectedCurvesToDisplayedCurves();

                        var singleSelectedTarget = GetSingleSelectedTarget();
                        // A null target is published when GetSingleSelectedTarget finds no single
                        // target.
                        eventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Publish(new GraphSelectedDataChangedEventArguments(
                            singleSelectedTarget == null ? null : singleSelectedTarget.Target,
                            SelectedCurveType.CurveType,
                            Analysis,
                            AnalysisController.UniqueId));

                        UpdateMostTopRightAndLeft();
                    }

                    // The change is raised even when no target is selected; the flag is then
                    // stored, but the curves are not rebuilt.
                    OnPropertyChanged(() => IsReplicateMeanDown);
                }
            }
        }
        #endregion
        /// <summary>
        /// Gets or sets a list of curves that are found selected across graphs
        /// </summary>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual List<ChartData> SelectedCurves
        {
            get
            {
                return selectedCurves;
            }

            set
            {
                // Only reference equality is checked, so reassigning the same list instance does
                // nothing even if its contents have changed.
                if (selectedCurves == value)
                {
                    return;
                }

                // The first assignment only stores the list: nothing is displayed and no tube
                // selection events are raised. Once a list has been stored, value must not be
                // null, since it is enumerated below.
                if (selectedCurves != null)
                {
                    // The old display is captured before clearing so UpdateSelectedTubes can
                    // compare the old set with the new one.
                    var oldSelectedCurves = DisplayedCurveData.Cast<ChartData>().ToList();

                    DisplayedCurveData.Clear();
                    foreach (var graph in value)
                    {
                        // Only CurveData entries are displayed; other ChartData items in the list
                        // are skipped.
                        var curveData = graph as CurveData;
                        if (curveData != null)
                        {
                            DisplayedCurveData.Add(curveData);
                        }
                    }

                    // The tube update is bracketed by the started and finished events, in this
                    // order.
                    eventAggregator.GetEvent<UpdateTubeSelectionStartedEvent>().Publish(EmptyEventArgument.Empty);
                    UpdateSelectedTubes(oldSelectedCurves, value);
                    eventAggregator.GetEvent<UpdateTubeSelectionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                }

                selectedCurves = value;
                OnPropertyChanged(() => SelectedCurves);
            }
        }

        /// <summary>
        /// Gets or sets the is gene expression active.
        /// </summary>
        public virtual bool IsGeneExpressionActive
        {
            get
            {
                return isGeneExpressionActive;
            }

            set
            {
                if (isGeneExpressionActive != value)
                {
                    isGeneExpressionActive = value;
                    OnPropertyChanged(() => IsGeneExpressionActive);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether gene expression is enabled.
        /// </summary>
        public virtual bool IsGeneExpressionEnabled
        {
            get
            {
                return isGeneExpressionEnabled;
            }

            set
            {
                if (isGeneExpressionEnabled != value)
                {
                    isGeneExpressionEnabled = value;
                    OnPropertyChanged(() => IsGeneExpressionEnabled);
                }
            }
        }

        /// <summary>
        /// Gets or sets the gene expression plot view model.
        /// </summary>
        public virtual IGeneExpressionPluginPlotViewModel GeneExpressionPlotViewModel
        {
            get
            {
                return geneExpressionAnalysisPlotViewModel;
            }

            set
            {
                if (geneExpressionAnalysisPlotViewModel != value)
                {
                    geneExpressionAnalysisPlotViewModel = value;
                    OnPropertyChanged(() => GeneExpressionPlotViewModel);
                }
            }
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Changes the common labels for raw and normalized data.
        /// </summary>
        protected virtual void ChangeCommonLabelsForRawAndNormalizedData()
        {
            XAxisLabel = Labels.GraphSelector_Cycles;
            XAxisUnitLabel = Labels.GraphSelector_CyclesUnit;

            YAxisLabel = Labels.GraphSelector_Fluorescence;
        }

        /// <summary>
        /// Changes the labels for melt peak and melt curve.
        /// </summary>
        protected virtual void ChangeLabelsForMeltPeakAndMeltCurve()
        {
            // The Y axis label is left as it was.
            XAxisLabel = Labels.GraphSelector_Temperature;
            XAxisUnitLabel = Labels.GraphSelector_TemperatureUnit;
        }

        /// <summary>
        /// Updates the thresholds visibility.
        /// </summary>
        protected virtual void UpdateThresholdsVisibility()
        {
            switch (selectedCurveType.CurveType)
            {
                // Threshold lines are shown only for normalized data and melt peaks.
                case CurveType.NormalizedData:
                case CurveType.MeltPeak:
                    ShowLeftThreshold = true;
                    ShowThreshold = true;
                    break;
                case CurveType.RawData:
                    ShowLeftThreshold = false;
                    ShowThreshold = false;
                    break;
                default:
                    ShowLeftThreshold = false;
                    ShowThreshold = false;
                    break;
            }
        }

        /// <summary>
        /// Changes the threshold format since for the left and threshold lines there will be two separate labels.
        /// </summary>
        protected virtual void ChangeThresholdsFormat()
        {
            // For other curve types, both formats keep their previous values.
            if (SelectedCurveType.CurveType == CurveType.NormalizedData)
            {
                ThresholdInfoFormat = rightThresholdInfoTextFormat;
                LeftThresholdInfoFormat = leftThresholdInfoTextFormat;
            }
            else if (SelectedCurveType.CurveType == CurveType.MeltPeak)
            {
                ThresholdInfoFormat = meltTemperatureThresholdInfoTextFormat;
                LeftThresholdInfoFormat = leftMeltTemperatureThresholdInfoTextFormat;
            }
        }

        /// <summary>
        /// Reevaluates curves.
        /// </summary>
        protected virtual void ReevaluateCurves()
        {
            foreach (var target in AvailableTargets.Where(t => t.IsTarget).ToList())
            {
                // The selected curve type must have an entry in curvesAvailableForAddition, and melt
                // entries exist only when melt phases are present. A new analysis is requested
                // only for a target whose curve set exists but is empty and whose normalization
                // and filter data are valid. The validation lookup is reached only after the first
                // two checks pass.
                if (curvesAvailableForAddition[selectedCurveType.CurveType].ContainsKey(target) &&
                   curvesAvailableForAddition[selectedCurveType.CurveType][target].Count == 0 &&
                   !AnalysisController.PropertiesValidationForTargets[target.Target].IsNormalizationOrFilterDataInvalid)
                {
                    if (selectedCurveType.CurveType == CurveType.NormalizedData)
                    {
                        AnalysisController.PerformQuantificationAnalysisAsync();
                    }
                    else if (selectedCurveType.CurveType == CurveType.MeltPeak)
                    {
                        AnalysisController.PerformMeltAnalysisAsync(null);
                    }
                }

                // Validation is rechecked for every target, whether or not an analysis was
                // requested.
                ReevaluateValidationForTarget(target);
            }
        }

        /// <summary>
        /// On sign sign change.
        /// </summary>
        /// <param name="obj">
        /// The <c>AnalysisControllerArgs</c> object.
        /// </param>
        private void OnFlipSignsChanged(AnalysisControllerArgs obj)
        {
            // quick and dirty fix for implicating flip signs toggle button state
            // apparently, by invoking the OnMeltAnalysisPerformed as if a melt is happening
            // it will reevaluate the curves again and will change the y axis scale as well
            OnMeltAnalysisPerformed(obj);
            // After the melt handler runs, the replicate button, both thresholds and command
            // states are refreshed, since the threshold values are read anew from Analysis.
            OnPropertyChanged(() => IsReplicateMeanButtonEnabled);
            OnPropertyChanged(() => LeftThreshold);
            OnPropertyChanged(() => Threshold);
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Initializes data structures.
        /// </summary>
        protected virtual void InitializeDataStructures()
        {
            DisplayedCurveData = new ObservableCollection<CurveData>();

            curvesAvailableForAddition.Add(CurveType.RawData, new Dictionary<SelectableTarget, ObservableCollection<CurveData>>());
            curvesAvailableForAddition.Add(CurveType.NormalizedData, new Dictionary<SelectableTarget, ObservableCollection<CurveData>>());

            // Melt entries are added only when melt phases exist. Later lookups by melt curve type
            // rely on this check.
            if (AnalysisController.AreMeltPhasesPresent())
            {
                curvesAvailableForAddition.Add(CurveType.MeltCurve, new Dictionary<SelectableTarget, ObservableCollection<CurveData>>());
                curvesAvailableForAddition.Add(CurveType.MeltPeak, new Dictionary<SelectableTarget, ObservableCollection<CurveData>>());
            }

            ReevaluateTargets();

            UpdateCurvesOfType(CurveType.RawData);
            UpdateCurvesOfType(CurveType.NormalizedData);

            if (AnalysisController.AreMeltPhasesPresent())
            {
                UpdateCurvesOfType(CurveType.MeltCurve);
                UpdateCurvesOfType(CurveType.MeltPeak);
            }

            // NoScale counts as unset and defaults to linear; going through the setter also
            // notifies the dependent toggles.
            if (YScale == ScaleRepresentation.None)
            {
                YScale = ScaleRepresentation.Linear;
            }

            if (AvailableTargets.Any())
            {
                // At least one target should be selected by default.
                if (AvailableTargets.All(target => !target.IsSelected))
                {
                    // Select first target if none is selected by default.
                    AvailableTargets.First().IsSelected = true;
                    // The displayed name is kept in step with the target that was selected.
                    SelectedTargetsName = AvailableTargets.First().Target.Name;
                }
            }
        }

        /// <summary>
        /// Sets the current the zoom.
        /// </summary>
        /// <param name="value">
        /// The pair of values defining left and right zoom.
        /// </param>
        public virtual void SetCurrentZoom(Tuple<Point, Point> value)
        {
            // A null zoom is ignored and the previous zoom kept.
            if (value != null)
            {
                displayedCurveDataBounds = value;
            }
        }

        /// <summary>
        /// Event handler for validation events, like crop cycles, take off adjustment etc.
        /// </summary>
        /// <param name="sender">Object that triggered the event</param>
        /// <param name="args">Event arguments.</param>
        private void OnValidationPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // If no validation object matches the sender, FirstOrDefault yields the default pair,
            // no target is found, and ReevaluateValidationForTarget ignores the null it receives.
            var targetAndValidation = AnalysisController.PropertiesValidationForTargets.FirstOrDefault(tAndVal => tAndVal.Value == sender);
            var targetToReevaluate = AvailableTargets.FirstOrDefault(t => t.Target == targetAndValidation.Key);
            ReevaluateValidationForTarget(targetToReevaluate);
        }

        /// <summary>
        /// Reevaluates invalid validation for target.
        /// </summary>
        /// <param name="targetToEvaluate">The target to evaluate.</param>
        protected virtual void ReevaluateValidationForTarget(SelectableTarget targetToEvaluate)
        {
            if (targetToEvaluate != null && AnalysisController.PropertiesValidationForTargets.ContainsKey(targetToEvaluate.Target))
            {
                var validation = AnalysisController.PropertiesValidationForTargets[targetToEvaluate.Target];
                // Only these four flags drop the normalized curves; an invalid normalization or
                // filter setting does not.
                if (validation.IsCropCyclesInvalid || validation.IsIgnoreFirstInvalid || validation.IsReactionEfficiencyInvalid || validation.IsTakeOffAdjustmentInvalid)
                {
                    // The target must already have an entry in the normalized-data set, or this
                    // lookup throws.
                    var curves = curvesAvailableForAddition[CurveType.NormalizedData][targetToEvaluate];

                    // Curves are removed from the display before the stored set is cleared;
                    // clearing first would leave nothing to remove. The emptied set is what later
                    // makes ReevaluateCurves request a new analysis.
                    curves.ForEach(curve => DisplayedCurveData.Remove(curve));

                    curvesAvailableForAddition[CurveType.NormalizedData][targetToEvaluate].Clear();
                }
            }
        }

        /// <summary>
        /// Reevaluates all invalid targets.
        /// </summary>
        protected virtual void ReevaluateAllInvalidTargets()
        {
            // The filter is lazy and is evaluated once by the loop. Targets not in
            // AvailableTargets pass null, which is ignored.
            var targetAndValidationsToReevaluate = AnalysisController.PropertiesValidationForTargets.Where(tAndVal => tAndVal.Value.IsCropCyclesInvalid || tAndVal.Value.IsIgnoreFirstInvalid || tAndVal.Value.IsReactionEfficiencyInvalid || tAndVal.Value.IsTakeOffAdjustmentInvalid);
            foreach (var targetValidations in targetAndValidationsToReevaluate)
            {
                ReevaluateValidationForTarget(AvailableTargets.FirstOrDefault(t => t.Target == targetValidations.Key));
            }
        }
        #endregion
    }
}

/*
 * Builds replicate-mean curves for the graph selector and sets up its commands.
 * AddMeanReplicateCalculatedCurves picks one solid curve per replicate group, averages the
 * matching curves, turns the source curves off and adds the mean curve with a tooltip that lists
 * the tubes in compact form. CreateLocalCommands ties each command property to its handler and,
 * for some, to a can-execute check; ReevaluateCommandsCanExecute re-raises those checks. Zoom
 * reset and auto scale share the isZoomReset flag and UpdateMostTopRightAndLeft, and raise events
 * whose handler lists are updated lock-free. The CODE_ANALYSIS symbol keeps the conditional
 * SuppressMessage attributes in the compiled assembly.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Media;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using CurveStyle = Dalsario.Controls.CurveControl.CurveHelper.CurveStyle;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// GraphSelector ViewModel
    /// </summary>
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        #region Private Methods

        /// <summary>
        /// Adds one mean curve per replicate group of the given target type to tempDisplayCurveData
        /// and turns off the curves it averaged. A group is the active curves that share sample
        /// name, sample type, target, target type and assay profile. Only a group's first curve is
        /// used as its representative, and only when that curve is drawn ThinSolid.
        /// </summary>
        private void AddMeanReplicateCalculatedCurves(SelectableTarget selectableTarget, ObservableCollection<CurveData> tempDisplayCurveData) {
            // Only curves that are still active count, so curves turned off by an earlier pass, or
            // by this one, start no new group.
            var activeCurves = tempDisplayCurveData.Where(curveData => curveData.TargetType == selectableTarget.TargetType && curveData.IsActive);
            // The key joins the fields with newlines so that neighbouring values cannot run
            // together, e.g. "AB"+"C" and "A"+"BC". A null sample type adds no segment at all.
            // First() keeps one representative per key.
            var activeGroupedCurves = activeCurves.GroupBy(curveData => curveData.SampleName +
                (curveData.SampleType == null ? "":"\n" + curveData.SampleType) + "\n" + curveData.Target + "\n" + curveData.TargetType + "\n" + curveData.AssayProfileName).Select(group => group.First());
            // Groups whose representative has any other style get no mean curve.
            foreach (var curve in activeGroupedCurves.Where(curveDataTemp => curveDataTemp.TubeCurveStyle == CurveStyle.ThinSolid))
            {
                // Replicates are matched against the whole collection, inactive curves included,
                // and must also share the representative's Color. Same-sample curves in a
                // different colour are therefore not averaged into this mean.
                var replicateForCurve = tempDisplayCurveData.Where(curveData => curveData.SampleName == curve.SampleName &&
                                                                                curveData.SampleType == curve.SampleType &&
                                                                                curveData.Target == curve.Target &&
                                                                                curveData.Color == curve.Color &&
                                                                                curveData.TargetType == curve.TargetType &&
                                                                                curveData.AssayProfileName == curve.AssayProfileName);
                // The query is run once into a list, because it is enumerated several times below.
                var curveList = replicateForCurve as IList<CurveData> ?? replicateForCurve.ToList();
                // Each replicate's measurement points are cast to IList<Point> and passed together
                // to CommonCalculator.ArithmeticMean, which supplies the mean curve's points.
                var points = CommonCalculator.ArithmeticMean(curveList.Select(data => (IList<System.Windows.Point>)data.MeasurementPoints).ToList());

                // Tube positions keep the collection's order. GetTubesStringFromList merges only
                // runs that rise by one, so unsorted positions give a longer string.
                var tubePositions = curveList.Select(x => x.TubePosition).ToList();
                string tubesString = GetTubesStringFromList(tubePositions);

                // The tooltip is built from a localised format resource using the current UI
                // culture, filled with sample name, sample type, target and the tube string.
                string replicateDescriptionForCurve = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GraphSelector_ReplicateTooltip_Format,
                    curve.SampleName, curve.SampleType, curve.Target, tubesString);

                // Every averaged curve is made inactive, so only the new mean curve stays visible
                // for this group. The flags are set in parallel.
                curveList.AsParallel().ForEach(data => data.IsActive = false);
                // The mean curve reuses the representative's tube position, axis range, colour,
                // style, names and acquisition point, and it carries the full tube list.
                tempDisplayCurveData.Add(new CurveData(curve.TubePosition, curve.XAxisMinimum, curve.XAxisMaximum, points, curve.Color, curve.TubeCurveStyle, curve.SampleName,
                    curve.SampleType, curve.Target, curve.TargetType, curve.AssayProfileName, false, replicateDescriptionForCurve
                    , curve.EnableHighlighting, false, curve.AcquisitionPointID, tubePositions));
            }
        }
        /// <summary>
        /// Writes a list of tube numbers as text, merging runs of consecutive numbers. For
        /// [1,2,3,5,6,8]: the first run 1..3 gives "1-3"; the run 5..6 has only two members and
        /// gives "5, 6"; 8 stands alone; the result is "1-3, 5, 6, 8". An empty list gives "".
        /// Equal neighbours are not merged, so [3,3] gives "3, 3".
        /// </summary>
        protected static string GetTubesStringFromList(IList<int> tubes) {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < tubes.Count; ) {
                int j;
                // The empty-bodied loop moves j to the last index of the run that starts at i,
                // where each next value is exactly one more than the last.
                for (j = i; j < tubes.Count - 1 && tubes[j + 1] == tubes[j] + 1; ++j);
                if (j > i) {
                    // A run of two is written as a comma pair, not as a range.
                    if (j == i + 1) {
                        sb.Append(tubes[i] + ", " + tubes[j]);
                    } else {
                        sb.Append(tubes[i] + "-" + tubes[j]);
                    }
                } else {
                    // A run of one: here j equals i.
                    sb.Append(tubes[j]);
                }
                // The separator goes only between runs, so the string never ends with a comma.
                if (j + 1 < tubes.Count) {
                    sb.Append(", ");
                }
                // The next run starts just after the one just written, so each index is visited
                // once.
                i = j + 1;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Compares the RGB colors.
        /// </summary>
        /// <param name="color1">The color1.</param>
        /// <param name="color2">The color2.</param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: DALSARIO-2956.")]
        protected bool CompareRGBColors(Color color1, Color color2)
        {
            // All four channels are compared, alpha included, so colours that differ only in
            // transparency are unequal.
            return color1.R == color2.R && color1.G == color2.G && color1.B == color2.B && color1.A == color2.A;
        }

        /// <summary>
        /// Gets RGB color from color.
        /// </summary>
        /// <param name="rgbColor">Color of the RGB.</param>
        /// <returns></returns>
        protected Color GetColorFromRGBColor(RgbColor rgbColor)
        {
            // Copies each channel, alpha included, from RgbColor into a media Color.
            return new Color
            {
                R = rgbColor.Red,
                G = rgbColor.Green,
                B = rgbColor.Blue,
                A = rgbColor.Alpha
            };
        }

        /// <summary>
        /// Gets the curve style from the curve style of the tube.
        /// </summary>
        /// <param name="tube">The tube.</param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: DALSARIO-2956.")]
        protected virtual CurveStyle GetCurveStyleFromTubeCurveStyle(Tube tube)
        {
            // Any tube style without a case below maps to None.
            CurveStyle style = CurveStyle.None;
            switch (tube.CurveStyle)
            {
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDashed:
                    style = CurveStyle.ThinDashed;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinDotted:
                    style = CurveStyle.ThinDotted;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDotted:
                    style = CurveStyle.ThickDotted;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickDashed:
                    style = CurveStyle.ThickDashed;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThinSolid:
                    style = CurveStyle.ThinSolid;
                    break;
                case Dalsario.ObjectModel.Datatypes.CurveStyle.ThickSolid:
                    style = CurveStyle.ThickSolid;
                    break;
            }

            return style;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // Only the selected-curve-type, auto scale, zoom reset, scale, back/next and threshold
            // commands are given a can-execute check. The other four are always available.
            SelectedCurveTypeCommand = new RalsatraParameterCommand<SelectableCurveType>(this, OnSelectedCurveTypeCommand, OnSelectedCurveTypeCommandCanExecute);
            AutoScaleRequestedCommand = new RalsatraCommand(this, OnAutoScaleRequestedCommand, OnAutoScaleRequestedCommandCanExecute);
            ZoomResetRequestedCommand = new RalsatraCommand(this, OnZoomResetRequestedCommand, OnZoomResetRequestedCommandCanExecute);
            ChangeGraphSelectionCommand = new RalsatraCommand(this, OnChangeGraphSelection);
            LinearLogarithmicCommand = new RalsatraParameterCommand<ScaleRepresentation>(this, OnLinearLogarithmicCommand, OnLinearLogarithmicCommandCanExecute);
            BackAndNextCommand = new RalsatraParameterCommand<BackAndNext>(this, OnBackAndNextCommand, OnBackAndNextCommandCanExecute);
            UpdateButtonsVisibilityCommand = new RalsatraParameterCommand<double>(this, OnUpdateButtonsVisibility);
            ChangeZoomAfterContextSelectionCommand = new RalsatraCommand(this, OnChangeZoomAfterContextSelection);
            ReplicateMeanCommand = new RalsatraCommand(this, OnReplicateMeanCommand);
            AddThresholdCommand = new RalsatraParameterCommand<CurveMouseClickEventArgs>(this, OnAddThresholdCommandExecute, OnAddThresholdCommandCanExecute);
        }

        /// <summary>
        /// Reevaluates the commands can execute.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            // Raising this change notification refreshes bindings to ActiveCurveViewModel together
            // with the command states.
            OnPropertyChanged("ActiveCurveViewModel");

            // These three checks depend on changing state, such as SelectedCurveType, so they must
            // be re-raised after a change. The other commands' checks are constant or absent.
            AddThresholdCommand.RaiseCanExecuteChanged();
            ZoomResetRequestedCommand.RaiseCanExecuteChanged();
            AutoScaleRequestedCommand.RaiseCanExecuteChanged();
        }

        #region SelectedCurveTypeCommand

        /// <summary>
        /// Gets or sets SelectedCurveTypeCommand
        /// </summary>
        public RalsatraParameterCommand<SelectableCurveType> SelectedCurveTypeCommand
        {
            get
            {
                return selectCurveTypeCommand;
            }

            private set
            {
                selectCurveTypeCommand = value;
            }
        }

        /// <summary>
        /// The selection is stored first, because UpdateCurveTypesSelectableState compares every
        /// entry against it.
        /// </summary>
        private void OnSelectedCurveTypeCommand(SelectableCurveType parameter)
        {
            SelectedCurveType = parameter;
            UpdateCurveTypesSelectableState();
        }

        private void UpdateCurveTypesSelectableState()
        {
            // Each entry's IsSelected is set from whether it matches the selected curve type, so
            // any previously selected entry is cleared in the same pass.
            SelectableCurveTypes.ForEach(sct => sct.IsSelected = sct.IsCurveType(SelectedCurveType.CurveType));
        }

        private static bool OnSelectedCurveTypeCommandCanExecute(SelectableCurveType parameter)
        {
            return true;
        }
        #endregion

        #region ZoomResetRequestedCommand

        /// <summary>
        /// Gets or sets ZoomResetRequestedCommand
        /// </summary>
        public RalsatraCommand ZoomResetRequestedCommand
        {
            get
            {
                return zoomResetRequestedCommand;
            }

            private set
            {
                zoomResetRequestedCommand = value;
            }
        }

        private void OnZoomResetRequestedCommand(EmptyCommandArgument parameter)
        {
            // The flag is set before UpdateMostTopRightAndLeft runs. ResetAutoScale clears the
            // same flag first and then runs the same update.
            isZoomReset = true;
            UpdateMostTopRightAndLeft();
            OnZoomResetRequested();
        }

        /// <summary>
        /// Raises the zoom reset requested event.
        /// </summary>
        private void OnZoomResetRequested()
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave a null delegate.
            EventHandler handler = zoomResetRequestedHandlers;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        private bool OnZoomResetRequestedCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Zoom reset is offered only for raw data, normalized data, melt curve and melt peak
            // views. The auto scale check allows the same four types.
            return SelectedCurveType.IsCurveType(CurveType.RawData) ||
                   SelectedCurveType.IsCurveType(CurveType.MeltCurve) ||
                   SelectedCurveType.IsCurveType(CurveType.NormalizedData) ||
                   SelectedCurveType.IsCurveType(CurveType.MeltPeak);
        }

        /// <summary>
        /// Occurs when [zoom reset requested].
        /// </summary>
        public event EventHandler ZoomResetRequested
        {
            // Subscribe and unsubscribe build the new delegate and store it only if the field
            // still holds the value read. Otherwise they retry with the current value, so
            // concurrent subscriptions are not lost.
            add { EventHandler handler = zoomResetRequestedHandlers; EventHandler curHandler; do { curHandler = handler; EventHandler newHandler = (EventHandler)Delegate.Combine(curHandler, value); handler = System.Threading.Interlocked.CompareExchange(ref zoomResetRequestedHandlers, newHandler, curHandler); } while (handler != curHandler); } remove { EventHandler handler = zoomResetRequestedHandlers; EventHandler curHandler; do { curHandler = handler; EventHandler newHandler = (EventHandler)Delegate.Remove(curHandler, value); handler = System.Threading.Interlocked.CompareExchange(ref zoomResetRequestedHandlers, newHandler, curHandler); } while (handler != curHandler); }
        }
        #endregion

        #region AutoScaleRequestedCommand

        /// <summary>
        /// Gets or sets AutoScaleRequestedCommand
        /// </summary>
        public RalsatraCommand AutoScaleRequestedCommand
        {
            get
            {
                return autoScaleRequestedCommand;
            }

            private set
            {
                autoScaleRequestedCommand = value;
            }
        }

        private void OnAutoScaleRequestedCommand(EmptyCommandArgument parameter)
        {
            ResetAutoScale();
        }

        /// <summary>
        /// Raises the auto scale requested event.
        /// </summary>
        private void OnAutoScaleRequested()
        {
            EventHandler handler = autoScaleRequestedHandlers;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        private bool OnAutoScaleRequestedCommandCanExecute(EmptyCommandArgument parameter)
        {
            return SelectedCurveType.IsCurveType(CurveType.RawData) ||
                  SelectedCurveType.IsCurveType(CurveType.NormalizedData) ||
                  SelectedCurveType.IsCurveType(CurveType.MeltCurve) ||
                  SelectedCurveType.IsCurveType(CurveType.MeltPeak);
        }

        /// <summary>
        /// The order is: clear isZoomReset, raise ZoomResetRequested, recompute the extents, then
        /// raise AutoScaleRequested. Listeners to the auto scale event therefore see extents that
        /// are already updated.
        /// </summary>
        private void ResetAutoScale()
        {
            isZoomReset = false;

            OnZoomResetRequested();
            UpdateMostTopRightAndLeft();
            OnAutoScaleRequested();
        }

        /// <summary>
        /// Occurs when [auto scale requested].
        /// </summary>
        public event EventHandler AutoScaleRequested
        {
            // Uses the same compare-exchange retry as ZoomResetRequested, on its own handler
            // field.
            add { EventHandler handler = autoScaleRequestedHandlers; EventHandler curHandler; do { curHandler = handler; EventHandler newHandler = (EventHandler)Delegate.Combine(curHandler, value); handler = System.Threading.Interlocked.CompareExchange(ref autoScaleRequestedHandlers, newHandler, curHandler); } while (handler != curHandler); } remove { EventHandler handler = autoScaleRequestedHandlers; EventHandler curHandler; do { curHandler = handler; EventHandler newHandler = (EventHandler)Delegate.Remove(curHandler, value); handler = System.Threading.Interlocked.CompareExchange(ref autoScaleRequestedHandlers, newHandler, curHandler); } while (handler != curHandler); }
        }
        #endregion

        #region ChangeGraphSelectionCommand

        /// <summary>
        /// Gets or sets ChangeGraphSelectionCommand
        /// </summary>
        public RalsatraCommand ChangeGraphSelectionCommand
        {
            get
            {
                return changeGraphSelectionCommand;
            }

            private set
            {
                changeGraphSelectionCommand = value;
            }
        }

        /// <summary>
        /// The event is published only when the selection changes from false to true, so repeated
        /// clicks on an already selected graph publish nothing.
        /// </summary>
        private void OnChangeGraphSelection(EmptyCommandArgument parameter)
        {
            if (!IsGraphSelected)
            {
                IsGraphSelected = true;
                eventAggregator.GetEvent<GraphSelectionChangedEvent>().Publish(new GraphSelectionChangedEventArgs(this));
            }
        }
        #endregion

        #region LinearLogarithmicCommand

        /// <summary>
        /// Gets or sets LinearLogarithmicCommand
        /// </summary>
        public RalsatraParameterCommand<ScaleRepresentation> LinearLogarithmicCommand
        {
            get
            {
                return scaleTypeCommand;
            }

            private set
            {
                scaleTypeCommand = value;
            }
        }

        /// <summary>
        /// Called when [linear logarithmic command].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void OnLinearLogarithmicCommand(ScaleRepresentation parameter)
        {
            // Logarithmic10 and Linear set the two toggle states and YScale. Any other value
            // leaves the toggles alone and only replaces a None scale with Linear.
            if (parameter == ScaleRepresentation.Logarithmic10)
            {
                IsLinearScaleDown = false;
                IsLogarithmicScaleDown = true;
                YScale = parameter;
            }
            else if (parameter == ScaleRepresentation.Linear)
            {
                IsLinearScaleDown = true;
                IsLogarithmicScaleDown = false;
                YScale = parameter;
            }
            else if (YScale == ScaleRepresentation.None)
            {
                YScale = ScaleRepresentation.Linear;
            }

            // The displayed curves are rebuilt for the new scale before auto scale runs, so auto
            // scale works on the updated curves.
            AddSelectedCurvesToDisplayedCurves();

            // The same check as the command's can-execute is applied here, so views other than the
            // four zoomable types skip auto scale.
            if (OnAutoScaleRequestedCommandCanExecute(EmptyCommandArgument.Empty))
            {
                AutoScaleRequestedCommand.Execute(EmptyCommandArgument.Empty);
            }
        }

        private static bool OnLinearLogarithmicCommandCanExecute(ScaleRepresentation parameter)
        {
            return true;
        }
        #endregion

        #region ReplicateMeanCommand

        /// <summary>
        /// Gets or sets ReplicateMeanCommand
        /// </summary>
        public RalsatraCommand ReplicateMeanCommand
        {
            get
            {
                return replicateMeanCommand;
            }

            private set
            {
                replicateMeanCommand = value;
            }
        }

    /// <summary>
        /// Called when [replicate mean command].
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnReplicateMeanCommand(EmptyCommandArgument args)
        {
            // Toggles the replicate-mean state and clears isZoomReset. The next extents update
            // then behaves as after an auto scale, not as after a zoom reset.
            IsReplicateMeanDown = !IsReplicateMeanDown;
            isZoomReset = false;
        }

        #endregion

        #region BackAndNextCommand

        /// <summary>
        /// Gets or sets BackAndNextCommand
        /// </summary>
        public RalsatraParameterCommand<BackAndNext> BackAndNextCommand
        {
            get
            {
                return backAndNextCommand;
            }

            private set
            {
                backAndNextCommand = value;
            }
        }
        #endregion

        #endregion

    }
}

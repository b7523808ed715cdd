/*
 * Fills a caller-owned collection of display curves from a lookup of available curves keyed first
 * by curve type and then by target, and removes curves for one target again. UpdateCurvesList
 * takes each selected target in turn and checks it against the tubes of the first run. It adds
 * each matching curve once and colours it, then optionally appends replicate-mean curves. Both
 * methods change the passed collection in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// The view model which represents a graph selector.
    /// </summary>
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        #region Implementation of IGraphSelectorViewModel

        /// <summary>
        /// Updates the curves list.
        /// </summary>
        /// <param name="currentlySelectedTargets">The currently selected targets.</param>
        /// <param name="tempDisplayCurveData">The temp display curve data.</param>
        public void UpdateCurvesList(List<SelectableTarget> currentlySelectedTargets, ObservableCollection<CurveData> tempDisplayCurveData)
        {
            foreach (SelectableTarget currentlySelectedTarget in currentlySelectedTargets)
            {
                Action<Tube> curvesToDisplay = delegate(Tube tube)
                {
                    // If the current curve type has no entry for this target, the tube adds
                    // nothing, and the nested dictionary lookup is never reached.
                    if (curvesAvailableForAddition[SelectedCurveType.CurveType].ContainsKey(currentlySelectedTarget))
                    {
                        // A curve qualifies only when its tube is in use and selected, and the
                        // curve's tube position equals that tube's position.
                        List<CurveData> relevantCurves = curvesAvailableForAddition[SelectedCurveType.CurveType][currentlySelectedTarget].Where(curveData => (tube.Sample.SampleType != SampleType.NotInUse) && (tube.IsSelected) && (curveData.TubePosition == tube.Position)).ToList();
                        // The Contains check stops a curve that is already in the collection from
                        // being recoloured or added a second time.
                        foreach (CurveData curve in relevantCurves.Where(c => !tempDisplayCurveData.Contains(c)))
                        {
                            // With two or more selected targets, each curve takes its target's
                            // colour; with exactly one target, it takes its tube's colour.
                            curve.Color = ((currentlySelectedTargets.Count > 1) ? GetColorFromRGBColor(currentlySelectedTarget.Target.Color) : GetColorFromRGBColor(tube.Color));
                            tempDisplayCurveData.Add(curve);
                        }
                    }
                };

                // Only the tubes of the first run are searched, so that run must exist.
                AnalysisController.Experiment.Runs[0].Tubes.AsParallel().ForEach(curvesToDisplay);

                // Replicate-mean curves for a target are added after all of that target's tube
                // curves.
                if (IsReplicateMeanDown)
                {
                    AddMeanReplicateCalculatedCurves(currentlySelectedTarget, tempDisplayCurveData);
                }
            }
        }

        /// <summary>
        /// Updates the replicate mean calculated curves.
        /// </summary>
        /// <param name="selectableTarget">The selectable target.</param>
        /// <param name="tempDisplayCurveData">The temp display curve data.</param>
        public void UpdateReplicateMeanCalculatedCurves(SelectableTarget selectableTarget, ObservableCollection<CurveData> tempDisplayCurveData)
        {
            // Matches are copied with ToList before removal, because removing from the collection
            // while enumerating it would throw.
            tempDisplayCurveData.Where(curveData => curveData.Target == selectableTarget.Target.Name).ToList().ForEach(c => tempDisplayCurveData.Remove(c));

            // The loop runs over a copy, so Remove inside the loop does not disturb the
            // enumeration.
            foreach (CurveData curve in tempDisplayCurveData.ToList())
            {
                if (tempDisplayCurveData.Any(c => c.SampleName.Equals(curve.SampleName) && selectableTarget.Target.Name == c.Target))
                {
                    tempDisplayCurveData.Remove(curve);
                }
            }
        }
        #endregion
    }
}

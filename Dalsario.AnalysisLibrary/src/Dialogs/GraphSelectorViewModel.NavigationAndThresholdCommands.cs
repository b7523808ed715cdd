using System;
using System.Linq;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Xceed.Wpf.DataGrid;

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// MVVM viewModel for the graph selector dialog.
    /// </summary>
    public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
    {
        #region Available Target and zoom
        /// <summary>
        ///  Move back and next target selection command.
        /// </summary>
        /// <param name="backOrNextAction">Whether to navigate to next or back target.</param>
        private void OnBackAndNextCommand(BackAndNext backOrNextAction)
        {
            if (AvailableTargets.Any(target => target.IsSelected))
            {
                var selectedTarget = AvailableTargets.First(target => target.IsSelected);
                // The old selection is cleared before the next one is set, so one target stays
                // selected.
                selectedTarget.IsSelected = false;
                int currentIndex = AvailableTargets.IndexOf(selectedTarget);
                int direction = backOrNextAction == BackAndNext.Back ? -1 : 1;
                // Adding Count before the modulo keeps the index non-negative when stepping back
                // from the first target: with 5 targets, (0 - 1 + 5) % 5 = 4, so Back wraps to the
                // last target and Next from 4 wraps to 0.
                int nextIndex = (currentIndex + direction + AvailableTargets.Count) % AvailableTargets.Count;
                AvailableTargets.ElementAt(nextIndex).IsSelected = true;
            }
            else
            {
                // With nothing selected, Back starts at the last target and Next at the first; the
                // CanExecute check guarantees the list is not empty here.
                var nextIndex = backOrNextAction == BackAndNext.Back ? AvailableTargets.Count - 1 : 0;
                AvailableTargets.ElementAt(nextIndex).IsSelected = true;
            }
        }

        /// <summary>
        /// Determines whether the specified execute can be executed.
        /// </summary>
        /// <param name="backOrNextAction">Whether to navigate to next or back target.</param>
        /// <returns>Whether the OnBackAndNextCommand can be executed </returns>
        private bool OnBackAndNextCommandCanExecute(BackAndNext backOrNextAction)
        {
            // Navigation is refused when there are no targets or when several are selected,
            // because stepping only clears and moves the first selected target.
            return AvailableTargets.Any() && AvailableTargets.Count(target => target.IsSelected) <= 1;
        }
        #endregion

        #region Button Visibility commands
        /// <summary>
        /// Gets or sets a parametrized command for changing buttons visibility in the view.
        /// </summary>
        public RalsatraParameterCommand<double> UpdateButtonsVisibilityCommand { get; private set; }

        private void OnUpdateButtonsVisibility(double actualWidth)
        {
        }
        #endregion

        #region Zoom

        /// <summary>
        /// Gets or sets a command for changing zoom from the view.
        /// </summary>
        public RalsatraCommand ChangeZoomAfterContextSelectionCommand { get; private set; }

        /// <summary>
        ///  Updates the zoom after a target has been selected from the context selection.
        /// </summary>
        /// <param name="args">not used</param>
        private void OnChangeZoomAfterContextSelection(EmptyCommandArgument args)
        {
            isZoomReset = false;

            UpdateMostTopRightAndLeft();
        }
        #endregion

        #region Threshold

        /// <summary>
        /// Gets or sets the command used to set the threshold for the graph's yaxis.
        /// </summary>
        public RalsatraParameterCommand<CurveMouseClickEventArgs> AddThresholdCommand { get; private set; }

        /// <summary>
        /// Sets Threshold from the clicked Y value, in the units of the current Y scale.
        /// </summary>
        private void OnAddThresholdCommandExecute(CurveMouseClickEventArgs args)
        {
            if (YScale == ScaleRepresentation.Logarithmic10)
            {
                // On a logarithmic axis the click's Y value is the exponent, so a click at 2.5
                // gives a threshold of 10^2.5, about 316.
                Threshold = Math.Pow(10d, args.YValue);
            }
            else
            {
                Threshold = args.YValue;
            }
        }

        /// <summary>
        /// Threshold clicks are accepted only while the click-to-define hint is shown.
        /// </summary>
        private bool OnAddThresholdCommandCanExecute(CurveMouseClickEventArgs args)
        {
            return ShowClickToDefineThreshold;
        }

        #endregion
    }
}

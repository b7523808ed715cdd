/*
 * Code-behind for a crosstalk settings view that keeps at most one row selected across its two
 * selectable grids and reports that row to the view model. Loaded clears both grid selections,
 * wires radio-button and grid handlers, and selects the first reference row; Unloaded detaches the
 * same handlers. Choosing a reference or limit radio button selects the first row of the matching
 * grid. Focusing or changing a grid's selection clears the other grid and sends the chosen pair to
 * the view model. After an add-button click, all three grids are scrolled to their last row.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using System.Windows;
using System.Windows.Threading;
using Xceed.Wpf.DataGrid;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject;
using System;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Mitchell", ApprovedOn = "2016-02-10")]
    public partial class CrosstalkSettingsView : MitavikViewBase, ICrosstalkSettingsView
    {
        /// <summary>
        /// Re-entrancy guard: clearing the other grid's selection raises its SelectionChanged, and
        /// while this is set that nested call returns at once instead of sending null to the view
        /// model.
        /// </summary>
        private bool m_datagridIsUserInitiated;

        #region ctor
        public CrosstalkSettingsView()
        {
            InitializeComponent();
        }
        #endregion

        #region events

        private void Datagrid_OnGotFocusOrSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (m_datagridIsUserInitiated)
            {
                return;
            }
            m_datagridIsUserInitiated = true;
            // Only the two grids are subscribed to this handler, so the cast holds.
            var dataGridControl = (DataGridControl) sender;

            RemoveSelectionOfOtherDataGrid(dataGridControl);
            // If the view model is not this type, the selection is not reported.
            var viewModel = ViewModel as CrosstalkSettingsViewModel;
            if (viewModel != null)
            {
               // Passes null when nothing is selected or the item is not a
               // CrosstalkTubesPairContainer.
               viewModel.SetSelectedCrosstalkPair(dataGridControl.SelectedItem as CrosstalkTubesPairContainer);
            }

            m_datagridIsUserInitiated = false;
        }
        

        private void CompensationLimit_OnChecked(object sender, RoutedEventArgs e)
        {
            SelectFirstRow(dagCompensationLimit);
        }


        private void CrosstalkReference_OnChecked(object sender, RoutedEventArgs e)
        {
            SelectFirstRow(dagCrosstalkReferences);
        }

        private void SelectFirstRow(DataGridControl dataGridControl)
        {
            // An existing selection is kept, and an empty grid is left unchanged.
            if (dataGridControl.Items.Count > 0 && dataGridControl.SelectedItem == null)
            {
                dataGridControl.SelectedItem = dataGridControl.Items[0];
            }
        }

        private void CrosstalkSettingsView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Selections are cleared before the handlers are attached, so this clearing does not
            // reach the view model.
            dagCrosstalkReferences.SelectedItem = null;
            dagCompensationLimit.SelectedItem = null;

            radDynamicCrosstalkReference.Checked += CrosstalkReference_OnChecked;
            radUseColorControlTubes.Checked += CrosstalkReference_OnChecked;
            radAutomatically.Checked += CompensationLimit_OnChecked;
            radBasedOnNTC.Checked += CompensationLimit_OnChecked;
            dagCompensationLimit.GotFocus += Datagrid_OnGotFocusOrSelectionChanged;
            dagCompensationLimit.SelectionChanged += Datagrid_OnGotFocusOrSelectionChanged;
            dagCrosstalkReferences.GotFocus += Datagrid_OnGotFocusOrSelectionChanged;
            dagCrosstalkReferences.SelectionChanged += Datagrid_OnGotFocusOrSelectionChanged;
            // Handlers are attached by now, so this selection is reported to the view model.
            SelectFirstRow(dagCrosstalkReferences);
            btnAddCompensation.Focus();
        }

        private void CrosstalkSettingsView_OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Detaching exactly the handlers attached in Loaded keeps a later reload from adding
            // them twice.
            radDynamicCrosstalkReference.Checked -= CrosstalkReference_OnChecked;
            radUseColorControlTubes.Checked -= CrosstalkReference_OnChecked;
            radAutomatically.Checked -= CompensationLimit_OnChecked;
            radBasedOnNTC.Checked -= CompensationLimit_OnChecked;
            dagCompensationLimit.GotFocus -= Datagrid_OnGotFocusOrSelectionChanged;
            dagCompensationLimit.SelectionChanged -= Datagrid_OnGotFocusOrSelectionChanged;
            dagCrosstalkReferences.GotFocus -= Datagrid_OnGotFocusOrSelectionChanged;
            dagCrosstalkReferences.SelectionChanged -= Datagrid_OnGotFocusOrSelectionChanged;
        }

        #endregion

        #region methods

        private void RemoveSelectionOfOtherDataGrid(DataGridControl dataGridControl)
        {
            // A grid other than these two clears nothing.
            if (ReferenceEquals(dataGridControl, dagCrosstalkReferences))
            {
                dagCompensationLimit.SelectedItem = null;
            }
            else if (ReferenceEquals(dataGridControl, dagCompensationLimit))
            {
                dagCrosstalkReferences.SelectedItem = null;
            }
        }

        private void BtnAddCompensation_OnClick(object sender, RoutedEventArgs e)
        {
            // Background priority defers the scroll until the newly added row has been placed in
            // the grids.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // With one row the index is 0 and nothing scrolls, while with five rows index 4 is
                // shown. The other two grids are indexed the same way, so they need at least as
                // many rows as the channel grid.
                int iLastAddedItem = dagCrosstalkChannels.Items.Count - 1;
                if (iLastAddedItem > 0)
                {
                    dagCrosstalkChannels.BringItemIntoView(dagCrosstalkChannels.Items[iLastAddedItem]);
                    dagCrosstalkReferences.BringItemIntoView(dagCrosstalkReferences.Items[iLastAddedItem]);
                    dagCompensationLimit.BringItemIntoView(dagCompensationLimit.Items[iLastAddedItem]);
                }
            }), DispatcherPriority.Background);
        }

        #endregion
    }
}

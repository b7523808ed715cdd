/*
 * Code-behind for a run details view: it passes context-menu clicks on to the embedded curve
 * control and switches the layout between a normal grid and an enlarged temperature chart. The
 * toggle click handler and the SizeChanged handler both read the toggle state from the view model.
 * While the enlarged mode is on, the chart is sized from the view's current actual size minus its
 * neighbouring panels.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.Controls;
using Dalsario.Controls.CurveControl;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Dalsario.Process.Dialogs.Run
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miller", ApprovedOn = "2016-02-10")]
    public partial class RunDetailsView : IRunDetailsView
    {
        public RunDetailsView()
        {
            this.InitializeComponent();

            this.SizeChanged += RunDetailsView_SizeChanged;
        }

        /// <summary>
        /// The three menu handlers only forward sender and event args to the curve control's
        /// matching handlers.
        /// </summary>
        private void MenuItemSelect_Click(object sender, RoutedEventArgs e)
        {
            this.curveControl.MenuItemSelect_Click(sender, e);
        }

        private void MenuItemDeselect_Click(object sender, RoutedEventArgs e)
        {
            this.curveControl.MenuItemDeselect_Click(sender, e);
        }

        private void MenuItemCancel_Click(object sender, RoutedEventArgs e)
        {
            this.curveControl.MenuItemCancel_Click(sender, e);
        }

        private void BtnTemperatureChartToggleToggle_OnClick(object sender, RoutedEventArgs e)
        {
            RunDetailsViewModel runDetailsViewModel = (RunDetailsViewModel)base.ViewModel;

            if (runDetailsViewModel.IsTemperatureChartToggleChecked)
            {
                // Enlarged mode: column 1 and row 0 collapse to zero, and column 0 sizes to its
                // content, so the chart's size is then set by hand.
                RunDetailsView_LayoutRoot.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);
                RunDetailsView_LayoutRoot.ColumnDefinitions[1].Width = new GridLength(0);
                RunDetailsView_LayoutRoot.RowDefinitions[0].Height = new GridLength(0);

                UpdateTemperatureChartSize();
            }
            else
            {
                RunDetailsView_LayoutRoot.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                RunDetailsView_LayoutRoot.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Auto);
                RunDetailsView_LayoutRoot.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);

                // Normal mode restores a fixed height of 240, and a NaN width lets the group box
                // stretch to fill its column.
                TemperatureChart_GroupBox.Height = 240;
                TemperatureChart_GroupBox.Width = double.NaN;
            }

            runDetailsViewModel.UpdateTemperatureScale();
            // Forces measure and arrange now, so actual sizes reflect the new grid.
            RunDetailsView_LayoutRoot.UpdateLayout();
        }

        private void RunDetailsView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RunDetailsViewModel runDetailsViewModel = (RunDetailsViewModel)base.ViewModel;

            // In normal mode the grid's star sizing already follows the window, so nothing is
            // recomputed.
            if (runDetailsViewModel.IsTemperatureChartToggleChecked)
            {
                UpdateTemperatureChartSize();
                RunDetailsView_LayoutRoot.UpdateLayout();
            }
        }

        private double GetActualHeightWithMargin(FrameworkElement control)
        {
            return control.ActualHeight + control.Margin.Top + control.Margin.Bottom;
        }

        private double GetActualWidthWithMargin(FrameworkElement control)
        {
            return control.ActualWidth + control.Margin.Left + control.Margin.Right;
        }

        private void UpdateTemperatureChartSize()
        {
            // Example: view 800 with margins, progress grid 100, buttons 50, toolbox 35 gives
            // 800-15-100-50-35 = 600. Math.Max keeps the result at 0 when the panels are taller
            // than the view.
            TemperatureChart_GroupBox.Height = Math.Max(0, GetActualHeightWithMargin(this) - 15 - GetActualHeightWithMargin(ProfileProgress_Grid) - GetActualHeightWithMargin(RunButtons_StackPanel) - GetActualHeightWithMargin(TemperatureChart_ToolboxPanel));
            TemperatureChart_GroupBox.Width = Math.Max(0, GetActualWidthWithMargin(this) - 15);
        }
    }
}

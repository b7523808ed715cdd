using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    ///     Interaction logic for GenotypeTableView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Smith", ApprovedOn = "2016-02-10")]
    public partial class GenotypeTableView : MitavikViewBase, IGenotypeTableView
    {
        #region Big y offset (xBYO) to adjust width and height of genotype table view

        /// <summary>
        /// The optimal size offset
        /// </summary>
        private double xBYO = 90;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GenotypeTableView"/> class.
        /// </summary>
        public GenotypeTableView()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Called when [genotype table view size changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SizeChangedEventArgs"/> instance containing the event data.</param>
        private void OnGenotypeTableViewSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.SamplesDataGrid != null)
            {
                double Height = this.ActualHeight - this.xBYO;
                // MaxHeight tracks the view height less the fixed offset, clamped at zero because
                // MaxHeight cannot be negative; e.g. ActualHeight 400 gives 310, and anything
                // under 90 gives 0.
                this.SamplesDataGrid.MaxHeight = Height > 0 ? Height : 0;
            }
        }

        /// <summary>
        /// Override mouse right button up event of color button to prevent toggling
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void OnColorButtonMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ToggleButton toggleButton = sender as ToggleButton;

            if (toggleButton != null)
            {
                // A right click always leaves the button checked, whatever its state before; the
                // event is marked handled in every case so it goes no further along the route.
                toggleButton.IsChecked = true;
            }

            e.Handled = true;
        }        

        /// <summary>
        /// Called when DropDow opened
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">EventArgs</param>
        private void OnDropDownOpened(object sender, EventArgs e)
        {
            GenotypeTableViewModel genotypeTableViewModel = (GenotypeTableViewModel)this.ViewModel;

            if (genotypeTableViewModel != null && (this.SamplesDataGrid.CurrentItem is Genotype))
            {
                Genotype currentGenotype = (Genotype)this.SamplesDataGrid.CurrentItem;
                // The tube menu is rebuilt for the grid's current row each time the drop-down
                // opens; nothing is built when that row is not a Genotype or there is no view
                // model.
                genotypeTableViewModel.CreateMenuItemsWithTubes(currentGenotype);     // Prepare MenuItem with free sample to assign Genotype
            }
        }

        /// <summary>
        /// SampleGrid mouse leave event
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">EventArgs</param>
        private void OnSampleGridMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Leaving the grid with the mouse commits any edit still open.
            this.SamplesDataGrid.EndEdit();
        }

        /// <summary>
        /// Does not show tooltip of combobox if genotype does not have tube.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ToolTipEventArgs"/> instance containing the event data.</param>
        private void OnComboToolTipOpening(object sender, ToolTipEventArgs e)
        {
            Genotype selectedItem = this.SamplesDataGrid.CurrentItem as Genotype;
            // Decided by the grid's current row, not by the row under the tooltip; with no current
            // Genotype the tooltip still shows.
            if (selectedItem != null && selectedItem.Tubes.Count == 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Does not show tooltip of textblock if there is no value.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ToolTipEventArgs"/> instance containing the event data.</param>
        private void OnTextblockToolTipOpening(object sender, ToolTipEventArgs e)
        {
            TextBlock textblock = sender as TextBlock;
            // Null or empty text suppresses the tooltip; any other sender type leaves it alone.
            if (textblock != null && string.IsNullOrEmpty(textblock.Text))
            {
                e.Handled = true;
            }
        }
        #endregion Private Methods
    }
}

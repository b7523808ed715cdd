using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Xceed.Wpf.DataGrid;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// Interaction logic for TargetDetectionTargetAndAssayRulesView.xaml.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage(
        "UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Example", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionTargetAndAssayRulesView : MitavikViewBase, ITargetDetectionTargetAndAssayRulesView
    {
        private readonly List<string> _culturesDecimalSeparators;

        ///  <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionTargetAndAssayRulesView"/> class.
        ///  </summary>
        public TargetDetectionTargetAndAssayRulesView()
        {
            var cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            // Collects every decimal separator used by any specific culture except the current
            // one; for example, with a current separator of "." the list keeps "," and drops ".".
            _culturesDecimalSeparators = cultures
                .Select(ci => ci.NumberFormat.NumberDecimalSeparator)
                .Distinct().Where(x => !Equals(x, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)).ToList();
            // The separator list is filled before the XAML loads, so the text input handler never
            // sees it empty because it is not yet built.
            this.InitializeComponent();
        }

        private void AddTargetRule_OnClick(object sender, RoutedEventArgs e)
        {
            this.TargetRulesTable.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    // Runs at Background priority, after the click has added the row and the grid
                    // has laid it out, so the last item is the new row.
                    int index = this.TargetRulesTable.Items.Count - 1;
                    // An index of 0 or below means one row or none, so no scroll is attempted.
                    if (index > 0)
                    {
                        this.TargetRulesTable.BringItemIntoView(this.TargetRulesTable.Items[index]);
                    }

                }), DispatcherPriority.Background);
        }

        /// <summary>
        /// Handles the <see cref="Ralsatra.Theme.Controls.FixedDigitsNumericTextBox.PreviewTextInput"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void DecimalTextBoxOnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Blocks typing a separator from another culture so the value parses under the current
            // culture; the current separator is never in the list, so it passes through.
            if (this._culturesDecimalSeparators.Contains(e.Text))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Occurs when the selection changes on the grid inside this UserControl.
        /// </summary>
        /// <param name="sender">The grid.</param>
        /// <param name="e">Information about the event.</param>
        private void AssayRulesTable_OnSelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // Deferred to Background priority so the selected row is scrolled into view after the
            // selection has been applied and laid out.
            this.AssayRulesTable.Dispatcher.BeginInvoke(
                new Action(() => this.AssayRulesTable.BringItemIntoView(this.AssayRulesTable.SelectedItem)),
                DispatcherPriority.Background);
        }

        /// <summary>
        /// Occurs when the "Add assay rule" button is clicked.
        /// </summary>
        /// <param name="sender">The button itself.</param>
        /// <param name="e">Information about the event.</param>
        private void AddAssayRuleOperation_OnClick(object sender, RoutedEventArgs e)
        {
            // The scroll viewer is looked up by name inside the grid's control template; if the
            // template has no part of that name, the click does nothing.
            ScrollViewer scrollViewer = this.AssayRulesTable.Template.FindName("DataRowsScrollViewer", this.AssayRulesTable) as ScrollViewer;
            if (scrollViewer == null)
            {
                return;
            }

            // RowHeight = 23. 
            scrollViewer.ScrollToVerticalOffset(scrollViewer.ContentVerticalOffset + 23);

            // After the scroll to the bottom, the button "add assay rule"
            // goes down 23 pixels, and it stays at the bottom. Made a UpdateLayout it goes back
            // to its proper position.
            this.AssayRulesTable.UpdateLayout();
        }

        /// <summary>
        /// Occurs when the view has been loaded.
        /// </summary>
        /// <param name="sender">The view.</param>
        /// <param name="e">Additional information about this event.</param>
        private void TargetDetectionTargetAndAssayRulesView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Gives the first add button keyboard focus as soon as the page opens.
            this.AddTargetRule.Focus();
        }
    }
}

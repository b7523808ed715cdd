using System.Windows;
using System.Windows.Controls;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.HRMPlugin.Dialogs {
    /// <summary>
    /// Interaction logic for AnalysisDetailsView.xaml
    /// </summary>
    /// <seealso cref="Ralsatra.ApplicationFramework.Presentation.MVVM.MitavikViewBase" />
    /// <seealso cref="Dalsario.HRMPlugin.Dialogs.IAnalysisDetailsView" />
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small",
		ApprovedBy = "John Sample", ApprovedOn = "2016-02-10")]
    public partial class AnalysisDetailsView : IAnalysisDetailsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisDetailsView"/> class.
        /// </summary>
        public AnalysisDetailsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Click event of the left graph toggle button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void BtnGraphLeftToogle_OnClick(object sender, RoutedEventArgs e)
        {
            // Reads the flag after the click; the TwoWay IsChecked binding has already pushed the
            // new state, so true means the left graph is being enlarged.
            if (((AnalysisDetailsViewModel)ViewModel).IsGraphLeftToggleChecked)
            {
                // MinWidth must drop to 0 before Width, otherwise the 235 minimum would keep the
                // right graph column from collapsing.
                grdUpperPart.ColumnDefinitions[2].MinWidth = 0;
                grdUpperPart.ColumnDefinitions[2].Width = new GridLength(0);

                // Row 2 holds the lower tables; giving it height 0 leaves row 0 (star) to take the
                // full height, with only the Auto splitter row between.
                this.AnalysisDetailsView_LayoutRoot.RowDefinitions[2].Height = new GridLength(0);    
                // Splitters are hidden and made non-hit-testable so a drag cannot resize a
                // zero-size column or row back into view while enlarged.
                SetVisibilityOfSplitter(false);
            }
            else
            {
                // Restores every column and row, not just the ones this button changed, so any
                // earlier enlargement or splitter drag is undone as well.
                ResetGridArrangement();
            }
            
        }

        /// <summary>
        /// Handles the Click event of the right graph toggle button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void BtnGraphRightToogle_OnClick(object sender, RoutedEventArgs e)
        {
            if (((AnalysisDetailsViewModel)ViewModel).IsGraphRightToggleChecked)
            {
                // Mirrors the left-graph case: collapsing column 0 lets the star column 2 fill the
                // upper grid.
                grdUpperPart.ColumnDefinitions[0].MinWidth = 0;
                grdUpperPart.ColumnDefinitions[0].Width = new GridLength(0);

                this.AnalysisDetailsView_LayoutRoot.RowDefinitions[2].Height = new GridLength(0);
                SetVisibilityOfSplitter(false);
            }
            else
            {
                ResetGridArrangement();
            }

        }

        /// <summary>
        /// Handles the Click event of the table toggle button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void BtnTableToogle_OnClick(object sender, RoutedEventArgs e)
        {
            if (((AnalysisDetailsViewModel)ViewModel).IsTableToggleChecked)
            {
                // The lower grid uses the same three-column layout; collapsing column 2 leaves the
                // left table alone in the full width.
                grdLowerPart.ColumnDefinitions[2].MinWidth = 0;
                grdLowerPart.ColumnDefinitions[2].Width = new GridLength(0);

                // Row 0 holds the graphs; collapsing it gives the lower tables the full height.
                this.AnalysisDetailsView_LayoutRoot.RowDefinitions[0].Height = new GridLength(0);
                SetVisibilityOfSplitter(false);
            }
            else
            {
                ResetGridArrangement();
            }
        }

        /// <summary>
        /// Handles the Click event of the genotype table toggle button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void BtnGenotypeTableToggle_OnClick(object sender, RoutedEventArgs e)
        {
            if (((AnalysisDetailsViewModel)ViewModel).IsGenotypeTableToggleChecked)
            {
                  grdLowerPart.ColumnDefinitions[0].MinWidth = 0;
                  grdLowerPart.ColumnDefinitions[0].Width = new GridLength(0);

                  this.AnalysisDetailsView_LayoutRoot.RowDefinitions[0].Height = new GridLength(0);
                  SetVisibilityOfSplitter(false);
            }
            else
            {
                ResetGridArrangement();
            }
        }

        /// <summary>
        /// Resets the grid arrangement.
        /// </summary>
        private void ResetGridArrangement()
        {
          // 235 matches the MinWidth declared in the XAML, so a reset brings back the same minimum
          // the view starts with.
          grdUpperPart.ColumnDefinitions[0].MinWidth = 235;
          grdUpperPart.ColumnDefinitions[2].MinWidth = 235;
          // Equal star weights split the width evenly, discarding any ratio left by a splitter
          // drag.
          grdUpperPart.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
          grdUpperPart.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Star);

          grdLowerPart.ColumnDefinitions[0].MinWidth = 235;
          grdLowerPart.ColumnDefinitions[2].MinWidth = 235;
          grdLowerPart.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
          grdLowerPart.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Star);

          this.AnalysisDetailsView_LayoutRoot.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
          this.AnalysisDetailsView_LayoutRoot.RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);

          SetVisibilityOfSplitter(true);
        }

        /// <summary>
        /// Sets the visibility of splitter.
        /// </summary>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        private void SetVisibilityOfSplitter(bool isVisible)
        {
          // Hit testing is switched together with visibility; Hidden keeps each splitter's Auto
          // row or column at its size, so the layout does not shift when they reappear.
          this.grdSplitterHorizontal.IsHitTestVisible = isVisible;
          this.grdSplitterVertical.IsHitTestVisible = isVisible;
          this.grdSplitterVerticalBottom.IsHitTestVisible = isVisible;
          
            if (isVisible)
            {
              grdSplitterHorizontal.Visibility = Visibility.Visible;
              grdSplitterVertical.Visibility = Visibility.Visible;
              grdSplitterVerticalBottom.Visibility = Visibility.Visible;
            }
            else
            {
              grdSplitterHorizontal.Visibility = Visibility.Hidden;
              grdSplitterVertical.Visibility = Visibility.Hidden;
              grdSplitterVerticalBottom.Visibility = Visibility.Hidden;
            }     
        }      
    }
}

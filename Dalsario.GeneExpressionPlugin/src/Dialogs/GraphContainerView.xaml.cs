/*
 * Code-behind for a view that adapts its layout to its own size. On each size change it collapses
 * the whole view when too narrow; otherwise it fits the first-row items left to right into the
 * width, hides those that overflow and shows an options menu in their place. Independently, it
 * hides the plot and second row when too short.
 */
#region using directives

using System.Linq;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin;
using Dalsario.GeneExpressionPlugin.Common;
using Dalsario.AnalysisLibrary;

#endregion

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for GraphContainerView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Smith", ApprovedOn = "2016-02-10")]
    public partial class GraphContainerView : MitavikViewBase, IGraphContainerView
    {
        public GraphContainerView()
        {
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Clicking the button opens the menu button's submenu.
            mnuButton.IsSubmenuOpen = true;
        }

        private void GraphContainerView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            #region Hide/Show Elements in First Row

            // At 170 or less only the view itself collapses and the first-row items keep their
            // state, but the height check below still runs.
            if (ActualWidth <= 170d)
            {
                Visibility = Visibility.Collapsed;
            }
            else
            {
                Visibility = Visibility.Visible;

                // Space reserved before any item: the grid's and panel's left margins plus the
                // fixed width of column 1.
                var elementWidth = grdFirstRow.Margin.Left + pnlFirstRow.Margin.Left + grdFirstRow.ColumnDefinitions[1].Width.Value;
                bool isNoSpaceAvailable = false;

                foreach (var pnlFirstRowItem in pnlFirstRow.Children.Cast<object>().Select(child => child as FrameworkElement))
                    {
                        // ActualWidth of an already collapsed item is 0, so an item hidden earlier
                        // is measured again to get the width it needs.
                        var itemWidth = pnlFirstRowItem.ActualWidth;
                        if (pnlFirstRowItem.Visibility == Visibility.Collapsed)
                        {
                            pnlFirstRowItem.Visibility = Visibility.Visible;
                            // DesiredSize from an unbounded measure includes the margins, so they
                            // are subtracted next to match ActualWidth.
                            pnlFirstRowItem.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                            itemWidth = pnlFirstRowItem.DesiredSize.Width - pnlFirstRowItem.Margin.Left - pnlFirstRowItem.Margin.Right;
                        }
                        // The total is cumulative, so once it passes the width every later item
                        // collapses too. Example: start 40, items 50 and 60 with no margins, width
                        // 120: 90 fits, 150 does not.
                        elementWidth += (itemWidth + pnlFirstRowItem.Margin.Left + pnlFirstRowItem.Margin.Right);

                        if (elementWidth <= ActualWidth)
                        {
                            pnlFirstRowItem.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            isNoSpaceAvailable = true;
                            pnlFirstRowItem.Visibility = Visibility.Collapsed;
                            mnuContextOptions.Visibility = Visibility.Visible;
                        }
                    }
                // The options menu stays hidden only when every item fit.
                if (!isNoSpaceAvailable)
                {
                    mnuContextOptions.Visibility = Visibility.Collapsed;
                }
            }

            #endregion

            #region Hide/Show Elements in Second Row

            if (ActualHeight <= 115d)
            {
                ReferenceGenePlot.Visibility = Visibility.Collapsed;
                // Hidden keeps the second row's layout space while the collapsed plot gives up its
                // space.
                grdSecondRow.Visibility = Visibility.Hidden;
            }
            else
            {
                ReferenceGenePlot.Visibility = Visibility.Visible;
                grdSecondRow.Visibility = Visibility.Visible;
            }
            #endregion
        }
    }
}

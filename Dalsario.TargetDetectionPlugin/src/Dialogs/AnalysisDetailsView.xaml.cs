/*
 * Code-behind that lets three toggle buttons enlarge one area of the analysis details layout. Each
 * click handler reads its toggle state from the view model, which must be an
 * AnalysisDetailsViewModel; when checked, it shrinks other grid areas to zero and hides the
 * splitters, and when unchecked, ResetGridArrangement restores equal star sizes. The column and
 * row indices used here must match the grid definitions in the XAML.
 */
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", 
        ApprovedOn = "2016-02-10", ApprovedBy = "Alex Sample" )]
    public partial class AnalysisDetailsView : MitavikViewBase, IAnalysisDetailsView
    {
        public AnalysisDetailsView()
        {
            InitializeComponent();
        }

        private void BtnGraphLeftToogle_OnClick(object sender, RoutedEventArgs e)
        {
            // Casting throws InvalidCastException if ViewModel is any other type; when checked,
            // zeroing column 2 and row 2 leaves column 0 of the upper part as the only visible
            // area.
            if (((AnalysisDetailsViewModel)ViewModel).IsGraphLeftToogleChecked)
            {
                grdUpperPart.ColumnDefinitions[2].Width = new GridLength(0);
                AnalysisDetailsView_LayoutRoot.RowDefinitions[2].Height = new GridLength(0);
                SetVisibilityOfSplitter(false);
            }
            else
            {
                // Restores all four sizes rather than only the ones this handler changed, so a
                // collapse made by any other toggle is undone as well.
                ResetGridArrangement();
            }
        }

        private void BtnGraphRightToogle_OnClick(object sender, RoutedEventArgs e)
        {
            if (((AnalysisDetailsViewModel)ViewModel).IsGraphRightToogleChecked)
            {
                // Mirror of the left toggle: column 0 and row 2 collapse, leaving column 2 of the
                // upper part.
                grdUpperPart.ColumnDefinitions[0].Width = new GridLength(0);
                AnalysisDetailsView_LayoutRoot.RowDefinitions[2].Height = new GridLength(0);
                SetVisibilityOfSplitter(false);
            }
            else
            {
                ResetGridArrangement();
            }
        }

        private void BtnTableToogle_OnClick(object sender, RoutedEventArgs e)
        {
            if (((AnalysisDetailsViewModel)ViewModel).IsTableToogleChecked)
            {
                // Only row 0 collapses; row 2 and both upper columns keep their sizes.
                AnalysisDetailsView_LayoutRoot.RowDefinitions[0].Height = new GridLength(0);
                SetVisibilityOfSplitter(false);
            }
            else
            {
                ResetGridArrangement();
            }
        }

        private void ResetGridArrangement()
        {
            // One star each gives the two columns equal shares, for example half each of the width
            // left over by any other columns.
            grdUpperPart.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
            grdUpperPart.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Star);

            AnalysisDetailsView_LayoutRoot.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
            AnalysisDetailsView_LayoutRoot.RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);
            SetVisibilityOfSplitter(true);
        }

        private void SetVisibilityOfSplitter(bool isVisible)
        {
            // Turning off hit testing along with hiding keeps the splitters from being dragged
            // while areas are collapsed; Hidden, unlike Collapsed, still reserves their layout
            // space.
            grdSplitterHorizontal.IsHitTestVisible = isVisible;
            grdSplitterVertical.IsHitTestVisible = isVisible;

            if(isVisible)
            {
                grdSplitterHorizontal.Visibility = Visibility.Visible;
                grdSplitterVertical.Visibility = Visibility.Visible;
            }
            else
            {
                grdSplitterHorizontal.Visibility = Visibility.Hidden;
                grdSplitterVertical.Visibility = Visibility.Hidden;
            }
        }
    }
}

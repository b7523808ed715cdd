/*
 * Code-behind for the gene expression plot view. The constructor gives the relative quantity chart
 * a context menu whose single item copies the chart to the clipboard as a PNG. A size handler
 * hides the chart whenever the view is too short to show it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.Resources;


namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    [RalsatraExcludeFromCodeCoverage(justification: "UI: advantage of unit tests compared to efforts is too small",
        ApprovedBy = "Jordan Reviewer", ApprovedOn = "2016-02-10")]
    public partial class GeneExpressionPlotView : IGeneExpressionPlotView
    {
        /// <summary>
        /// Height limit for the chart in device-independent units. A view 126 high hides the chart,
        /// while one 127 high shows it.
        /// </summary>
        private const int ShowRQChartHeight = 126;

        public GeneExpressionPlotView()
        {
            InitializeComponent();

            AssignContextMenuToChartGeneExpression();
        }

        private void AssignContextMenuToChartGeneExpression()
        {
            var contextMenu = new System.Windows.Controls.ContextMenu();
            RQView.ContextMenu = contextMenu;
            var menuItem = new MenuItem
            {
                Header = Labels.GeneExpressionPlot_ContextMenu_CopyImageToClipboard_lbl
            };
            menuItem.Click += MenuCopyImageToClipboardOnClick;
            menuItem.Icon = new Image()
            {
                Source = new BitmapImage(new System.Uri(IconPaths.Duplicate13_Enabled)),
                Width = 16,
                Height = 16
            };
            contextMenu.Items.Add(menuItem);
        }

        private void MenuCopyImageToClipboardOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            // Walks from the plot view model to the relative quantity view model and then to its
            // view. Each cast throws if the object is not of the expected type.
            var viewModel = (IGeneExpressionPlotViewModel)ViewModel;
            var rqViewModel = viewModel.RelativeQuantityPlotViewModel;
            var view = (IRelativeQuantityPlotView)rqViewModel.View;
            Clipboard.SetImage(view.CreatePngImage());
        }

        private void GeneExpressionPlotView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Hidden, unlike Collapsed, keeps the chart's layout space reserved while it is not
            // drawn.
            RQView.Visibility = (ActualHeight <= ShowRQChartHeight) ? Visibility.Hidden : Visibility.Visible;
        }
    }
}

/*
 * Declares the reference gene plot view: it takes data series from its view model, sets the legend
 * and the Y axis label, and exports the chart as a PNG frame or as bytes.
 */
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using System.Windows.Media.Imaging;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IReferenceGenePlotView : IView
    {
        void ConfigureReportService();
        void AddDataSeries(IReferenceGenePlotViewModel viewModel);
        BitmapFrame CreatePngImage();
		byte[] CreateImage();
		void SetLegendItemsSource(ObservableCollection<TargetLegend> legends);
		void SetYAxisLabel(string title);
	}
}

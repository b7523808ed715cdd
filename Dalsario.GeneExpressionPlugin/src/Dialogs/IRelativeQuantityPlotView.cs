/*
 * Declares the relative quantity plot view, which gets its series from the view model passed to
 * AddDataSeries and exports the chart as a PNG frame or as bytes.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using System.Windows.Media.Imaging;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IRelativeQuantityPlotView : IView
    {
        void ConfigureReportService();
        BitmapFrame CreatePngImage();
		byte[] CreateImage();
		void AddDataSeries(IRelativeQuantityPlotViewModel viewModel);
        void SetYAxisLabel(string title);
    }
}

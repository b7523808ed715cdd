/*
 * Declares the plot view model, which holds a settable analysis controller and analysis, exposes a
 * nested relative quantity plot view model and gives the number of intervals used for bar plots.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IGeneExpressionPlotViewModel : IGeneExpressionPluginPlotViewModel 
    {
        IGeneExpressionAnalysisController GeneExpressionAnalysisController { get; set; }
        GeneExpressionAnalysis GeneExpressionAnalysis { get; set; }
        IRelativeQuantityPlotViewModel RelativeQuantityPlotViewModel { get; }
        int NumberOfIntervalsForBarPlot { get; }
    }
}

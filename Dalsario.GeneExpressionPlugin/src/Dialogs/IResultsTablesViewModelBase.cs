/*
 * Declares the shared base of the results table view models, which gives each one the gene
 * expression analysis and a controller property typed as IGeneExpressionAnalysisController.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.ObjectModel.Experiment;
using Dalsario.GeneExpressionPlugin.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IResultsTablesViewModelBase : IViewModel
    {
        IGeneExpressionAnalysisController QuantificationAnalysisController { get; }
        GeneExpressionAnalysis GeneExpressionAnalysis { get; }
    }
}

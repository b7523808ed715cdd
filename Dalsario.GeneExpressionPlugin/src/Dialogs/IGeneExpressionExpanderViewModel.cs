/*
 * Declares an analysis parameters sub view model whose one added member gives it the gene
 * expression analysis and its controller.
 */
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IGeneExpressionExpanderViewModel : IAnalysisParametersSubViewModel
    {
        void Initialize(GeneExpressionAnalysis analysis, IGeneExpressionAnalysisController controller);
    }
}

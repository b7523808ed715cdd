/*
 * Declares one awaitable step that computes relative quantities for an analysis from the given
 * experiment.
 */
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.ObjectModel.Experiment;
using System.Threading.Tasks;

namespace Dalsario.GeneExpressionPlugin.Services
{
    public interface IRelativeQuantityCalculationService
    {
        Task AnalyzeRelativeQuantityAsync(Experiment experiment, GeneExpressionAnalysis analysis);
    }
}

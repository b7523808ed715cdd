/*
 * Declares asynchronous aggregation of group results for an analysis, plus a check of whether the
 * analysis is initialized correctly for it.
 */
using System.Threading.Tasks;
using Dalsario.GeneExpressionPlugin.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Services
{
	public interface IGroupsAggregationService
	{
		Task AggregateGroupsResultsAsync(GeneExpressionAnalysis analysis);

		bool IsInitializationCorrect(GeneExpressionAnalysis analysis);
	}
}

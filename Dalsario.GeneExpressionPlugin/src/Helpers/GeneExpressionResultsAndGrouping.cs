/*
 * Lists four result layouts: samples or groups, each arranged by itself or by target.
 */
namespace Dalsario.GeneExpressionPlugin.Helpers
{
	public enum GeneExpressionResultsAndGrouping
	{
		SamplesResultsBySample,
		SamplesResultsByTarget,
		GroupsResultsByGroup,
		GroupsResultsByTarget
	}
}

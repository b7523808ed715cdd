/*
 * Declares the controller for aggregated group results: it lists group details, returns the
 * results for one group, tracks selection per group and across all groups, refreshes results
 * asynchronously and can clear them.
 */
using Dalsario.GeneExpressionPlugin.ObjectModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Dalsario.GeneExpressionPlugin.Controller
{
	public interface IAggregatedResultsController
	{
		#region Public properties

		int UniqueId { get; }

		ObservableCollection<AggregatedGeneExpressionGroupDetails> AllAggregatedGroupsDetails { get; }

		#endregion

		#region Public methods

		AggregatedGroupResults GetAggregatedGroupResults(AggregatedGeneExpressionGroupDetails groupDetails);

		void SetSelectionState(AggregatedGeneExpressionGroupDetails groupDetails, bool? state);

		/// <summary>
		/// The nullable state accepts null as well as true and false.
		/// </summary>
		void SetAllGroupsSelected(bool? state);
		
		Task UpdateAggregatedGroupResultsAsync();

		void ClearAllResultsWithoutNotification();

		#endregion
	}
}

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Linq;

    using Dalsario.GeneExpressionPlugin.ContainerObject;

    /// <summary>
    /// The rows of the groups table.
    /// </summary>
    public partial class GeneExpressionGroupsTableViewModel
    {
        /// <summary>
        /// Rebuilds the rows of the groups table from <see cref="Groups"/>: one row per sample group, holding the results of
        /// that group for every target, then tells the view.
        /// </summary>
        private void RebuildGroupResults()
        {
            foreach (GroupResultsContainer row in this.GroupResultsContainer)
            {
                row.Dispose();
            }

            this.GroupResultsContainer.Clear();
            foreach (IGrouping<string, AggregatedGroupDetailsContainer> sampleGroup in this.Groups.GroupBy(group => group.SampleGroupName))
            {
                this.GroupResultsContainer.Add(new GroupResultsContainer(this.GeneExpressionAggregatedResultsController, sampleGroup));
            }

            this.OnGroupResultsContainerUpdated();
        }
    }
}

namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// One labelled group of bars of the relative quantity plot (a sample, a target or a sample group).
    /// </summary>
    public class RelativeQuantityPlotDataContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RelativeQuantityPlotDataContainer"/> class.
        /// </summary>
        /// <param name="name">The label of the group on the X axis.</param>
        public RelativeQuantityPlotDataContainer(string name)
        {
            this.Name = name;
            this.Results = new ObservableCollection<RelativeQuantityDataContainer>();
        }

        /// <summary>
        /// Gets the label of the group on the X axis.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the bars of the group.
        /// </summary>
        public ObservableCollection<RelativeQuantityDataContainer> Results { get; private set; }
    }
}

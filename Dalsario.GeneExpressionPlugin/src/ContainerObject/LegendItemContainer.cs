namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using Dalsario.ObjectModel.DataTypes;

    /// <summary>
    /// One key of the relative quantity plot's legend.
    /// </summary>
    public class LegendItemContainer
    {
        /// <summary>
        /// Gets or sets the text of the key.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the border color of the key.
        /// </summary>
        public RgbColor BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the fill color of the key.
        /// </summary>
        public RgbColor ContentColor { get; set; }
    }
}

namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.DataTypes;

    /// <summary>
    /// One bar of the relative quantity plot: the (scaled) relative quantity with its error range, tooltip and colors.
    /// </summary>
    public class RelativeQuantityDataContainer : IColoredObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RelativeQuantityDataContainer"/> class.
        /// </summary>
        /// <param name="rqValue">The relative quantity.</param>
        /// <param name="rqMin">The lower end of the error range.</param>
        /// <param name="rqMax">The upper end of the error range.</param>
        /// <param name="toolTipText">The tooltip of the bar.</param>
        public RelativeQuantityDataContainer(double? rqValue, double? rqMin, double? rqMax, string toolTipText)
        {
            this.RqValue = rqValue;
            this.RqMin = rqMin;
            this.RqMax = rqMax;
            this.ToolTipText = toolTipText;
        }

        /// <summary>
        /// Gets the relative quantity.
        /// </summary>
        public double? RqValue { get; private set; }

        /// <summary>
        /// Gets the lower end of the error range.
        /// </summary>
        public double? RqMin { get; private set; }

        /// <summary>
        /// Gets the upper end of the error range.
        /// </summary>
        public double? RqMax { get; private set; }

        /// <summary>
        /// Gets the tooltip of the bar.
        /// </summary>
        public string ToolTipText { get; private set; }

        /// <summary>
        /// Gets or sets the border color of the bar.
        /// </summary>
        public RgbColor BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the fill color of the bar.
        /// </summary>
        public RgbColor ContentColor { get; set; }
    }
}

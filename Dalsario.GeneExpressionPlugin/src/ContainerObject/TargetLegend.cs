namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using Dalsario.GeneExpressionPlugin.Common.UserControls;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Class that is used to store the color and shape for a target in a legend
    /// </summary>
    public class TargetLegend
    {
        /// <summary>
        /// Target
        /// </summary>
        private Target target;

        /// <summary>
        /// Color of the mark in the chart
        /// </summary>
        private RgbColor color;

        /// <summary>
        /// Shape of the mark in the chart
        /// </summary>
        private MarkerShapeType markerShapeType;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetLegend"/> class.
        /// </summary>
        /// <param name="target">Target</param>
        /// <param name="shapeType">Shape of the data point marker</param>
        /// <param name="rgbColor">Color of the data point marker</param>
        public TargetLegend(Target target, MarkerShapeType shapeType, RgbColor rgbColor)
        {
            this.Target = target;
            // The color is copied, so later changes to the caller's instance do not alter the
            // legend. rgbColor must not be null, and the Color setter itself stores the reference
            // without copying.
            this.Color = rgbColor.DeepClone();
            this.MarkerShapeType = shapeType;
        }

        /// <summary>
        /// Gets or sets the target
        /// </summary>
        public Target Target
        {
            get
            {
                return this.target;
            }

            set
            {
                this.target = value;
            }
        }

        /// <summary>
        /// Gets or sets the color for the target
        /// </summary>
        public RgbColor Color
        {
            get
            {
                return this.color;
            }

            set
            {
                this.color = value;
            }
        }

        /// <summary>
        /// Gets or sets the markerShapeType for the target
        /// </summary>
        public MarkerShapeType MarkerShapeType
        {
            get
            {
                return this.markerShapeType;
            }

            set
            {
                this.markerShapeType = value;
            }
        }
    }
}

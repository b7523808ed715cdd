namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.ObjectModel
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Represents the calculation result for a <see cref="Tube"/>.
    /// </summary>
    public class TargetTubeResult
    {
        /// <summary>
        /// Gets or sets the normalized <see cref="FluorescenceCurve"/>.
        /// </summary>
        public FluorescenceCurve NormalizedFluorescenceCurve { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="Tube"/>.
        /// </summary>
        public Tube Tube { get; set; }
    }
}

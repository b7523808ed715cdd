namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.ObjectModel
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Represents the calculation result of a <see cref="Target"/>.
    /// </summary>
    public class TargetResult
    {
        /// <summary>
        /// Gets or sets the <see cref="Target"/>.
        /// </summary>
        public Target Target { get; set; }
        
        /// <summary>
        /// Gets or sets the result for each <see cref="Tube"/>.
        /// </summary>
        public IList<TargetTubeResult> TubeResults { get; set; }
    }
}

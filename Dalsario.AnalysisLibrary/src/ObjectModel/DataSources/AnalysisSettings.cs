#region Using Directives

using System;

#endregion

namespace Dalsario.AnalysisLibrary.ObjectModel.DataSources
{
    /// <summary>
    /// Analysis Settings
    /// </summary>
    [Serializable]
    public class AnalysisSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>
        /// The target.
        /// </value>
        public string Target { get; set; }

        /// <summary>
        /// Gets or sets the NTC threshold.
        /// </summary>
        /// <value>
        /// The NTC threshold.
        /// </value>
        public string NTCThreshold { get; set; }

        /// <summary>
        /// Gets or sets the left threshold.
        /// </summary>
        /// <value>
        /// The left threshold.
        /// </value>
        public string LeftThreshold { get; set; }

        /// <summary>
        /// Gets or sets the start normalization from cycle.
        /// </summary>
        /// <value>
        /// The start normalization from cycle.
        /// </value>
        public string StartNormalizationFromCycle { get; set; }

        /// <summary>
        /// Gets or sets the slope correction.
        /// </summary>
        /// <value>
        /// The slope correction.
        /// </value>
        public string SlopeCorrection { get; set; }

        /// <summary>
        /// Gets or sets the reaction efficiency threshold.
        /// </summary>
        /// <value>
        /// The reaction efficiency threshold.
        /// </value>
        public string ReactionEfficiencyThreshold { get; set; }

        /// <summary>
        /// Gets or sets the digital filter.
        /// </summary>
        /// <value>
        /// The digital filter.
        /// </value>
        public string DigitalFilter { get; set; }

        /// <summary>
        /// Gets or sets the dynamic tube normalization.
        /// </summary>
        /// <value>
        /// The dynamic tube normalization.
        /// </value>
        public string DynamicTubeNormalization { get; set; }

        /// <summary>
        /// Gets or sets the threshold.
        /// </summary>
        /// <value>
        /// The threshold.
        /// </value>
        public string Threshold { get; set; }

        /// <summary>
        /// Gets or sets the remove non amplified curves.
        /// </summary>
        /// <value>
        /// The remove non amplified curves.
        /// </value>
        public string RemoveNonAmplifiedCurves { get; set; }

        /// <summary>
        /// Gets or sets the remove NTC label first line.
        /// </summary>
        /// <value>
        /// The remove NTC label first line.
        /// </value>
        public string RemoveNTCLabelFirstLine { get; set; }

        /// <summary>
        /// Gets or sets the remove NTC label second line.
        /// </summary>
        /// <value>
        /// The remove NTC label second line.
        /// </value>
        public string RemoveNTCLabelSecondLine { get; set; }

        /// <summary>
        /// Gets or sets the remove NTC label third line.
        /// </summary>
        /// <value>
        /// The remove NTC label third line.
        /// </value>
        public string RemoveNTCLabelThirdLine { get; set; }

        /// <summary>
        /// Gets or sets the remove NTC label fourth line.
        /// </summary>
        /// <value>
        /// The remove NTC label fourth line.
        /// </value>
        public string RemoveNTCLabelFourthLine { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is crop cycles enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is crop cycles enabled; otherwise, <c>false</c>.
        /// </value>
        public string IsCropCyclesEnabled { get; set; }

        /// <summary>
        /// Gets or sets the crop cycle before label.
        /// </summary>
        /// <value>
        /// The crop cycle before label.
        /// </value>
        public string CropCycleBeforeLabel { get; set; }

        /// <summary>
        /// Gets or sets the remove data before cycle.
        /// </summary>
        /// <value>
        /// The remove data before cycle.
        /// </value>
        public string RemoveDataBeforeCycle { get; set; }

        /// <summary>
        /// Gets or sets the crop cycle after label.
        /// </summary>
        /// <value>
        /// The crop cycle after label.
        /// </value>
        public string CropCycleAfterLabel { get; set; }

        /// <summary>
        /// Gets or sets the remove data after cycle.
        /// </summary>
        /// <value>
        /// The remove data after cycle.
        /// </value>
        public string RemoveDataAfterCycle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is ignore first cycles enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is ignore first cycles enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsIgnoreFirstCyclesEnabled { get; set; }

        /// <summary>
        /// Gets or sets the ignore first cycles.
        /// </summary>
        /// <value>
        /// The ignore first cycles.
        /// </value>
        public string IgnoreFirstCycles { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is adjust take off points enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is adjust take off points enabled; otherwise, <c>false</c>.
        /// </value>
        public string IsAdjustTakeOffPointsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the if take off smaller than label.
        /// </summary>
        /// <value>
        /// The if take off smaller than label.
        /// </value>
        public string IfTakeOffSmallerThanLabel { get; set; }

        /// <summary>
        /// Gets or sets the take off point cycle threshold.
        /// </summary>
        /// <value>
        /// The take off point cycle threshold.
        /// </value>
        public string TakeOffPointCycleThreshold { get; set; }

        /// <summary>
        /// Gets or sets the use take off cycle label.
        /// </summary>
        /// <value>
        /// The use take off cycle label.
        /// </value>
        public string UseTakeOffCycleLabel { get; set; }

        /// <summary>
        /// Gets or sets the take off cycle.
        /// </summary>
        /// <value>
        /// The take off cycle.
        /// </value>
        public string AdjustTakeOffPointsTakeOffCycle { get; set; }

        /// <summary>
        /// Gets or sets the determine melt peaks.
        /// </summary>
        /// <value>
        /// The determine melt peaks.
        /// </value>
        public string DetermineMeltPeaks { get; set; }

        /// <summary>
        /// Gets or sets the melt peak threshold.
        /// </summary>
        /// <value>
        /// The melt peak threshold.
        /// </value>
        public string MeltPeakThreshold { get; set; }

        /// <summary>
        /// Gets or sets the melt temperature threshold.
        /// </summary>
        /// <value>
        /// The melt temperature threshold.
        /// </value>
        public string MeltTemperatureThreshold { get; set; }
        #endregion
    }
}

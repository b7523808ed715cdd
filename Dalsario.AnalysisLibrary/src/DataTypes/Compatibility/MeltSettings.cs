using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.AnalysisLibrary.DataTypes.Compatibility
{
    /// <summary>
    /// Contains the settings for the melt curve analysis.
    /// </summary>
    [Serializable]
    public class MeltSettings : ObjectModelBase
    {
        /// <summary>
        /// Each name constant must match its property name exactly, because it is the name passed
        /// to OnPropertyChanged and listeners match on that text.
        /// </summary>
        private const string MeltFlipSignsPropertyName = "MeltFlipSigns";

        private const string IsMeltFlipSignsReadOnlyPropertyName = "IsMeltFlipSignsReadOnly";

        private const string DetermineMeltPeaksPropertyName = "DetermineMeltPeaks";

        private const string IsDetermineMeltPeaksReadOnlyPropertyName = "IsDetermineMeltPeaksReadOnly";

        private const string MeltPeakThresholdPropertyName = "MeltPeakThreshold";

        private const string IsMeltPeakThresholdReadOnlyPropertyName = "IsMeltPeakThresholdReadOnly";

        private const string MeltTemperatureThresholdPropertyName = "MeltTemperatureThreshold";

        private const string IsMeltTemperatureThresholdReadOnlyPropertyName = "IsMeltTemperatureThresholdReadOnly";

        #region members

        /// <summary>
        /// Flag defining if the signs have to be flipped for the melt curve analysis.
        /// </summary>
        private bool meltFlipSigns;

        /// <summary>
        /// Peak threshold for the melt curve analysis.
        /// </summary>
        private double? meltPeakThreshold;

        /// <summary>
        /// Temperature threshold for the melt curve analysis.
        /// </summary>
        private double? meltTemperatureThreshold;

        /// <summary>
        /// Flag whether the melt peaks have to be determined for the melt curve analysis.
        /// </summary>
        private bool determineMeltPeaks;

        /// <summary>
        /// Readonly status of the MeltFlipSigns property.
        /// </summary>
        private bool isMeltFlipSignsReadOnly;

        /// <summary>
        /// Readonly status of the MeltPeakThreshold property.
        /// </summary>
        private bool isMeltPeakThresholdReadOnly;

        /// <summary>
        /// Readonly status of the MeltTemperatureThreshold property.
        /// </summary>
        private bool isMeltTemperatureThresholdReadOnly;

        /// <summary>
        /// Readonly status of the DetermineMeltPeaks property.
        /// </summary>
        private bool isDetermineMeltPeaksReadOnly;

        #endregion
        /// <summary>
        /// Initializes a new instance of the MeltSettings class.
        /// </summary>
        public MeltSettings()
        {
        }

        #region public properties

        /// <summary>
        /// Gets or sets a flag that indicates whether the signs have to be flipped for the melt curve analysis.
        /// </summary>
        public virtual bool MeltFlipSigns
        {
            get
            {
                return this.meltFlipSigns;
            }

            set
            {
                // Notify only on a real change, so setting the same value again raises no event.
                if (this.meltFlipSigns != value)
                {
                    this.meltFlipSigns = value;
                    this.OnPropertyChanged(MeltFlipSignsPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the MeltFlipSigns property is enabled.
        /// </summary>
        public virtual bool IsMeltFlipSignsReadOnly
        {
            get
            {
                return this.isMeltFlipSignsReadOnly;
            }

            set
            {
                // The read-only flag is only stored and announced here; no setter in this class
                // checks it, so any enforcement has to happen in whoever listens to the flag.
                if (this.isMeltFlipSignsReadOnly != value)
                {
                    this.isMeltFlipSignsReadOnly = value;
                    this.OnPropertyChanged(IsMeltFlipSignsReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag whether the melt peaks have to be determined for the melt curve analysis.
        /// </summary>
        public virtual bool DetermineMeltPeaks
        {
            get
            {
                return this.determineMeltPeaks;
            }

            set
            {
                if (this.determineMeltPeaks != value)
                {
                    this.determineMeltPeaks = value;
                    this.OnPropertyChanged(DetermineMeltPeaksPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the DetermineMeltPeaks property is enabled.
        /// </summary>
        public virtual bool IsDetermineMeltPeaksReadOnly
        {
            get
            {
                return this.isDetermineMeltPeaksReadOnly;
            }

            set
            {
                if (this.isDetermineMeltPeaksReadOnly != value)
                {
                    this.isDetermineMeltPeaksReadOnly = value;
                    this.OnPropertyChanged(IsDetermineMeltPeaksReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the peak threshold for the melt curve analysis.
        /// </summary>
        public virtual double? MeltPeakThreshold
        {
            get
            {
                return this.meltPeakThreshold;
            }

            set
            {
                // Nullable comparison: null to null counts as equal and raises nothing, while null
                // to a number or a number to null counts as a change and raises the event.
                if (this.meltPeakThreshold != value)
                {
                    this.meltPeakThreshold = value;
                    this.OnPropertyChanged(MeltPeakThresholdPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the MeltPeakThreshold property is enabled.
        /// </summary>
        public virtual bool IsMeltPeakThresholdReadOnly
        {
            get
            {
                return this.isMeltPeakThresholdReadOnly;
            }

            set
            {
                if (this.isMeltPeakThresholdReadOnly != value)
                {
                    this.isMeltPeakThresholdReadOnly = value;
                    this.OnPropertyChanged(IsMeltPeakThresholdReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the temperature threshold for the melt curve analysis.
        /// </summary>
        public virtual double? MeltTemperatureThreshold
        {
            get
            {
                return this.meltTemperatureThreshold;
            }

            set
            {
                // Same lifted comparison as for the peak threshold. Setting null clears the
                // threshold and still notifies if a value was set before.
                if (this.meltTemperatureThreshold != value)
                {
                    this.meltTemperatureThreshold = value;
                    this.OnPropertyChanged(MeltTemperatureThresholdPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the MeltTemperatureThreshold property is enabled.
        /// </summary>
        public virtual bool IsMeltTemperatureThresholdReadOnly
        {
            get
            {
                return this.isMeltTemperatureThresholdReadOnly;
            }

            set
            {
                if (this.isMeltTemperatureThresholdReadOnly != value)
                {
                    this.isMeltTemperatureThresholdReadOnly = value;
                    this.OnPropertyChanged(IsMeltTemperatureThresholdReadOnlyPropertyName);
                }
            }
        }
        #endregion

        #region operations

        /// <summary>
        /// Deep clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public new MeltSettings DeepClone()
        {
            // The result is whatever base.Clone yields, cast to MeltSettings; the cast only holds
            // as long as that clone keeps the runtime type.
            return (MeltSettings)base.Clone();
        }


        #endregion
    }
}

namespace Dalsario.AnalysisLibrary.DataTypes
{
    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.AnalysisLibrary.Controller;

    /// <summary>
    /// The validation states of a target that the analysis controller reads besides the parameter flags.
    /// </summary>
    public partial class PropertiesValidationResults : ObjectModelBase
    {
        private bool isCqValueValid = true;
        private bool isEndPointESValid = true;
        private bool isMeltPeakValid = true;
        private bool isSigmoidValid = true;
        private ValidationResult meltMinTemperatureValidationResult;
        private ValidationResult meltMaxTemperatureValidationResult;

        /// <summary>
        /// Gets or sets a value indicating whether the Cq values of the target are valid; false blanks them after an analysis.
        /// </summary>
        public virtual bool IsCqValueValid
        {
            get { return this.isCqValueValid; }
            set
            {
                if (this.isCqValueValid != value)
                {
                    this.isCqValueValid = value;
                    this.OnPropertyChanged("IsCqValueValid");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the end point of the target's curves is valid; false blanks the Cq values.
        /// </summary>
        public virtual bool IsEndPointESValid
        {
            get { return this.isEndPointESValid; }
            set
            {
                if (this.isEndPointESValid != value)
                {
                    this.isEndPointESValid = value;
                    this.OnPropertyChanged("IsEndPointESValid");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the melt peaks of the target are valid; false blanks the Cq values.
        /// </summary>
        public virtual bool IsMeltPeakValid
        {
            get { return this.isMeltPeakValid; }
            set
            {
                if (this.isMeltPeakValid != value)
                {
                    this.isMeltPeakValid = value;
                    this.OnPropertyChanged("IsMeltPeakValid");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the target's curves are sigmoid; false blanks the Cq values.
        /// </summary>
        public virtual bool IsSigmoidValid
        {
            get { return this.isSigmoidValid; }
            set
            {
                if (this.isSigmoidValid != value)
                {
                    this.isSigmoidValid = value;
                    this.OnPropertyChanged("IsSigmoidValid");
                }
            }
        }

        /// <summary>
        /// Gets or sets the validation state of the lowest melt temperature of the target.
        /// </summary>
        public virtual ValidationResult MeltMinTemperatureValidationResult
        {
            get { return this.meltMinTemperatureValidationResult; }
            set
            {
                if (this.meltMinTemperatureValidationResult != value)
                {
                    this.meltMinTemperatureValidationResult = value;
                    this.OnPropertyChanged("MeltMinTemperatureValidationResult");
                }
            }
        }

        /// <summary>
        /// Gets or sets the validation state of the highest melt temperature of the target.
        /// </summary>
        public virtual ValidationResult MeltMaxTemperatureValidationResult
        {
            get { return this.meltMaxTemperatureValidationResult; }
            set
            {
                if (this.meltMaxTemperatureValidationResult != value)
                {
                    this.meltMaxTemperatureValidationResult = value;
                    this.OnPropertyChanged("MeltMaxTemperatureValidationResult");
                }
            }
        }
    }
}

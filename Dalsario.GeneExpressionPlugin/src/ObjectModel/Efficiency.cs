namespace Dalsario.GeneExpressionPlugin.ObjectModel
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Efficiency of a target. Default value of null indicates that the efficiency has not yet been calculated.
    /// </summary>
    [Serializable]
    public class Efficiency : ObjectModelBase
    {
        #region private variables

        /// <summary>
        /// The target.
        /// </summary>
        private Target target;

        /// <summary>
        /// Efficiency of the target. Default value of null indicates that the efficiency has not yet been calculated.
        /// </summary>
        private double? efficiencyValue;

        #endregion

        /// <summary>
        /// Initializes a new instance of the Efficiency class.
        /// </summary>
        /// <param name="target">The target</param>
        /// <param name="value">The efficiency</param>
        public Efficiency(Target target, double? value)
        {
            // A null value is allowed and means the efficiency has not yet been calculated. The
            // target is stored without a null check.
            this.target = target;
            this.efficiencyValue = value;
        }

        /// <summary>
        /// Initializes a new instance of the Efficiency class.
        /// </summary>
        public Efficiency()
        {
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        [Template]
        public Target Target
        {
            get
            {
                return this.target;
            }
            set
            {
                if (this.target != value)
                {
                    this.target = value;
                    this.OnPropertyChanged("Target");
                }
            }
        }

        /// <summary>
        /// Gets or sets the efficiency. Default value of null indicates that
        /// the efficiency has not yet been calculated. 
        /// </summary>
        [Template]
        public double? EfficiencyValue
        {
            get
            {
                return this.efficiencyValue;
            }
            set
            {
                // Nullable comparison treats null and a number as different, so going from 0.95 to
                // null raises a notification, while null to null does not.
                if (this.efficiencyValue != value)
                {
                    this.efficiencyValue = value;
                    this.OnPropertyChanged("EfficiencyValue");
                }
            }
        }
    }
}

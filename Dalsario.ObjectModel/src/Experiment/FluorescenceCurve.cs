using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents the fluorescence values of one tube and acquisition, one value per cycle (or
    /// per melt step).
    /// </summary>
    [Serializable]
    public class FluorescenceCurve : ObjectModelBase
    {
        private ObservableCollection<double> data;
        private double? amplification;
        private double? takeOffPoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="FluorescenceCurve"/> class with no values.
        /// </summary>
        public FluorescenceCurve()
        {
            this.data = new ObservableCollection<double>();
        }

        /// <summary>
        /// Gets or sets the fluorescence values.
        /// </summary>
        public ObservableCollection<double> Data
        {
            get { return this.data; }
            set
            {
                if (this.data != value)
                {
                    this.data = value;
                    this.OnPropertyChanged("Data");
                }
            }
        }

        /// <summary>
        /// Gets or sets the amplification (reaction efficiency) found for the curve, if any.
        /// </summary>
        public double? Amplification
        {
            get { return this.amplification; }
            set
            {
                if (this.amplification != value)
                {
                    this.amplification = value;
                    this.OnPropertyChanged("Amplification");
                }
            }
        }

        /// <summary>
        /// Gets or sets the take-off point (cycle) found when the curve was normalized, if any.
        /// </summary>
        public double? TakeOffPoint
        {
            get { return this.takeOffPoint; }
            set
            {
                if (this.takeOffPoint != value)
                {
                    this.takeOffPoint = value;
                    this.OnPropertyChanged("TakeOffPoint");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of the curve; the clone has its own value list.
        /// </summary>
        /// <returns>A deep clone of the curve.</returns>
        public FluorescenceCurve DeepClone()
        {
            return (FluorescenceCurve)this.Clone();
        }

        /// <summary>
        /// Creates a deep clone of the curve without the persistence information.
        /// </summary>
        /// <returns>A deep clone without primary key.</returns>
        public FluorescenceCurve DeepCloneWithoutPersistenceInformation()
        {
            return (FluorescenceCurve)this.CloneWithoutPersistenceInformation();
        }
    }
}

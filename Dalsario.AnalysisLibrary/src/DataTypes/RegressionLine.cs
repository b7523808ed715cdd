using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Describes a regression line with some properties of it.
    /// </summary>
    [Serializable]
    public class RegressionLine : ObjectModelBase
    {

        /// <summary>
        /// Property name of Slope.
        /// </summary>
        private const string SlopePropertyName = "Slope";

        /// <summary>
        /// Property name of Offset.
        /// </summary>
        private const string OffsetPropertyName = "Offset";

        /// <summary>
        /// Property name of CoefficientOfDetermination.
        /// </summary>
        private const string CoefficientOfDeterminationPropertyName = "CoefficientOfDetermination";

        /// <summary>
        /// The slope of the regression line.
        /// </summary>
        private double slope;

        /// <summary>
        /// The offset of the regression line.
        /// </summary>
        private double offset;

        /// <summary>
        /// The coefficient of determination of the regression line.
        /// </summary>
        private double coefficientOfDetermination;

        #region public properties

        /// <summary>
        /// Gets or sets the slope of the regression line.
        /// </summary>
        public virtual double Slope
        {
            get
            {
                return this.slope;
            }

            set
            {
                // Changes of 0.0001 or less are dropped: the field keeps its old value and no
                // event fires. For example, moving from -3.3 to -3.30005 leaves -3.3 in place.
                // Starting from the default 0, a value such as 0.00005 is never stored.
                if (Math.Abs(this.slope - value) > 0.0001)
                {
                    this.slope = value;
                    this.OnPropertyChanged(SlopePropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the efficiency that was calculated from the slope.
        /// </summary>
        public virtual double Efficiency
        {
            get
            {
                // A slope this close to zero would make -1 / slope huge or infinite, so 0 is
                // returned instead of an overflowing power.
                if (Math.Abs(this.slope) < 0.0001)
                {
                    return 0;
                }

                // Worked numbers: slope -3.3219 gives 10^(1/3.3219) = 10^0.30103 ≈ 2, so
                // efficiency ≈ 1.0; slope -3.5 gives 10^0.2857 ≈ 1.931, so efficiency ≈ 0.931.
                // This is computed on every read from the stored slope, and no event is raised for
                // it when Slope changes.
                return Math.Pow(10, -1 / this.slope) - 1;
            }
        }

        /// <summary>
        /// Gets or sets the offset of the regression line.
        /// </summary>
        public virtual double Offset
        {
            get
            {
                return this.offset;
            }

            set
            {
                // The same 0.0001 tolerance as Slope applies: smaller moves are discarded, not
                // stored.
                if (Math.Abs(this.offset - value) > 0.0001)
                {
                    this.offset = value;
                    this.OnPropertyChanged(OffsetPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating how good the values are covered by the regression line.
        /// </summary>
        public virtual double CorrelationCoefficient
        {
            get
            {
                // Computed on each read with no event of its own. Math.Sqrt returns NaN for a
                // negative value, and the result is never negative. For example, 0.81 gives 0.9.
                return Math.Sqrt(this.coefficientOfDetermination);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating how good the values are covered by the regression line.
        /// </summary>
        public virtual double CoefficientOfDetermination
        {
            get
            {
                return this.coefficientOfDetermination;
            }

            set
            {
                // The 0.0001 tolerance applies here too: a change from 0.99 to 0.99005 is
                // discarded, so the stored value can lag very small updates.
                if (Math.Abs(this.coefficientOfDetermination - value) > 0.0001)
                {
                    this.coefficientOfDetermination = value;
                    this.OnPropertyChanged(CoefficientOfDeterminationPropertyName);
                }
            }
        }

        #endregion

        #region operations

        /// <summary>
        /// Deep clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public new RegressionLine DeepClone()
        {
            // The result is whatever this.Clone yields, cast to RegressionLine; the cast only
            // holds as long as that clone keeps the runtime type.
            return (RegressionLine)this.Clone();
        }

        /// <summary>
        /// Clone the instance of this RegressionLine without PersistenceInformation
        /// </summary>
        /// <returns>A clone of this instance without PersistenceInformation</returns>
        public new RegressionLine DeepCloneWithoutPersistenceInformation()
        {
            // The persistence-free clone comes from CloneWithoutPersistenceInformation; this
            // method only narrows its return type to RegressionLine.
            return (RegressionLine)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}

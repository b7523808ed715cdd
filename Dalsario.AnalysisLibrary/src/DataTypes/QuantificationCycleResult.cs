/*
 * Stores a numeric cycle plus two independent flags, each behind a property that raises a change
 * notification only when its value changes.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Holds the resulting Quantification Cycle and an information if NO Quantification Cycle could be found.
    /// </summary>
    public class QuantificationCycleResult : ObjectModelBase
    {
        #region Member Variables

        /// <summary>
        /// Defaults to 0 and is kept separate from the flags. Nothing in this class resets it when
        /// NoQuantificationCycleFound or MultipleIntersections is set.
        /// </summary>
        private double _quantificationCycle;
        private bool _noQuantificationCycleFound;
        private bool _multipleIntersections;

        #endregion

        #region public Properties

        public virtual double QuantificationCycle
        {
            get { return _quantificationCycle; }
            set
            {
                // This is an exact floating-point comparison, so any difference raises a
                // notification. Because NaN != NaN is true, assigning NaN raises one every time.
                if (_quantificationCycle != value)
                {
                    _quantificationCycle = value;
                    OnPropertyChanged("QuantificationCycle");
                }
            }
        }

        public virtual bool NoQuantificationCycleFound
        {
            get { return _noQuantificationCycleFound; }
            set
            {
                if (_noQuantificationCycleFound != value)
                {
                    _noQuantificationCycleFound = value;
                    OnPropertyChanged("NoQuantificationCycleFound");
                }
            }
        }

        public virtual bool MultipleIntersections
        {
            get { return _multipleIntersections; }
            set
            {
                if (_multipleIntersections != value)
                {
                    _multipleIntersections = value;
                    OnPropertyChanged("MultipleIntersections");
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Both clone methods call the base class and cast back, so callers get this concrete type
        /// without casting.
        /// </summary>
        public QuantificationCycleResult DeepClone()
        {
            return (QuantificationCycleResult) Clone();
        }

        public QuantificationCycleResult DeepCloneWithoutPersistenceInformation()
        {
            return (QuantificationCycleResult) CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}

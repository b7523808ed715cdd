/*
 * Keeps six independent validity flags, each stored in its own field and raising a change
 * notification under its own name only when the value actually changes. Two read-only properties
 * combine them with OR: one over all six flags, the other over just the four normalization and
 * filter flags, so the Cq and melt threshold flags affect only the first.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Flags for invalid analysis settings, one per setting group, plus combined views for the UI.
    /// </summary>
    public partial class PropertiesValidationResults : ObjectModelBase
    {
        #region Member Variables

        /// <summary>
        /// All flags start false, so a new instance reports every setting group as valid until a
        /// flag is set.
        /// </summary>
        private bool _areCqThresholdsInvalid;
        private bool _isTakeOffAdjustmentInvalid;
        private bool _isIgnoreFirstInvalid;
        private bool _isReactionEfficiencyInvalid;
        private bool _isCropCyclesInvalid;
        private bool _areMeltThresholdsInvalid;

        #endregion

        #region public Properties

        /// <summary>
        /// Feeds only AnyParameterInvalid, not the normalization or filter group.
        /// </summary>
        public virtual bool AreCqThresholdsInvalid
        {
            get { return _areCqThresholdsInvalid; }
            set
            {
                // Setting the same value again returns early without raising a change
                // notification.
                if (_areCqThresholdsInvalid != value)
                {
                    _areCqThresholdsInvalid = value;
                    OnPropertyChanged("AreCqThresholdsInvalid");
                }
            }
        }

        /// <summary>
        /// Take-off adjustment, ignore-first, reaction efficiency and crop cycles each feed both
        /// combined properties.
        /// </summary>
        public virtual bool IsTakeOffAdjustmentInvalid
        {
            get { return _isTakeOffAdjustmentInvalid; }
            set
            {
                if (_isTakeOffAdjustmentInvalid != value)
                {
                    _isTakeOffAdjustmentInvalid = value;
                    OnPropertyChanged("IsTakeOffAdjustmentInvalid");
                }
            }
        }

        public virtual bool IsIgnoreFirstInvalid
        {
            get { return _isIgnoreFirstInvalid; }
            set
            {
                if (_isIgnoreFirstInvalid != value)
                {
                    _isIgnoreFirstInvalid = value;
                    OnPropertyChanged("IsIgnoreFirstInvalid");
                }
            }
        }

        public virtual bool IsReactionEfficiencyInvalid
        {
            get { return _isReactionEfficiencyInvalid; }
            set
            {
                if (_isReactionEfficiencyInvalid != value)
                {
                    _isReactionEfficiencyInvalid = value;
                    OnPropertyChanged("IsReactionEfficiencyInvalid");
                }
            }
        }

        public virtual bool IsCropCyclesInvalid
        {
            get { return _isCropCyclesInvalid; }
            set
            {
                if (_isCropCyclesInvalid != value)
                {
                    _isCropCyclesInvalid = value;
                    OnPropertyChanged("IsCropCyclesInvalid");
                }
            }
        }

        /// <summary>
        /// Like the Cq thresholds, this flag counts only toward AnyParameterInvalid.
        /// </summary>
        public virtual bool AreMeltThresholdsInvalid
        {
            get { return _areMeltThresholdsInvalid; }
            set
            {
                if (_areMeltThresholdsInvalid != value)
                {
                    _areMeltThresholdsInvalid = value;
                    OnPropertyChanged("AreMeltThresholdsInvalid");
                }
            }
        }

        /// <summary>
        /// With only AreMeltThresholdsInvalid set, this gives true while
        /// IsNormalizationOrFilterDataInvalid stays false.
        /// </summary>
        public virtual bool AnyParameterInvalid
        {
            get { 
                // True if any single flag is set. It raises no change notification of its own, so
                // bindings on it do not refresh when a flag changes.
                return AreCqThresholdsInvalid || AreMeltThresholdsInvalid || IsCropCyclesInvalid || 
                    IsIgnoreFirstInvalid || IsReactionEfficiencyInvalid || IsTakeOffAdjustmentInvalid; 
            }
        }

        /// <summary>
        /// Leaves out the Cq and melt thresholds. Only crop cycles, ignore-first, reaction
        /// efficiency and take-off adjustment count here.
        /// </summary>
        public virtual bool IsNormalizationOrFilterDataInvalid
        {
            get
            {
                // With only AreCqThresholdsInvalid set, this gives false, but with only
                // IsIgnoreFirstInvalid set it gives true. It is read fresh on each access, so it
                // always matches the current flags.
                return (IsCropCyclesInvalid || IsIgnoreFirstInvalid || IsReactionEfficiencyInvalid ||
                        IsTakeOffAdjustmentInvalid);
            }
        }

        #endregion
    }
}

/*
 * Holds one target's quantification results for a tube and provides formatted display strings for
 * the Cq value, takeoff point and efficiency. The raw values are linked: assigning a curve copies
 * its takeoff point and amplification, and a Cq of zero or null clears both. Each display string
 * returns EmptySymbol when the tube is not selected or its value is missing. The takeoff and
 * efficiency strings also blank out whenever the Cq string does.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    [Serializable]
    public class QuantificationResultsDetails : ObjectModelBase
    {
        #region member variables

        private Target _target;
        private double? _cqValue;
        private double? _takeoffPoint;
        private double? _efficiency;
        private FluorescenceCurve _normalizedCurve;
        private bool _tubeIsSelected;
        /// <summary>
        /// The constructor never sets this, so the display properties return null until a caller
        /// assigns EmptySymbol.
        /// </summary>
        private string _emptySymbol;
        /// <summary>
        /// All three display strings use two decimal places in the current culture. For example,
        /// 23.456 shows as 23.46 with a period decimal separator.
        /// </summary>
        private const string CqFormatPattern = "F2";

        #endregion

        #region constructor

        public QuantificationResultsDetails()
        {}

        #endregion

        #region public properties

        public virtual Target Target
        {
            get { return _target; }
            set
            {
                if (_target != value)
                {
                    _target = value;
                    OnPropertyChanged("Target");
                }
            }
        }

        public virtual double? CqValue
        {
            get { return _cqValue; }
            set
            {
                // A zero Cq is stored as null, so 0 and null behave the same. Assigning 0 shows
                // EmptySymbol and clears TakeOffPoint and Efficiency.
                double? valueToUse = value.GetValueOrDefault() == 0 && value != null ? null : value;

                if (_cqValue == valueToUse) return;
                _cqValue = valueToUse;

                // The display notifications are raised before the dependent values are cleared
                // below. Those setters then raise their own notifications if the values change.
                OnPropertyChanged("CqValue");
                OnPropertyChanged("CqValueDisplay");
                OnPropertyChanged("TakeOffPointDisplay");
                OnPropertyChanged("EfficiencyDisplay");

                // Once cleared, the takeoff point and efficiency stay null when a Cq is later
                // assigned, until NormalizedCurve or those properties are set again.
                if (!_cqValue.HasValue)
                {
                    TakeOffPoint = null;
                    Efficiency = null;
                }
            }
        }

        public virtual String CqValueDisplay
        {
            get
            {
                if (!TubeIsSelected)
                {
                    return EmptySymbol;
                }

                return (!_cqValue.HasValue) ? EmptySymbol : _cqValue.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
            }
        }

        public virtual double? TakeOffPoint
        {
            get { return _takeoffPoint; }
            set
            {
                if (_takeoffPoint != value)
                {
                    _takeoffPoint = value;
                    OnPropertyChanged("TakeOffPoint");
                    OnPropertyChanged("TakeOffPointDisplay");
                }
            }
        }

        public virtual String TakeOffPointDisplay
        {
            get
            {
                if (!TubeIsSelected)
                {
                    return EmptySymbol;
                }

                // Comparing against CqValueDisplay ties this string to the Cq. With the tube
                // selected but no Cq, a takeoff point assigned afterwards still shows EmptySymbol.
                return (!_takeoffPoint.HasValue || CqValueDisplay == EmptySymbol) 
                    ? EmptySymbol 
                    : _takeoffPoint.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
            }
        }

        public virtual double? Efficiency
        {
            get { return _efficiency; }
            set
            {
                if (_efficiency != value)
                {
                    _efficiency = value;
                    OnPropertyChanged("Efficiency");
                    OnPropertyChanged("EfficiencyDisplay");
                }
            }
        }

        public virtual String EfficiencyDisplay
        {
            get
            {
                if (!TubeIsSelected)
                {
                    return EmptySymbol;
                }

                return (!_efficiency.HasValue || CqValueDisplay == EmptySymbol) 
                    ? EmptySymbol 
                    : _efficiency.Value.ToString(CqFormatPattern, CultureInfo.CurrentCulture);
            }
        }

        public virtual FluorescenceCurve NormalizedCurve
        {
            get { return _normalizedCurve; }
            set
            {
                if (_normalizedCurve != value)
                {
                    _normalizedCurve = value;
                    // The derived values are copied before NormalizedCurve is announced, so
                    // listeners see TakeOffPoint and Efficiency already updated. Efficiency comes
                    // from the curve's Amplification.
                    if (_normalizedCurve != null)
                    {
                        TakeOffPoint = _normalizedCurve.TakeOffPoint;
                        Efficiency = _normalizedCurve.Amplification;
                    }
                    else
                    {
                        TakeOffPoint = null;
                        Efficiency = null;
                    }
                    OnPropertyChanged("NormalizedCurve");
                }
            }
        }

        /// <summary>
        /// Excluded from data-contract serialization. The setter raises no notification, so display
        /// strings already read keep showing the old symbol.
        /// </summary>
        [IgnoreDataMember]
        public virtual String EmptySymbol
        {
            get { return _emptySymbol; }
            set { _emptySymbol = value; }
        }

        [IgnoreDataMember]
        public virtual bool TubeIsSelected
        {
            get { return _tubeIsSelected; }
            set
            {
                if (_tubeIsSelected != value)
                {
                    _tubeIsSelected = value;
                    OnPropertyChanged("TubeIsSelected");
                    OnPropertyChanged("EfficiencyDisplay");
                    OnPropertyChanged("TakeOffPointDisplay");
                    OnPropertyChanged("CqValueDisplay");
                }
            }
        }

        #endregion

        #region methods

        public QuantificationResultsDetails DeepClone()
        {
            return (QuantificationResultsDetails)Clone();
        }

        public QuantificationResultsDetails DeepCloneWithoutPersistenceInformation()
        {
            return (QuantificationResultsDetails)CloneWithoutPersistenceInformation();
        }
        #endregion
    }
}

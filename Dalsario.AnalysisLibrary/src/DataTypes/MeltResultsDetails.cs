/*
 * Holds one target's melt-analysis results for a tube and turns its melt peak temperatures into a
 * single display string. The setters raise change notifications only when a value actually
 * changes. MeltPeaks and TubeIsSelected also announce MeltPeaksDisplay, because that string is
 * rebuilt from both on every read. Both clone methods call the base class and cast the result back
 * to this type.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    [Serializable]
    public class MeltResultsDetails : ObjectModelBase
    {
        #region member variables

        private Target _target;
        private const string MeltPeaksDelimiter = " | ";
        private const string TemperatureFormatPattern = "F1";
        /// <summary>
        /// MeltPeaksDisplay returns this when the tube is not selected or no peak has a value.
        /// </summary>
        private const string EmptySign = "--";
        private ObservableCollection<double?> _meltPeaks;
        private FluorescenceCurve _normalizedCurve;
        private bool _tubeIsSelected;

        #endregion

        #region constructor

        public MeltResultsDetails()
        {
            // Starts empty rather than null because MeltPeaksDisplay enumerates MeltPeaks without
            // a null check.
            _meltPeaks = new ObservableCollection<double?>();
        }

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

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        public virtual ObservableCollection<double?> MeltPeaks
        {
            get { return _meltPeaks; }
            // Only replacing the whole collection passes through here. Adding or removing items in
            // the current collection raises no MeltPeaks or MeltPeaksDisplay notification from
            // this class.
            set
            {
                if (_meltPeaks != value)
                {
                    _meltPeaks = value;
                    OnPropertyChanged("MeltPeaks");
                    OnPropertyChanged("MeltPeaksDisplay");
                }
            }
        }

        public virtual string MeltPeaksDisplay
        {
            get
            {
                // Null peaks are dropped before the empty check, so a collection holding only
                // nulls shows the empty sign, the same as an empty one.
                var sortedValues = MeltPeaks.Where(meltPeak => meltPeak.HasValue).Select(meltPeak => meltPeak.Value).ToList();

                if (!TubeIsSelected || sortedValues.Count == 0)
                {
                    return EmptySign;
                }

                // Peaks are sorted ascending after filtering. For example, {85.26, null, 78.04}
                // becomes "78.0 | 85.3" in a culture with a period decimal separator, since F1
                // rounds to one decimal place.
                sortedValues.Sort();
                var valuesToDisplay = sortedValues
                    .Select(sortedValue => sortedValue.ToString(TemperatureFormatPattern, CultureInfo.CurrentCulture))
                    .ToList();
                return string.Join(MeltPeaksDelimiter, valuesToDisplay);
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
                    OnPropertyChanged("NormalizedCurve");
                }
            }
        }

        public bool TubeIsSelected
        {
            get { return _tubeIsSelected; }
            set
            {
                if (_tubeIsSelected != value)
                {
                    _tubeIsSelected = value;
                    OnPropertyChanged("TubeIsSelected");
                    // MeltPeaksDisplay depends on the selection flag, so bound views must re-read
                    // it when the selection changes.
                    OnPropertyChanged("MeltPeaksDisplay");
                }
            }
        }

        #endregion

        #region methods

        public MeltResultsDetails DeepClone()
        {
            return (MeltResultsDetails) Clone();
        }

        public MeltResultsDetails DeepCloneWithoutPersistenceInformation()
        {
            return (MeltResultsDetails)CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}

/*
 * Holds the crosstalk compensation settings: three observable collections of pairs, two sets of
 * coefficient factors, and a reference choice and a limit choice. A setter raises a change
 * notification only when a different value or instance is assigned. Adding items to or removing
 * items from a collection therefore does not notify through these properties. The constructor
 * creates every collection up front, and HasSettingsDefined reads the compensation list and the
 * loaded factors to tell whether anything has been set up.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel
{
    [Serializable]
    public class CrosstalkSettings : ObjectModelBase
    {
        private ObservableCollection<CrosstalkPair> crosstalkToCompensate;
        private ObservableCollection<CrosstalkTubesPair> colorControlTubesPairs;
        private ObservableCollection<CrosstalkTubesPair> ntcTubes;

        private CoefficientFactors tempCoefficientFactors;
        private CoefficientFactors loadedCoefficientFactors;
        private CrosstalkReference crosstalkReference;
        private CompensationLimit compensationLimit;

        /// <summary>
        /// Creating the collections here means HasSettingsDefined and callers never meet a null
        /// list on a new instance, and the protected setters let only derived classes swap them
        /// later.
        /// </summary>
        public CrosstalkSettings()
        {
            CrosstalkToCompensateList = new ObservableCollection<CrosstalkPair>();
            ReferenceTubesPairs = new ObservableCollection<CrosstalkTubesPair>();
            NTCTubes = new ObservableCollection<CrosstalkTubesPair>();
        }

        [Template]
        public bool HasSettingsDefined
        {
            // True when at least one pair is listed for compensation or factors have been loaded.
            // Reference and NTC tube pairs alone leave it false, so an empty compensation list
            // with LoadedCoefficientFactors null gives false.
            get { return CrosstalkToCompensateList.Any() ||  LoadedCoefficientFactors != null; }
        }

        [Template]
        public ObservableCollection<CrosstalkPair> CrosstalkToCompensateList
        {
            get { return crosstalkToCompensate; }
            protected set
            {
                // This is a reference comparison, so assigning the same collection instance again
                // raises nothing, while a new instance holding equal items still raises a
                // notification.
                if (!ReferenceEquals(crosstalkToCompensate, value))
                {
                    crosstalkToCompensate = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Template]
        public ObservableCollection<CrosstalkTubesPair> ReferenceTubesPairs
        {
            get { return colorControlTubesPairs; }
            protected set
            {
                if (!ReferenceEquals(colorControlTubesPairs, value))
                {
                    colorControlTubesPairs = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Template]
        public ObservableCollection<CrosstalkTubesPair> NTCTubes
        {
            get { return ntcTubes; }
            protected set
            {
                if (!ReferenceEquals(ntcTubes, value))
                {
                    ntcTubes = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Excluded from XML and designer serialization, so an instance that is serialized and
        /// restored carries no value here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] [XmlIgnore]
        public CoefficientFactors TempCoefficientFactors
        {
            get { return tempCoefficientFactors; }
            set
            {
                if (!ReferenceEquals(tempCoefficientFactors, value))
                {
                    tempCoefficientFactors = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Template]
        public CrosstalkReference CrosstalkReference
        {
            get { return crosstalkReference; }
            set
            {
                // Compared with the != operator, so what counts as a change depends on how
                // CrosstalkReference defines that operator.
                if (crosstalkReference != value)
                {
                    crosstalkReference = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Template]
        public CompensationLimit CompensationLimit
        {
            get { return compensationLimit; }
            set
            {
                if (compensationLimit != value)
                {
                    compensationLimit = value;
                    RaisePropertyChanged();
                }
            }
        }

        public CoefficientFactors LoadedCoefficientFactors
        {
            get { return loadedCoefficientFactors; }
            set
            {
                if (!ReferenceEquals(loadedCoefficientFactors, value))
                {
                    loadedCoefficientFactors = value;
                    OnPropertyChanged("loadedCoefficientFactors");
                }
            }
        }

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, which is why the setters
        /// above call this with no argument.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = default(string))
        {
            OnPropertyChanged(propertyName);
        }

        public CrosstalkSettings DeepClone()
        {
            // The cast throws InvalidCastException if the base Clone returns another type, and how
            // deep the copy goes depends on that Clone.
            var clone = (CrosstalkSettings)this.Clone();
            return clone;
        }
    }
}

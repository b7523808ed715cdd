using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel
{
    /// <summary>
    /// Model used only for the persistance of the data in xml format
    /// </summary>
    [Serializable]
    public class CrosstalkSettings : ObjectModelBase
    {
        #region Private data members

        /// <summary>
        /// This list store all the defined crosstalk pairs that need to be compensated
        /// </summary>
        private ObservableCollection<CrosstalkPair> crosstalkToCompensate;

        /// <summary>
        /// This group keeps track of the tube used to define crosstalk
        /// </summary>
        private ObservableCollection<CrosstalkTubesPair> colorControlTubesPairs;

        /// <summary>
        /// This group keeps track of the tube used to define crosstalk
        /// </summary>
        private ObservableCollection<CrosstalkTubesPair> ntcTubes;

        /// <summary>
        /// Excluded from XML by its property attributes, so it is working state that is never
        /// persisted.
        /// </summary>
        private CoefficientFactors tempCoefficientFactors;

        /// <summary>
        /// This are the coefficient factors loaded from a data base using the select from a list of Experinmet best candidates
        /// </summary>
        private CoefficientFactors loadedCoefficientFactors;

        private CrosstalkReference crosstalkReference;
        private CompensationLimit compensationLimit;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkSettings"/> class.
        /// </summary>
        public CrosstalkSettings()
        {
            // Collections are created here and their setters are protected, so callers edit
            // contents rather than replace the lists, and the getters are non-null after
            // construction.
            CrosstalkToCompensateList = new ObservableCollection<CrosstalkPair>();
            ReferenceTubesPairs = new ObservableCollection<CrosstalkTubesPair>();
            NTCTubes = new ObservableCollection<CrosstalkTubesPair>();
        }

        /// <summary>
        /// Gets a value indicating whether this instance has settings defined.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [has settings]; otherwise, <c>false</c>.
        /// </value>
        public bool HasSettingsDefined
        {
            get
            {
                // True when pairs were defined by hand or factors were loaded; either one alone is
                // enough.
                return CrosstalkToCompensateList.Any() || LoadedCoefficientFactors != null;
            }
        }

        /// <summary>
        /// Gets the crosstalk to compensate.
        /// </summary>
        /// <value>
        /// The crosstalk to compensate.
        /// </value>
        public ObservableCollection<CrosstalkPair> CrosstalkToCompensateList
        {
            get
            {
                return crosstalkToCompensate;
            }

            protected set
            {
                // Replacing with the same instance raises no change notification.
                if (!ReferenceEquals(crosstalkToCompensate, value))
                {
                    crosstalkToCompensate = value;
                    RaisePropertyChanged("CrosstalkToCompensateList");
                }
            }
        }

        /// <summary>
        /// Gets the reference tubes.
        /// </summary>
        /// <value>
        /// The reference tubes.
        /// </value>
        public ObservableCollection<CrosstalkTubesPair> ReferenceTubesPairs
        {
            get
            {
                return colorControlTubesPairs;
            }

            protected set
            {
                if (!ReferenceEquals(colorControlTubesPairs, value))
                {
                    colorControlTubesPairs = value;
                    RaisePropertyChanged("ReferenceTubesPairs");
                }
            }
        }

        /// <summary>
        /// Gets the NTC Tubes.
        /// </summary>
        /// <value>
        /// The NTC tubes.
        /// </value>
        public ObservableCollection<CrosstalkTubesPair> NTCTubes
        {
            get
            {
                return ntcTubes;
            }

            protected set
            {
                if (!ReferenceEquals(ntcTubes, value))
                {
                    ntcTubes = value;
                    RaisePropertyChanged("NTCTubes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the temp coefficient factors.
        /// </summary>
        /// <value>
        /// The temp coefficient factors.
        /// </value>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoefficientFactors TempCoefficientFactors
        {
            get
            {
                return tempCoefficientFactors;
            }

            set
            {
                // Uses the type's equality operator, which is reference comparison unless
                // CoefficientFactors overloads it.
                if (tempCoefficientFactors != value)
                {
                    tempCoefficientFactors = value;
                    RaisePropertyChanged("TempCoefficientFactors");
                }
            }
        }

        /// <summary>
        /// Gets or sets the crosstalk reference.
        /// </summary>
        /// <value>
        /// The crosstalk reference.
        /// </value>
        public CrosstalkReference CrosstalkReference
        {
            get
            {
                return crosstalkReference;
            }

            set
            {
                if (crosstalkReference != value)
                {
                    crosstalkReference = value;
                    RaisePropertyChanged("CrosstalkReference");
                }
            }
        }

        /// <summary>
        /// Gets or sets the compensation limit.
        /// </summary>
        /// <value>
        /// The compensation limit.
        /// </value>
        public CompensationLimit CompensationLimit
        {
            get
            {
                return compensationLimit;
            }

            set
            {
                if (compensationLimit != value)
                {
                    compensationLimit = value;
                    RaisePropertyChanged("CompensationLimit");
                }
            }
        }

        /// <summary>
        /// Persisted with the settings, unlike the temporary factors; a non-null value alone makes
        /// HasSettingsDefined true.
        /// </summary>
        public CoefficientFactors LoadedCoefficientFactors
        {
            get
            {
                return loadedCoefficientFactors;
            }

            set
            {
                if (loadedCoefficientFactors != value)
                {
                    loadedCoefficientFactors = value;
                    OnPropertyChanged("LoadedCoefficientFactors");
                }
            }
        }

        /// <summary>
        /// Fills in the calling property's name at compile time when no name is passed.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Depth depends on the base class Clone, so nested collections are only as deep as that
        /// copy makes them.
        /// </summary>
        public CrosstalkSettings DeepClone()
        {
            return (CrosstalkSettings)Clone();
        }
    }
}

namespace Dalsario.HRMPlugin.ObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.Common.AnalysisControllerExtensions;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Plugin;

    /// <summary>
    /// HRM Plugin  Analysis
    /// </summary>
    [Serializable]

    public class HRMPluginAnalysis : BasicQuantificationAnalysisBase, IPluginAnalysisBase, IDataErrorInfo
    {
        /// <summary>
        /// The are analysis parameter valid.
        /// </summary>
        private bool areAnalysisParameterValid;

        /// <summary>
        /// The genotype groups.
        /// </summary>
        private ObservableCollection<GenotypeGroup> genotypeGroups;

        /// <summary>
        /// The normalization region group.
        /// </summary>
        private ObservableCollection<NormalizationRegionGroup> normalizationRegionGroup;

        /// <summary>
        /// The confidence_ limit groups.
        /// </summary>
        private ObservableCollection<ConfidenceLimitGroup> confidenceLimitGroups;

        /// <summary>
        /// The genotypes tube results.
        /// </summary>
        private ObservableCollection<HRMGenotypesTubeResult> genotypesTubeResults;
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="HRMPluginAnalysis"/> class.
        /// </summary>
        public HRMPluginAnalysis()
        {
            // Parameters count as valid until something sets this to false, so a freshly created
            // analysis is not flagged in error.
            this.areAnalysisParameterValid = true;
            // The plugin key is fixed at construction so every instance, including deserialized
            // defaults, is tied to this plugin.
            this.PluginKey = HRMPluginModule.GetPluginKey();
            // All four collections start empty, never null, so bindings and loops over them work
            // before any group is added.
            this.genotypeGroups = new ObservableCollection<GenotypeGroup>();
            this.normalizationRegionGroup = new ObservableCollection<NormalizationRegionGroup>();
            this.confidenceLimitGroups = new ObservableCollection<ConfidenceLimitGroup>();
            this.genotypesTubeResults = new ObservableCollection<HRMGenotypesTubeResult>();
        }
        #endregion
        #region public methods
        /// <summary>
        /// The get extra types.
        /// </summary>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public override IList<Type> GetExtraTypes()
        {
            // Returns only the runtime type; a derived class therefore registers itself rather
            // than this base type.
            return new List<Type> { GetType() };
        }
        #endregion
        /// <summary>
        /// The raise property changed.
        /// </summary>
        /// <param name="propertyName"> The property name.
        ///     If not provided, the name of the member that called the method will be used.
        /// </param>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Gets or sets GenotypeGroups.
        /// </summary>
        [Template]
        [XmlIgnore]
        public ObservableCollection<GenotypeGroup> GenotypeGroups
        {
            get
            {
                return this.genotypeGroups;
            }

            set
            {
                // Comparison is by reference: replacing the collection raises GenotypeGroups,
                // while adding or removing items only raises the collection's own
                // CollectionChanged.
                if (this.genotypeGroups != value)
                {
                    this.genotypeGroups = value;
                    this.RaisePropertyChanged(@"GenotypeGroups");
                }
            }
        }

        /// <summary>
        /// Gets or sets NormalizationRegionGroup.
        /// </summary>
        [XmlIgnore]
        [Template]
        public ObservableCollection<NormalizationRegionGroup> NormalizationRegionGroup
        {
            get
            {
                return this.normalizationRegionGroup;
            }

            set
            {
                // Same rule as GenotypeGroups: only a new collection instance raises the property
                // change.
                if (this.normalizationRegionGroup != value)
                {
                    this.normalizationRegionGroup = value;
                    this.RaisePropertyChanged(@"NormalizationRegionGroup");
                }
            }
        }

        /// <summary>
        /// Gets or sets ConfidenceLimitGroups.
        /// </summary>
        [Template]
        [XmlIgnore]
        public ObservableCollection<ConfidenceLimitGroup> ConfidenceLimitGroups
        {
            get
            {
                return this.confidenceLimitGroups;
            }

            set
            {
                // Same rule: item changes inside the collection do not raise
                // ConfidenceLimitGroups.
                if (this.confidenceLimitGroups != value)
                {
                    this.confidenceLimitGroups = value;
                    this.RaisePropertyChanged(@"ConfidenceLimitGroups");
                }
            }
        }

        /// <summary>
        /// Gets or sets GenotypesTubeResults.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public ObservableCollection<HRMGenotypesTubeResult> GenotypesTubeResults
        {
            get
            {
                return this.genotypesTubeResults;
            }

            set
            {
                if (this.genotypesTubeResults != value)
                {
                    // Per-tube results are excluded from XML and from designer serialization, so
                    // they are not kept with the template settings and must be rebuilt after
                    // loading.
                    this.genotypesTubeResults = value;
                    this.RaisePropertyChanged(@"GenotypesTubeResults");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether AreAnalysisParameterValid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public bool AreAnalysisParameterValid
        {
            get
            {
                return this.areAnalysisParameterValid;
            }

            set
            {
                // Raises only on an actual change, so repeated validation passes that keep the
                // same result do not trigger UI refreshes.
                if (this.areAnalysisParameterValid != value)
                {
                    this.areAnalysisParameterValid = value;
                    this.RaisePropertyChanged(@"AreAnalysisParameterValid");
                }
            }
        }

        #region Implementation of IPluginAnalysisBase


        /// <summary>
        /// Deep clones the analysis.
        /// </summary>
        /// <returns>
        /// A deep clone of the <see cref="BasicQuantificationAnalysisBase"/>.
        /// </returns>
        BasicQuantificationAnalysisBase IPluginAnalysisBase.DeepClone()
        {
            // The explicit interface members all delegate to the base class, so interface callers
            // and base-class callers behave the same.
            return base.DeepClone();
        }

        /// <summary>
        /// Deep clones the analysis (without persistence information).
        /// </summary>
        /// <returns>
        /// A deep clone of the <see cref="BasicQuantificationAnalysisBase"/>.
        /// </returns>
        BasicQuantificationAnalysisBase IPluginAnalysisBase.DeepCloneWithoutPersistenceInformation()
        {
            return base.DeepCloneWithoutPersistenceInformation();
        }

        /// <summary>
        /// Checks if both instances are identical.
        /// </summary>
        /// <param name="a">
        /// </param>
        /// <returns>
        /// the result of the instance comparison.
        /// </returns>
        bool IPluginAnalysisBase.DeepEquals(object a)
        {
            // Equality is whatever the base comparison covers; collections marked XmlIgnore are
            // included only if the base implementation inspects them.
            return base.DeepEquals(a);
        }

        /// <summary>
        /// Validates the instance.
        /// </summary>
        /// <returns>
        /// The validation result.
        /// </returns>
        bool IPluginAnalysisBase.IsValid()
        {
            return base.IsValid();
        }

        /// <summary>
        /// Sets an external validation result (example, coming from validators on the Template).
        /// </summary>
        /// <param name="a">
        /// </param>
        /// <param name="c">
        /// </param>
        void IPluginAnalysisBase.SetExternalValidationResult(object a, ValidationResults c)
        {
            // The argument names a and c are kept as declared; both values are passed through
            // unchanged.
            base.SetExternalValidationResult(a, c);
        }

        /// <summary>
        /// Validates the instance.
        /// </summary>
        /// <returns>
        /// The validation result.
        /// </returns>
        ValidationResults IPluginAnalysisBase.Validate()
        {
            return base.Validate();
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsSelected.
        /// </summary>
        bool IPluginAnalysisBase.IsSelected
        {
            get
            {
                return base.IsSelected;
            }

            set
            {
                // Writes the base property directly so that selection stays one shared state
                // whether set through the interface or the class.
                base.IsSelected = value;
            }
        }

        /// <summary>
        /// Gets or sets PluginKey.
        /// </summary>
        PluginKey IPluginAnalysisBase.PluginKey
        {
            get
            {
                return base.PluginKey;
            }

            set
            {
                base.PluginKey = value;
            }
        }
        #endregion
    }
}

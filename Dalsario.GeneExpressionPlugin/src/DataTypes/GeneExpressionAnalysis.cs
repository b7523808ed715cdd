using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Plugin;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.ObjectModel;

namespace Dalsario.GeneExpressionPlugin.DataTypes
{
    /// <summary>
    /// Gene expression analysis: the quantification analysis with the relative quantity settings (reference genes,
    /// calibrator sample, efficiencies), its replicates and the aggregated group results.
    /// </summary>
    [Serializable]
    public class GeneExpressionAnalysis : BasicQuantificationAnalysisBase, ICrosstalkAnalysis, IPluginAnalysisBase, IDataErrorInfo
    {
        private GeneExpressionSettings geneExpressionSettings;
        private ObservableCollection<Replicate> replicates;
        private ObservableCollection<AggregatedGroupResults> aggregatedGroupsResults;
        private bool? allGroupsSelected;
        private bool areAnalysisParameterValid;
        private CrosstalkSettings crosstalkSettings;
        private bool applyCrosstalkCompensation;
        private Sample calibratorSample;
        private Target referenceGene;
        private bool goisAndRefGeneAmplificationIsIdentical;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneExpressionAnalysis"/> class.
        /// </summary>
        public GeneExpressionAnalysis()
        {
            // A new analysis counts as valid until its parameters are validated.
            this.areAnalysisParameterValid = true;
            this.PluginKey = GeneExpressionPluginModule.GetPluginKey();
            this.geneExpressionSettings = new GeneExpressionSettings();
            this.replicates = new ObservableCollection<Replicate>();
            this.aggregatedGroupsResults = new ObservableCollection<AggregatedGroupResults>();
            this.allGroupsSelected = true;
            this.crosstalkSettings = new CrosstalkSettings();
        }

        /// <summary>
        /// Gets or sets the reference genes, the calibrator sample and the efficiencies.
        /// </summary>
        [Template]
        [XmlIgnore]
        public GeneExpressionSettings GeneExpressionSettings
        {
            get { return this.geneExpressionSettings; }
            set
            {
                if (this.geneExpressionSettings != value)
                {
                    this.geneExpressionSettings = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the replicates (one per sample and target) that carry the relative quantities.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObservableCollection<Replicate> Replicates
        {
            get { return this.replicates; }
            set
            {
                if (this.replicates != value)
                {
                    this.replicates = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the results aggregated per sample group.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObservableCollection<AggregatedGroupResults> AggregatedGroupsResults
        {
            get { return this.aggregatedGroupsResults; }
            set
            {
                if (this.aggregatedGroupsResults != value)
                {
                    this.aggregatedGroupsResults = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether all groups are selected; null when only some are.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool? AllGroupsSelected
        {
            get { return this.allGroupsSelected; }
            set
            {
                if (this.allGroupsSelected != value)
                {
                    this.allGroupsSelected = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the analysis parameters are valid.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AreAnalysisParameterValid
        {
            get { return this.areAnalysisParameterValid; }
            set
            {
                if (this.areAnalysisParameterValid != value)
                {
                    this.areAnalysisParameterValid = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether crosstalk compensation is applied.
        /// </summary>
        [Template]
        [XmlIgnore]
        public bool ApplyCrosstalkCompensation
        {
            get { return this.applyCrosstalkCompensation; }
            set
            {
                if (this.applyCrosstalkCompensation != value)
                {
                    this.applyCrosstalkCompensation = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the crosstalk settings.
        /// </summary>
        [Template]
        [XmlIgnore]
        public CrosstalkSettings CrosstalkSettings
        {
            get { return this.crosstalkSettings; }
            set
            {
                if (this.crosstalkSettings != value)
                {
                    this.crosstalkSettings = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the calibrator sample of an analysis saved before the gene expression settings existed;
        /// the controller moves it into <see cref="GeneExpressionSettings"/> and clears it.
        /// </summary>
        [XmlIgnore]
        public Sample CalibratorSample
        {
            get { return this.calibratorSample; }
            set
            {
                if (this.calibratorSample != value)
                {
                    this.calibratorSample = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the single reference gene of an analysis saved before the gene expression settings existed;
        /// the controller moves it into <see cref="GeneExpressionSettings"/> and clears it.
        /// </summary>
        [XmlIgnore]
        public Target ReferenceGene
        {
            get { return this.referenceGene; }
            set
            {
                if (this.referenceGene != value)
                {
                    this.referenceGene = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the genes of interest and the reference gene of such an analysis are amplified
        /// identically, in which case the controller takes over its calibrator and reference gene with the default efficiency.
        /// </summary>
        public bool GOIsAndRefGeneAmplificationIsIdentical
        {
            get { return this.goisAndRefGeneAmplificationIsIdentical; }
            set
            {
                if (this.goisAndRefGeneAmplificationIsIdentical != value)
                {
                    this.goisAndRefGeneAmplificationIsIdentical = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Lists the concrete runtime type for the serializer.
        /// </summary>
        public override IList<Type> GetExtraTypes()
        {
            return new List<Type> { this.GetType() };
        }

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.OnPropertyChanged(propertyName);
        }
    }
}

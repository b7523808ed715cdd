namespace Dalsario.GeneExpressionPlugin.ObjectModel
{
    using System;
    using System.Collections.ObjectModel;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Each Experiment will have one GeneExpressionSettings object, which is used to store the
    /// gene expression Experiment Setup data.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class GeneExpressionSettings : ObjectModelBase
    {
        /// <summary>
        /// The ReferenceGenes
        /// </summary>
        private ObservableCollection<Target> referenceGenes;

        /// <summary>
        /// The Calibrator Sample
        /// </summary>
        private Sample calibratorSample;

        /// <summary>
        /// The efficiencies
        /// </summary>
        private ObservableCollection<Efficiency> efficiencies;

        /// <summary>
        /// Whether or not we are using the default efficiency.
        /// </summary>
        private bool useDefaultEfficiency;

        /// <summary>
        /// Whether or not we are using the same efficiency for
        /// all targets.
        /// </summary>
        private bool useSameEfficiencyForAllTargets;

        /// <summary>
        /// Initializes a new instance of the GeneExpressionSettings class.
        /// </summary>
        public GeneExpressionSettings()
        {
            // Both collections start empty rather than null, so bindings and validation can
            // enumerate them before any setup data is loaded.
            this.efficiencies = new ObservableCollection<Efficiency>();
            this.referenceGenes = new ObservableCollection<Target>();
        }

        /// <summary>
        /// Gets the Reference Genes
        /// </summary>
        [Template]
        public ObservableCollection<Target> ReferenceGenes
        {
            get
            {
                return this.referenceGenes;
            }

            set
            {
                // This is a reference comparison: assigning a new collection with the same items
                // still raises the change. Edits inside the collection raise only the collection's
                // own CollectionChanged, not this property change.
                if (this.referenceGenes != value)
                {
                    this.referenceGenes = value;

                    // Notify other objects for the change
                    this.OnPropertyChanged("ReferenceGenes");
                }
            }
        }

        /// <summary>
        /// Gets the Calibrator Sample
        /// </summary>
        [Template]
        public Sample CalibratorSample
        {
            // The getter returns null until a calibrator sample is assigned.
            get
            {
                return this.calibratorSample;
            }

            set
            {
                // Change notification fires only when a different Sample reference is assigned.
                // Setting null after a sample clears it and notifies.
                if (this.calibratorSample != value)
                {
                    this.calibratorSample = value;

                    // Notify other objects for the change
                    this.OnPropertyChanged("CalibratorSample");
                }
            }
        }

        /// <summary>
        /// Gets or sets the List of Efficiencies for the Experiment
        /// </summary>
        [Template]
        public ObservableCollection<Efficiency> Efficiencies
        {
            get
            {
                return this.efficiencies;
            }
            // Replacing the collection notifies listeners, but any handlers hooked to the old
            // collection's events stay on that old instance.
            set
            {
                if (this.efficiencies != value)
                {
                    this.efficiencies = value;

                    // Notify the listeners
                    this.OnPropertyChanged("Efficiencies");
                }
            }
        }

        /// <summary>
        /// Gets or sets True if we are using the same efficiency for all targets.
        /// </summary>
        [Template]
        public bool UseSameEfficiencyForAllTargets
        {
            get
            {
                return this.useSameEfficiencyForAllTargets;
            }
            set
            {
                // The value is raised only on a real change, so repeated identical assignments do
                // not trigger re-analysis listeners.
                if (this.useSameEfficiencyForAllTargets != value)
                {
                    this.useSameEfficiencyForAllTargets = value;
                    this.OnPropertyChanged("UseSameEfficiencyForAllTargets");
                }
            }
        }

        /// <summary>
        /// Gets or sets True if we will use a default efficency for analysis. False if we will use 
        /// the efficiency value from the thermal cycler file.
        /// </summary>
        [Template]
        public bool UseDefaultEfficiency
        {
            get
            {
                return this.useDefaultEfficiency;
            }
            // The default is false, meaning the efficiency values from the thermal cycler file are
            // used until this is switched on.
            set
            {
                if (this.useDefaultEfficiency != value)
                {
                    this.useDefaultEfficiency = value;
                    this.OnPropertyChanged("UseDefaultEfficiency");
                }
            }
        }
    }
}

using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents a sample of the experiment. Several tubes may hold the same sample
    /// (replicates); <see cref="Tube.Sample"/> then refers to one shared instance.
    /// </summary>
    [Serializable]
    public class Sample : ObjectModelBase
    {
        private string name;
        private SampleType sampleType;
        private int sampleId;
        private ObservableCollection<SampleGroup> biologicalGroups;
        private ObservableCollection<AcquisitionInformation> sampleTargetAssignments;

        /// <summary>
        /// Initializes a new instance of the <see cref="Sample"/> class: unnamed, not in use.
        /// </summary>
        public Sample()
        {
            this.name = string.Empty;
            this.sampleType = SampleType.NotInUse;
            this.biologicalGroups = new ObservableCollection<SampleGroup>();
            this.sampleTargetAssignments = new ObservableCollection<AcquisitionInformation>();
        }

        /// <summary>
        /// Gets or sets the name of the sample.
        /// </summary>
        [Template]
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the sample.
        /// </summary>
        [Template]
        public SampleType SampleType
        {
            get { return this.sampleType; }
            set
            {
                if (this.sampleType != value)
                {
                    this.sampleType = value;
                    this.OnPropertyChanged("SampleType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the id of the sample; 0 for a sample not stored yet.
        /// </summary>
        public int SampleId
        {
            get { return this.sampleId; }
            set
            {
                if (this.sampleId != value)
                {
                    this.sampleId = value;
                    this.OnPropertyChanged("SampleId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sample groups (of <see cref="Experiment.SampleGroups"/>) the sample
        /// belongs to.
        /// </summary>
        [Template]
        public ObservableCollection<SampleGroup> BiologicalGroups
        {
            get { return this.biologicalGroups; }
            set
            {
                if (this.biologicalGroups != value)
                {
                    this.biologicalGroups = value;
                    this.OnPropertyChanged("BiologicalGroups");
                }
            }
        }

        /// <summary>
        /// Gets or sets the acquisition informations (targets and concentrations) assigned to the
        /// sample.
        /// </summary>
        [Template]
        public ObservableCollection<AcquisitionInformation> SampleTargetAssignments
        {
            get { return this.sampleTargetAssignments; }
            set
            {
                if (this.sampleTargetAssignments != value)
                {
                    this.sampleTargetAssignments = value;
                    this.OnPropertyChanged("SampleTargetAssignments");
                }
            }
        }

        /// <summary>
        /// Tells the listeners that the content of <see cref="BiologicalGroups"/> (or the name of
        /// one of its groups) changed.
        /// </summary>
        public void UpdateBiologicalGroups()
        {
            this.OnPropertyChanged("BiologicalGroups");
        }

        /// <summary>
        /// Creates a deep clone of the sample.
        /// </summary>
        /// <returns>A deep clone of the sample.</returns>
        public Sample DeepClone()
        {
            return (Sample)this.Clone();
        }

        /// <summary>
        /// Creates a deep clone of the sample without the persistence information.
        /// </summary>
        /// <returns>A deep clone without primary key.</returns>
        public Sample DeepCloneWithoutPersistenceInformation()
        {
            return (Sample)this.CloneWithoutPersistenceInformation();
        }

        /// <summary>
        /// Returns the name of the sample.
        /// </summary>
        /// <returns>The name of the sample.</returns>
        public override string ToString()
        {
            return this.name;
        }
    }
}

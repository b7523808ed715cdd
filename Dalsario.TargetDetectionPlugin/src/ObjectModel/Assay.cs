using System;
using System.Collections.ObjectModel;

using Ralsatra.ApplicationFramework.Foundation.Model;

using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    /// <summary>
    /// object representing the template data for an assay
    /// </summary>
    [Serializable]
    public class Assay : ObjectModelBase
    {
        /// <summary>
        /// The assay name
        /// </summary>
        private string name;

        /// <summary>
        /// The list of targets
        /// </summary>
        private ObservableCollection<Target> targets;

        /// <summary>
        /// Initializes a new instance of the <see cref="Assay"/> class.
        /// </summary>
        public Assay()
        {
            // Targets starts as an empty collection, so a new assay never returns null from
            // Targets unless null is assigned later.
            this.targets = new ObservableCollection<Target>();
            // Each new assay gets its own id from IdGenerator at construction time.
            Id = IdGenerator.GetUniqueId();
        }

        /// <summary>
        /// Gets or sets the name of the assay
        /// </summary>
        [Template]
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                // Ordinal string comparison; a change in case alone counts as a change and raises
                // PropertyChanged.
                if (this.name != value)
                {
                    this.name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the known targets that belong to this assay
        /// </summary>
        [Template]
        public ObservableCollection<Target> Targets
        {
            get
            {
                return this.targets;
            }

            set
            {
                // Reference comparison: only assigning a different collection raises
                // PropertyChanged, while adding or removing targets is reported by the collection
                // itself.
                if (this.targets != value)
                {
                    this.targets = value;
                    OnPropertyChanged("Targets");
                }
            }
        }
    }
}

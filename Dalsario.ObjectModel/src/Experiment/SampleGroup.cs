using System;

using Ralsatra.ApplicationFramework.Foundation.Model;

using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents an sample group in the experiment.
    /// </summary>
    [Serializable]
    public class SampleGroup : ObjectModelBase
    {
        /// <summary>
        /// Name of the sample group.
        /// </summary>
        private string name;

        /// <summary>
        /// Group Id.
        /// </summary>
        private int groupId;

        /// <summary>
        /// Gets or sets the name of the sample group.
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
        /// Gets or sets the Group Id.
        /// </summary>
        public int GroupId
        {
            get { return this.groupId; }

            set
            {
                // GroupId is left at zero by the constructor, so every new group has id 0 until
                // one is assigned.
                if (this.groupId != value)
                {
                    this.groupId = value;
                    this.OnPropertyChanged("GroupId");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of sample group.
        /// </summary>
        /// <returns>A deep clone of sample group.</returns>
        public SampleGroup DeepClone()
        {
            // The cast relies on Clone returning an object of the runtime type of this instance;
            // the copy keeps the persistence information.
            return (SampleGroup)this.Clone();
        }

        /// <summary>
        /// Sample Group.
        /// </summary>
        public SampleGroup()
        {
            // Name starts empty rather than null, so ToString returns an empty string for a new
            // group.
            this.name = string.Empty;
        }

        /// <summary>
        /// Representing a deep clone operation without the persistence information.
        /// </summary>
        /// <returns>
        /// A deep clone without PrimaryKey value.
        /// </returns>
        public SampleGroup DeepCloneWithoutPersistenceInformation()
        {
            // The copy carries no primary key, so it is stored as a new group.
            return (SampleGroup)this.CloneWithoutPersistenceInformation();
        }

        /// <summary>
        /// Returns the name of the sample group.
        /// </summary>
        /// <returns> The name of the sample group. </returns>
        public override string ToString()
        {
            // Reads through the property, so null is returned if Name was set to null.
            return this.Name;
        }
    }
}

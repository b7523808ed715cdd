namespace Dalsario.ObjectModel.Experiment.Run
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Progress of a run.
    /// </summary>
    [Serializable]
    public class RunProgress : ObjectModelBase
    {
        /// <summary>
        /// Index of the completed phase.
        /// </summary>
        private int indexOfCompletedPhase;

        /// <summary>
        /// Index of the completed cycle.
        /// </summary>
        private int indexOfCompletedCycle;

        /// <summary>
        /// Index of the completed step.
        /// </summary>
        private int indexOfCompletedStep;

        /// <summary>
        /// Initializes a new instance of the RunProgress class.
        /// </summary>
        public RunProgress()
        {
            // Assigned through the properties, but the fields already hold zero and the setters
            // skip equal values, so no notifications fire during construction.
            this.IndexOfCompletedPhase = 0;
            this.IndexOfCompletedStep = 0;
            this.IndexOfCompletedCycle = 0;
        }

        /// <summary>
        /// Gets /Sets IndexOfCompleted Phase.
        /// </summary>
        public int IndexOfCompletedPhase
        {
            get
            {
                return this.indexOfCompletedPhase;
            }

            set
            {
                if (this.indexOfCompletedPhase != value)
                {
                    this.indexOfCompletedPhase = value;
                    this.OnPropertyChanged("IndexOfCompletedPhase");
                }
            }
        }

        /// <summary>
        /// Gets /Sets IndexOfCompleted Cycle.
        /// </summary>
        public int IndexOfCompletedCycle
        {
            get
            {
                return this.indexOfCompletedCycle;
            }

            set
            {
                // No range check: negative or decreasing cycle indexes are stored as given and
                // notified like any other change.
                if (this.indexOfCompletedCycle != value)
                {
                    this.indexOfCompletedCycle = value;
                    this.OnPropertyChanged("IndexOfCompletedCycle");
                }
            }
        }

        /// <summary>
        /// Gets /Sets IndexOfCompleted Step.
        /// </summary>
        public int IndexOfCompletedStep
        {
            get
            {
                return this.indexOfCompletedStep;
            }

            set
            {
                if (this.indexOfCompletedStep != value)
                {
                    this.indexOfCompletedStep = value;
                    this.OnPropertyChanged("IndexOfCompletedStep");
                }
            }
        }

        /// <summary>
        /// Representing a deep clone operation.
        /// </summary>
        /// <returns>A deep clone</returns>
        public RunProgress DeepClone()
        {
            // The cast relies on Clone returning an object of the runtime type of this instance.
            return (RunProgress)this.Clone();
        }

        /// <summary>
        /// Representing a deep clone operation without the persistence information.
        /// </summary>
        /// <returns>
        /// A deep clone without PrimaryKey value.
        /// </returns>
        public RunProgress DeepCloneWithoutPersistenceInformation()
        {
            // The copy carries no primary key, so it is treated as a new record rather than the
            // same stored one.
            return (RunProgress)this.CloneWithoutPersistenceInformation();
        }
    }
}

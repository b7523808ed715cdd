namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using System.Collections.Generic;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Payload of the <see cref="CreateExperimentFromExperimentEvent"/>: the experiment to open and,
    /// when a plug-in made it, the messages for its audit trail.
    /// </summary>
    public class CreateExperimentFromExperimentEventArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateExperimentFromExperimentEventArguments"/> class.
        /// </summary>
        /// <param name="experiment">The experiment to open.</param>
        public CreateExperimentFromExperimentEventArguments(Experiment experiment)
            : this(experiment, false, new List<RalsatraMessageBase>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateExperimentFromExperimentEventArguments"/> class.
        /// </summary>
        /// <param name="experiment">The experiment to open.</param>
        /// <param name="sentFromPlugin">A value indicating whether a plug-in made the experiment.</param>
        /// <param name="experimentAuditTrailMessages">The messages for the audit trail of the experiment.</param>
        public CreateExperimentFromExperimentEventArguments(Experiment experiment, bool sentFromPlugin, IList<RalsatraMessageBase> experimentAuditTrailMessages)
        {
            this.Experiment = experiment;
            this.SentFromPlugin = sentFromPlugin;
            this.ExperimentAuditTrailMessages = experimentAuditTrailMessages ?? new List<RalsatraMessageBase>();
        }

        /// <summary>
        /// Gets the experiment to open.
        /// </summary>
        public Experiment Experiment { get; private set; }

        /// <summary>
        /// Gets a value indicating whether a plug-in made the experiment.
        /// </summary>
        public bool SentFromPlugin { get; private set; }

        /// <summary>
        /// Gets the messages for the audit trail of the experiment.
        /// </summary>
        public IList<RalsatraMessageBase> ExperimentAuditTrailMessages { get; private set; }
    }
}

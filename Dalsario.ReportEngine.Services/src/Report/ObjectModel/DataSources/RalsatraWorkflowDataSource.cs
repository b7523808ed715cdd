namespace Dalsario.Report.ObjectModel.DataSources
{
    /// <summary>
    /// A row of the report's workflow section (data set RalsatraWorkflow): a workflow of the imported .qdef file,
    /// with one of its steps and/or issues. Step and issue columns a row does not fill read "--".
    /// </summary>
    public class RalsatraWorkflowDataSource
    {
        /// <summary>
        /// The text of a column without value.
        /// </summary>
        private const string EmptyValue = "--";

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraWorkflowDataSource"/> class with empty step and issue columns.
        /// </summary>
        public RalsatraWorkflowDataSource()
        {
            this.StepPosition = EmptyValue;
            this.StepName = EmptyValue;
            this.StepDescription = EmptyValue;
            this.StepStartTime = EmptyValue;
            this.StepEndTime = EmptyValue;
            this.StepStatus = EmptyValue;
            this.IssuePosition = EmptyValue;
            this.IssueDescription = EmptyValue;
            this.IssueTimestamp = EmptyValue;
        }

        /// <summary>
        /// Gets or sets the id of the workflow (process log).
        /// </summary>
        public string LogId { get; set; }

        /// <summary>
        /// Gets or sets the name of the workflow.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description of the workflow.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the software that ran the workflow.
        /// </summary>
        public string Software { get; set; }

        /// <summary>
        /// Gets or sets the version of that software.
        /// </summary>
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the serial number of the system.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the system that ran the workflow.
        /// </summary>
        public string GeneratingSystem { get; set; }

        /// <summary>
        /// Gets or sets the start time of the workflow.
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time of the workflow.
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// Gets or sets the position of the step.
        /// </summary>
        public string StepPosition { get; set; }

        /// <summary>
        /// Gets or sets the name of the step.
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// Gets or sets the description of the step.
        /// </summary>
        public string StepDescription { get; set; }

        /// <summary>
        /// Gets or sets the start time of the step.
        /// </summary>
        public string StepStartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time of the step.
        /// </summary>
        public string StepEndTime { get; set; }

        /// <summary>
        /// Gets or sets the status of the step.
        /// </summary>
        public string StepStatus { get; set; }

        /// <summary>
        /// Gets or sets the position of the issue within the workflow.
        /// </summary>
        public string IssuePosition { get; set; }

        /// <summary>
        /// Gets or sets the description of the issue.
        /// </summary>
        public string IssueDescription { get; set; }

        /// <summary>
        /// Gets or sets the time of the issue.
        /// </summary>
        public string IssueTimestamp { get; set; }
    }
}

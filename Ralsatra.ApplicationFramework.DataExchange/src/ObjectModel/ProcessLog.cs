using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// The log of one process (workflow) a plate went through: its metadata, steps and issues.
    /// </summary>
    public class ProcessLog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessLog"/> class.
        /// </summary>
        public ProcessLog()
        {
            this.MetaData = new ProcessMetaData();
            this.ProcessSteps = new List<ProcessStep>();
            this.Issues = new List<ProcessStepIssue>();
        }

        /// <summary>
        /// Gets or sets the id of the log.
        /// </summary>
        public string LogId { get; set; }

        /// <summary>
        /// Gets or sets the name of the process.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the metadata of the process.
        /// </summary>
        public ProcessMetaData MetaData { get; set; }

        /// <summary>
        /// Gets or sets the steps of the process.
        /// </summary>
        [XmlArrayItem("ProcessStep")]
        public List<ProcessStep> ProcessSteps { get; set; }

        /// <summary>
        /// Gets or sets the issues reported during the process.
        /// </summary>
        [XmlArrayItem("Issue")]
        public List<ProcessStepIssue> Issues { get; set; }
    }
}

using System;

namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// An issue reported during a process.
    /// </summary>
    public class ProcessStepIssue
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the time of the issue.
        /// </summary>
        public DateTime TimeStamp { get; set; }
    }
}

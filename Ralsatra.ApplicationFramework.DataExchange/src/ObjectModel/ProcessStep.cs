using System;

namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// One step of a process log.
    /// </summary>
    public class ProcessStep
    {
        /// <summary>
        /// Gets or sets the position of the step in its process.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Gets or sets how the step ended.
        /// </summary>
        public ProcessStepStatus Status { get; set; }
    }
}

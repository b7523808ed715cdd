using System;

namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// The metadata of a process log: the system and software that ran it and when.
    /// </summary>
    public class ProcessMetaData
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the software.
        /// </summary>
        public string Software { get; set; }

        /// <summary>
        /// Gets or sets the software version.
        /// </summary>
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the serial number of the system.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the generating system.
        /// </summary>
        public string GeneratingSystem { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}

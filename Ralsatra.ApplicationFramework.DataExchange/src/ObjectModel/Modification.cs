using System;

namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// One modification of a plate file: which system and software wrote it, who and when.
    /// </summary>
    public class Modification
    {
        /// <summary>
        /// Gets or sets the system that wrote the file.
        /// </summary>
        public string System { get; set; }

        /// <summary>
        /// Gets or sets the software that wrote the file.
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
        /// Gets or sets the operator.
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// Gets or sets the time of the modification.
        /// </summary>
        public DateTime TimeStamp { get; set; }
    }
}

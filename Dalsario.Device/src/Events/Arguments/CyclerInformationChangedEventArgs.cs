using System;

namespace Dalsario.Device.Events.Arguments
{
    /// <summary>
    /// Arguments related to the <see cref="CyclerInformationChangedEvent"/>.
    /// </summary>
    public class CyclerInformationChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the serial number associated to informations.
        /// </summary>
        public string SerialNumber { get; set; }
    }
}

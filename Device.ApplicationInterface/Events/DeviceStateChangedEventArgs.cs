using System;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when the state of the cycler changes.
    /// </summary>
    public class DeviceStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="state">The new state of the cycler.</param>
        public DeviceStateChangedEventArgs(DeviceState state)
        {
            this.State = state;
        }

        /// <summary>
        /// Gets the new state of the cycler.
        /// </summary>
        public DeviceState State { get; private set; }
    }
}

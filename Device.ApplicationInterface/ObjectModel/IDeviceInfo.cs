namespace Device.ApplicationInterface.ObjectModel
{
    /// <summary>
    /// Identity and build data of the connected cycler, as read from it on connection.
    /// </summary>
    public interface IDeviceInfo
    {
        /// <summary>
        /// Gets the serial number of the cycler.
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Gets the firmware version of the cycler.
        /// </summary>
        IFirmwareVersion FirmwareVersion { get; }

        /// <summary>
        /// Gets the month the cycler was built in.
        /// </summary>
        int BuildMonth { get; }

        /// <summary>
        /// Gets the year the cycler was built in.
        /// </summary>
        int BuildYear { get; }

        /// <summary>
        /// Gets the distribution channel the cycler was built for.
        /// </summary>
        int DistributionChannel { get; }

        /// <summary>
        /// Gets the key of the optics configuration of the cycler (matches an optics configuration's value).
        /// </summary>
        int OpticsConfigurationKey { get; }
    }
}

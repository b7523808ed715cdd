namespace Device.VALRIFEN.ObjectModel
{
    using Device.ApplicationInterface.ObjectModel;

    /// <summary>
    /// The identity of a connected cycler, as read from it when the connection opens.
    /// </summary>
    public class VALRIFENDeviceInfo : IDeviceInfo
    {
        /// <inheritdoc />
        public string SerialNumber { get; set; }

        /// <inheritdoc />
        public IFirmwareVersion FirmwareVersion { get; set; }

        /// <inheritdoc />
        public int BuildMonth { get; set; }

        /// <inheritdoc />
        public int BuildYear { get; set; }

        /// <inheritdoc />
        public int DistributionChannel { get; set; }

        /// <inheritdoc />
        public int OpticsConfigurationKey { get; set; }

        /// <summary>
        /// Gets or sets the number of runs the cycler has counted.
        /// </summary>
        public int RunCounter { get; set; }
    }
}

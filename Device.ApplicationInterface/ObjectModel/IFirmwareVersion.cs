namespace Device.ApplicationInterface.ObjectModel
{
    /// <summary>
    /// Firmware version of a cycler: major, minor and build number.
    /// </summary>
    public interface IFirmwareVersion
    {
        /// <summary>
        /// Gets the major version.
        /// </summary>
        int Major { get; }

        /// <summary>
        /// Gets the minor version.
        /// </summary>
        int Minor { get; }

        /// <summary>
        /// Gets the build number.
        /// </summary>
        int Build { get; }

        /// <summary>
        /// Determines whether this version is the given version or a later one.
        /// </summary>
        /// <param name="other">The version to compare with (a minimum version, mostly).</param>
        /// <returns>True if this version is equal to or higher than <paramref name="other"/>.</returns>
        bool IsAbove(IFirmwareVersion other);
    }
}

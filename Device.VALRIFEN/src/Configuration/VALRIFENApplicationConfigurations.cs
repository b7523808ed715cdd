namespace Device.VALRIFEN.Configuration
{
    /// <summary>
    /// Names of the driver's section in the program's configuration file.
    /// </summary>
    public static class VALRIFENApplicationConfigurations
    {
        /// <summary>
        /// The name of the section (handled by <see cref="VALRIFENDeviceConfigurationSectionHandler"/>)
        /// whose &lt;add key="..." value="..."/&gt; entries name the driver's configuration files.
        /// </summary>
        public const string ApplicationConfigurations = "VALRIFENApplicationConfigurations";
    }
}

namespace Dalsario.Infrastructure.ApplicationConfiguration
{
    /// <summary>
    /// Names used in the configuration of the application.
    /// </summary>
    public static class DalsarioConstants
    {
        /// <summary>
        /// The name of the configuration section that lists the manuals of the context help
        /// (a <see cref="ManualConfigurationSection"/>).
        /// </summary>
        public const string Configuration = "manualConfiguration";
    }
}

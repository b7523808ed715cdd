namespace Dalsario
{
    /// <summary>
    /// Loads the names of the environments and the necessary configuration from the implementing location
    /// </summary>
    public interface IEnvironmentConfigurationProvider
    {
        /// <summary>
        /// Configures the basic environments.
        /// </summary>
        void ConfigureBasicEnvironments();
    }
}

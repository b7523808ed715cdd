namespace Dalsario.Utility
{
    using Dalsario.Infrastructure;

    /// <summary>
    /// Dalsario starts on the home screen (the environment that <see cref="EnvironmentConfigurationProvider"/>
    /// registers under <see cref="EnvironmentKey.HomeEnvironment"/>).
    /// </summary>
    public class DefaultScreenSelectorService : IDefaultScreenSelectorService
    {
        /// <inheritdoc />
        public EnvironmentKey GetDefaultEnvironmentKey()
        {
            return EnvironmentKey.HomeEnvironment;
        }
    }
}

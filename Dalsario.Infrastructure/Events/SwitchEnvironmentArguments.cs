namespace Dalsario.Infrastructure.Events
{
    /// <summary>
    /// Payload of the <see cref="SwitchEnvironmentEvent"/>: the environment to show.
    /// </summary>
    public class SwitchEnvironmentArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwitchEnvironmentArguments"/> class.
        /// </summary>
        /// <param name="environmentKey">The environment to show.</param>
        public SwitchEnvironmentArguments(EnvironmentKey environmentKey)
        {
            this.EnvironmentKey = environmentKey;
        }

        /// <summary>
        /// Gets the environment to show.
        /// </summary>
        public EnvironmentKey EnvironmentKey { get; private set; }
    }
}

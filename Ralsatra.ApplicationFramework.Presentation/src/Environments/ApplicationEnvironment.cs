namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
    using System;

    /// <summary>
    /// A work area of the application that the environment selector offers: its key, its name,
    /// its group and the type of the view model that shows it.
    /// </summary>
    public class ApplicationEnvironment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationEnvironment"/> class.
        /// </summary>
        /// <param name="environmentKey">The key that identifies the environment.</param>
        public ApplicationEnvironment(string environmentKey)
        {
            if (environmentKey == null)
            {
                throw new ArgumentNullException("environmentKey");
            }

            this.EnvironmentKey = environmentKey;
        }

        /// <summary>
        /// Gets the key that identifies the environment.
        /// </summary>
        public string EnvironmentKey { get; private set; }

        /// <summary>
        /// Gets or sets the name shown for the environment.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name of the group the environment is shown in.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the type of the <see cref="IEnvironmentViewModel"/> resolved for the environment.
        /// </summary>
        public Type ViewModelType { get; set; }
    }
}

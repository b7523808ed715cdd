namespace Dalsario.Process.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The project's own texts (Properties/Resources.resx, embedded as
    /// "Dalsario.Process.Properties.Resources.resources").
    /// </summary>
    internal static class Resources
    {
        private static readonly object InternalSyncObject = new object();

        private static ResourceManager resourceManager;

        /// <summary>
        /// Gets the cached ResourceManager instance used by this class.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                lock (InternalSyncObject)
                {
                    if (resourceManager == null)
                    {
                        resourceManager = new ResourceManager("Dalsario.Process.Properties.Resources", typeof(Resources).Assembly);
                    }

                    return resourceManager;
                }
            }
        }

        /// <summary>
        /// Gets or sets the culture the texts are looked up for; <c>null</c> for the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Gets the text "Start run" (the title of the start run dialog).
        /// </summary>
        internal static string StartRunNewExperimentStep
        {
            get { return ResourceManager.GetString("StartRunNewExperimentStep", Culture); }
        }
    }
}

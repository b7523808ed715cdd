namespace Dalsario.Configuration.Resources
{
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    ///   Titles of the configuration part, read from ConfigurationStrings.resx.
    /// </summary>
    public class ConfigurationStrings
    {
        /// <summary>
        ///   The resource manager, created on first use.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        ///   Gets the resource manager of ConfigurationStrings.resx.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    Interlocked.CompareExchange(ref resourceManager, new ResourceManager("Dalsario.Configuration.Resources.ConfigurationStrings", typeof(ConfigurationStrings).Assembly), null);
                }

                return resourceManager;
            }
        }

        /// <summary>
        ///   Gets or sets the culture the texts are read in; null for the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        ///   Gets the text "CyclerManagement_Title".
        /// </summary>
        public static string CyclerManagement_Title
        {
            get { return ResourceManager.GetString("CyclerManagement_Title", Culture); }
        }
    }
}

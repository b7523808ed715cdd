namespace Dalsario.Configuration.Resources
{
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    ///   Labels of the configuration part, read from Labels.resx.
    /// </summary>
    public class Labels
    {
        /// <summary>
        ///   The resource manager, created on first use.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        ///   Gets the resource manager of Labels.resx.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    Interlocked.CompareExchange(ref resourceManager, new ResourceManager("Dalsario.Configuration.Resources.Labels", typeof(Labels).Assembly), null);
                }

                return resourceManager;
            }
        }

        /// <summary>
        ///   Gets or sets the culture the texts are read in; null for the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        ///   Gets the text "ApplicationSettingsTabItemHeader_ti".
        /// </summary>
        public static string ApplicationSettingsTabItemHeader_ti
        {
            get { return ResourceManager.GetString("ApplicationSettingsTabItemHeader_ti", Culture); }
        }

        /// <summary>
        ///   Gets the text "ConfigurationTabItemHeader_ti".
        /// </summary>
        public static string ConfigurationTabItemHeader_ti
        {
            get { return ResourceManager.GetString("ConfigurationTabItemHeader_ti", Culture); }
        }

        /// <summary>
        ///   Gets the text "CyclerManagementTabItemHeader_ti".
        /// </summary>
        public static string CyclerManagementTabItemHeader_ti
        {
            get { return ResourceManager.GetString("CyclerManagementTabItemHeader_ti", Culture); }
        }

        /// <summary>
        ///   Gets the text "CyclerManagement_RemovalConfirmation_Header".
        /// </summary>
        public static string CyclerManagement_RemovalConfirmation_Header
        {
            get { return ResourceManager.GetString("CyclerManagement_RemovalConfirmation_Header", Culture); }
        }

        /// <summary>
        ///   Gets the text "UserManagementTabItemHeader_ti".
        /// </summary>
        public static string UserManagementTabItemHeader_ti
        {
            get { return ResourceManager.GetString("UserManagementTabItemHeader_ti", Culture); }
        }

        /// <summary>
        ///   Gets the text "UserManagementTab_ti".
        /// </summary>
        public static string UserManagementTab_ti
        {
            get { return ResourceManager.GetString("UserManagementTab_ti", Culture); }
        }
    }
}

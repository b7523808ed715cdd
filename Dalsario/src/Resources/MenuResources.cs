namespace Dalsario
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///   Resource strings of the main window's captions ("MenuResources" resource file).
    /// </summary>
    public static class MenuResources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        ///   Gets the ResourceManager of the "MenuResources" resource file.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Dalsario.Resources.MenuResources", typeof(MenuResources).Assembly);
                }

                return resourceManager;
            }
        }

        /// <summary>
        ///   Gets the caption of the main region ("ViewModel_MainRegionViewModel_Caption").
        /// </summary>
        public static string ViewModel_MainRegionViewModel_Caption
        {
            get { return ResourceManager.GetString("ViewModel_MainRegionViewModel_Caption", CultureInfo.CurrentUICulture); }
        }
    }
}

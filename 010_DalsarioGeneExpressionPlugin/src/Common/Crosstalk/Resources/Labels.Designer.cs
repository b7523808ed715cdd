namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///   A strongly-typed resource class, for looking up the crosstalk labels.
    /// </summary>
    public class Labels
    {
        private static ResourceManager resourceManager;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources.Labels", typeof(Labels).Assembly);
                }

                return resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all resource lookups using this class.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1} nm).
        /// </summary>
        public static string ChannelWavelengthInfoConverter_Format => ResourceManager.GetString("ChannelWavelengthInfoConverter_Format", Culture);

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1}).
        /// </summary>
        public static string CrosstalkChannel_Name_Format => ResourceManager.GetString("CrosstalkChannel_Name_Format", Culture);

        /// <summary>
        ///   Looks up a localized string similar to -.
        /// </summary>
        public static string EmptySymbol => ResourceManager.GetString("EmptySymbol", Culture);
    }
}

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

        /// <summary>
        ///   Looks up a localized string similar to Crosstalk compensation based on all tubes.
        /// </summary>
        public static string CrosstalkSettingData_CompensatedBasedOn_AllTubes => ResourceManager.GetString("CrosstalkSettingData_CompensatedBasedOn_AllTubes", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Crosstalk compensation based on selected tubes.
        /// </summary>
        public static string CrosstalkSettingData_CompensatedBasedOn_SelectedTubes => ResourceManager.GetString("CrosstalkSettingData_CompensatedBasedOn_SelectedTubes", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Results are restricted to the range [0%; 100%] based on the largest absolute value.
        /// </summary>
        public static string CrosstalkSettingData_CompensationLimit_Automatically => ResourceManager.GetString("CrosstalkSettingData_CompensationLimit_Automatically", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Results are restricted to the range [bestNTC; worstNTC] determined from the NTCs.
        /// </summary>
        public static string CrosstalkSettingData_CompensationLimit_BasedOnNTCs => ResourceManager.GetString("CrosstalkSettingData_CompensationLimit_BasedOnNTCs", Culture);
    }
}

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

        /// <summary>
        ///   Looks up a localized string similar to Target channels are the same!.
        /// </summary>
        public static string AddCompensationButton_PairAreSame_Tooltip => ResourceManager.GetString("AddCompensationButton_PairAreSame_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Add compensation.
        /// </summary>
        public static string AddCompensationButton_Tooltip => ResourceManager.GetString("AddCompensationButton_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to No suitable analysis method defined for entire cycling stage results.
        /// </summary>
        public static string CrossTalkSettingsView_DifferentCyclingStep_Tooltip => ResourceManager.GetString("CrossTalkSettingsView_DifferentCyclingStep_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to The target channels must not be the same!.
        /// </summary>
        public static string CrossTalkSettingsView_SameChannelSelected_Tooltip => ResourceManager.GetString("CrossTalkSettingsView_SameChannelSelected_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Crosstalk settings can only be selected before starting a run!.
        /// </summary>
        public static string CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip => ResourceManager.GetString("CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Crosstalk settings are not configured properly!.
        /// </summary>
        public static string CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip => ResourceManager.GetString("CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to No settings defined. Click Settings button to define crosstalk settings!.
        /// </summary>
        public static string CrosstalkExpanderView_DefineSettings_Tooltip => ResourceManager.GetString("CrosstalkExpanderView_DefineSettings_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Compensation.
        /// </summary>
        public static string CrosstalkExpanderView_Header => ResourceManager.GetString("CrosstalkExpanderView_Header", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Please define crosstalk settings to compensate!.
        /// </summary>
        public static string CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip => ResourceManager.GetString("CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Dynamic Crosstalk Reference Tube.
        /// </summary>
        public static string CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader => ResourceManager.GetString("CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Apply global defaults or previously selected gene expression plugin settings to crosstalk settings before changing them.
        /// </summary>
        public static string CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip => ResourceManager.GetString("CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to No Template Calibration (NTC) Tubes.
        /// </summary>
        public static string CrosstalkSettingsViewModel_NTCTubeSelectorHeader => ResourceManager.GetString("CrosstalkSettingsViewModel_NTCTubeSelectorHeader", Culture);

        /// <summary>
        ///   Looks up a localized string similar to No suitable analysis method defined for cycle selector.
        /// </summary>
        public static string CrosstalkSettingsView_MultipleAcquisitions_Tooltip => ResourceManager.GetString("CrosstalkSettingsView_MultipleAcquisitions_Tooltip", Culture);

        /// <summary>
        ///   Looks up a localized string similar to Unload Compensation Factors.
        /// </summary>
        public static string CrosstalkSettingsView_UnloadFactors_hdr => ResourceManager.GetString("CrosstalkSettingsView_UnloadFactors_hdr", Culture);
    }
}

namespace Dalsario.TargetDetectionPlugin.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized message strings of the target
    ///   detection plug-in (resource Dalsario.TargetDetectionPlugin.Resources.Messages).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Messages
    {
        /// <summary>
        /// The resource manager, created on first use.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Resources.ResourceManager> _resourceManager =
            new global::System.Lazy<global::System.Resources.ResourceManager>(() => new global::System.Resources.ResourceManager("Dalsario.TargetDetectionPlugin.Resources.Messages", typeof(Messages).Assembly));

        /// <summary>
        /// The culture used for lookups; null means the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get { return _resourceManager.Value; }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up the localized string Analysis_Summary_AssignAtLeastOneAssayToViewResults.
        /// </summary>
        public static string Analysis_Summary_AssignAtLeastOneAssayToViewResults
        {
            get { return ResourceManager.GetString(ResourceNames.Analysis_Summary_AssignAtLeastOneAssayToViewResults, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string Analysis_Summary_DefineAnalysisParametersToViewResults.
        /// </summary>
        public static string Analysis_Summary_DefineAnalysisParametersToViewResults
        {
            get { return ResourceManager.GetString(ResourceNames.Analysis_Summary_DefineAnalysisParametersToViewResults, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string Analysis_Summary_NotEnoughFluorescenceData.
        /// </summary>
        public static string Analysis_Summary_NotEnoughFluorescenceData
        {
            get { return ResourceManager.GetString(ResourceNames.Analysis_Summary_NotEnoughFluorescenceData, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string Barcode_MultipleKits_Tooltip.
        /// </summary>
        public static string Barcode_MultipleKits_Tooltip
        {
            get { return ResourceManager.GetString(ResourceNames.Barcode_MultipleKits_Tooltip, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string ExtendedTemplateSummaryGeneratorService_ExtendHoldTime.
        /// </summary>
        public static string ExtendedTemplateSummaryGeneratorService_ExtendHoldTime
        {
            get { return ResourceManager.GetString(ResourceNames.ExtendedTemplateSummaryGeneratorService_ExtendHoldTime, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string ExtendedTemplateSummaryGeneratorService_ExtendShortenHoldTimeText.
        /// </summary>
        public static string ExtendedTemplateSummaryGeneratorService_ExtendShortenHoldTimeText
        {
            get { return ResourceManager.GetString(ResourceNames.ExtendedTemplateSummaryGeneratorService_ExtendShortenHoldTimeText, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string ExtendedTemplateSummaryGeneratorService_ShortenHoldTime.
        /// </summary>
        public static string ExtendedTemplateSummaryGeneratorService_ShortenHoldTime
        {
            get { return ResourceManager.GetString(ResourceNames.ExtendedTemplateSummaryGeneratorService_ShortenHoldTime, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string ExtendedTemplateSummaryGeneratorService_TouchDown.
        /// </summary>
        public static string ExtendedTemplateSummaryGeneratorService_TouchDown
        {
            get { return ResourceManager.GetString(ResourceNames.ExtendedTemplateSummaryGeneratorService_TouchDown, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string ExtendedTemplateSummaryGeneratorService_TouchDownUpText.
        /// </summary>
        public static string ExtendedTemplateSummaryGeneratorService_TouchDownUpText
        {
            get { return ResourceManager.GetString(ResourceNames.ExtendedTemplateSummaryGeneratorService_TouchDownUpText, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string ExtendedTemplateSummaryGeneratorService_TouchUp.
        /// </summary>
        public static string ExtendedTemplateSummaryGeneratorService_TouchUp
        {
            get { return ResourceManager.GetString(ResourceNames.ExtendedTemplateSummaryGeneratorService_TouchUp, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string TargetDefinitionPage_DeleteTarget_Confirmation_Caption.
        /// </summary>
        public static string TargetDefinitionPage_DeleteTarget_Confirmation_Caption
        {
            get { return ResourceManager.GetString(ResourceNames.TargetDefinitionPage_DeleteTarget_Confirmation_Caption, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string TranslationMeltHold_Format.
        /// </summary>
        public static string TranslationMeltHold_Format
        {
            get { return ResourceManager.GetString(ResourceNames.TranslationMeltHold_Format, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up the localized string Wizard_AnalysisParameters_Warning.
        /// </summary>
        public static string Wizard_AnalysisParameters_Warning
        {
            get { return ResourceManager.GetString(ResourceNames.Wizard_AnalysisParameters_Warning, _resourceCulture); }
        }

        /// <summary>
        ///   The resource names of this strongly typed resource class.
        /// </summary>
        public class ResourceNames
        {
            public const string Analysis_Summary_AssignAtLeastOneAssayToViewResults = "Analysis_Summary_AssignAtLeastOneAssayToViewResults";
            public const string Analysis_Summary_DefineAnalysisParametersToViewResults = "Analysis_Summary_DefineAnalysisParametersToViewResults";
            public const string Analysis_Summary_NotEnoughFluorescenceData = "Analysis_Summary_NotEnoughFluorescenceData";
            public const string Barcode_MultipleKits_Tooltip = "Barcode_MultipleKits_Tooltip";
            public const string DataGrid_SelectedColumnsDifferentFromPasteData = "DataGrid_SelectedColumnsDifferentFromPasteData";
            public const string ExtendedTemplateSummaryGeneratorService_ExtendHoldTime = "ExtendedTemplateSummaryGeneratorService_ExtendHoldTime";
            public const string ExtendedTemplateSummaryGeneratorService_ExtendShortenHoldTimeText = "ExtendedTemplateSummaryGeneratorService_ExtendShortenHoldTimeText";
            public const string ExtendedTemplateSummaryGeneratorService_ShortenHoldTime = "ExtendedTemplateSummaryGeneratorService_ShortenHoldTime";
            public const string ExtendedTemplateSummaryGeneratorService_TouchDown = "ExtendedTemplateSummaryGeneratorService_TouchDown";
            public const string ExtendedTemplateSummaryGeneratorService_TouchDownUpText = "ExtendedTemplateSummaryGeneratorService_TouchDownUpText";
            public const string ExtendedTemplateSummaryGeneratorService_TouchUp = "ExtendedTemplateSummaryGeneratorService_TouchUp";
            public const string TargetDefinitionPage_DeleteTarget_Confirmation = "TargetDefinitionPage_DeleteTarget_Confirmation";
            public const string TargetDefinitionPage_DeleteTarget_Confirmation_Caption = "TargetDefinitionPage_DeleteTarget_Confirmation_Caption";
            public const string TargetDetectionRunProfilePageViewModel_CorruptTemplateChannelGreen1 = "TargetDetectionRunProfilePageViewModel_CorruptTemplateChannelGreen1";
            public const string TranslationMeltHold_Format = "TranslationMeltHold_Format";
            public const string Wizard_AnalysisParameters_Warning = "Wizard_AnalysisParameters_Warning";
            public const string Wizard_ImportQdef_IncompatibleReactionVolume = "Wizard_ImportQdef_IncompatibleReactionVolume";
            public const string Wizard_RunProfile_SelectedTemplateChanged_DiscardChanges = "Wizard_RunProfile_SelectedTemplateChanged_DiscardChanges";
            public const string Wizard_SelectTemplate_ContainsMaxAnalyses = "Wizard_SelectTemplate_ContainsMaxAnalyses";
        }

        /// <summary>
        ///   The message keys of this strongly typed resource class.
        /// </summary>
        public class MessageKeys
        {
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey DataGrid_SelectedColumnsDifferentFromPasteData = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.DataGrid_SelectedColumnsDifferentFromPasteData, 17100000);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetDefinitionPage_DeleteTarget_Confirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.TargetDefinitionPage_DeleteTarget_Confirmation, 17100001);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey TargetDetectionRunProfilePageViewModel_CorruptTemplateChannelGreen1 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.TargetDetectionRunProfilePageViewModel_CorruptTemplateChannelGreen1, 17100002);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_ImportQdef_IncompatibleReactionVolume = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Wizard_ImportQdef_IncompatibleReactionVolume, 17100003);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_SelectedTemplateChanged_DiscardChanges = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Wizard_RunProfile_SelectedTemplateChanged_DiscardChanges, 17100004);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_SelectTemplate_ContainsMaxAnalyses = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Wizard_SelectTemplate_ContainsMaxAnalyses, 17100005);
        }
    }
}

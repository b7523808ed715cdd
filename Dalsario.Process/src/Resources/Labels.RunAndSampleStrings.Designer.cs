#pragma warning disable 1591

namespace Dalsario.Process.Resources {
    
    public partial class Labels {

        public static string RalsatraKitBarcodeScannerDialogView_ProductNo_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31114), _resourceCulture);
        } }
        public static string RalsatraKitPage_Application_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31212), _resourceCulture);
        } }
        public static string RalsatraKitPage_FilterOptions_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31274), _resourceCulture);
        } }
        public static string RalsatraKitPage_RalsatraKits_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31340), _resourceCulture);
        } }
        public static string RalsatraKitPage_ReagentType_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31400), _resourceCulture);
        } }
        public static string RalsatraKitPage_Search_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31462), _resourceCulture);
        } }
        public static string RalsatraKitPage_Search_Tooltip { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31514), _resourceCulture);
        } }
        public static string RalsatraKitPage_Select_btn { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31574), _resourceCulture);
        } }
        public static string RalsatraKitPage_SelectedKits_ColHeader_KitExpiryDate_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31626), _resourceCulture);
        } }
        public static string RalsatraKitPage_SelectedKits_ColHeader_KitName_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31738), _resourceCulture);
        } }
        public static string RalsatraKitPage_SelectedKits_ColHeader_LotNumber_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31838), _resourceCulture);
        } }
        public static string RalsatraKitPage_SelectedKits_ColHeader_MaterialNumber_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(31942), _resourceCulture);
        } }
        public static string RalsatraKitPage_SelectedKits_ColHeader_ProductNumber_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32056), _resourceCulture);
        } }
        public static string RalsatraKitPage_SelectedKits_ColHeader_Scan_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32168), _resourceCulture);
        } }
        public static string RalsatraKitPage_SelectedKits_UnknownName_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32262), _resourceCulture);
        } }
        public static string RalsatraKitPage_StartMaterial_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32350), _resourceCulture);
        } }
        public static string RalsatraKitPage_StepLabel_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32416), _resourceCulture);
        } }
        public static string RalsatraKitSelectionList_DeleteKit_Tooltip { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32474), _resourceCulture);
        } }
        public static string RalsatraKitTemplateWizardView_Back_btn { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32558), _resourceCulture);
        } }
        public static string RalsatraKitTemplateWizardView_Cancel_btn { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32634), _resourceCulture);
        } }
        public static string RalsatraKitTemplateWizardView_Finish_btn { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32714), _resourceCulture);
        } }
        public static string RalsatraKitTemplateWizardView_Next_btn { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32794), _resourceCulture);
        } }
        public static string Run_Acquisition { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32870), _resourceCulture);
        } }
        public static string Run_AddFiveCycles { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32904), _resourceCulture);
        } }
        public static string Run_AddFiveDegreesToMelt { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32942), _resourceCulture);
        } }
        public static string Run_Cycles { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(32994), _resourceCulture);
        } }
        public static string Run_ErrorSeverityAndDescriptionFormat { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33018), _resourceCulture);
        } }
        public static string Run_Fluorescence { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33096), _resourceCulture);
        } }
        public static string Run_RunHasNotStarted { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33132), _resourceCulture);
        } }
        public static string Run_RunInfo { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33176), _resourceCulture);
        } }
        public static string Run_SkipCurrProfilePhase { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33202), _resourceCulture);
        } }
        public static string Run_SkippingCurrentProfilePhase { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33254), _resourceCulture);
        } }
        public static string Run_Temperature { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33320), _resourceCulture);
        } }
        public static string RunDetailsView_ProfileProgress_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33354), _resourceCulture);
        } }
        public static string RunDetailsView_SkipCurrentPhase_Info { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33426), _resourceCulture);
        } }
        public static string RunErrorHandling_ErrorHeader_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33502), _resourceCulture);
        } }
        public static string RunErrorHandling_ErrorList_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33570), _resourceCulture);
        } }
        public static string RunErrorHandling_Ignore { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33634), _resourceCulture);
        } }
        public static string RunErrorHandling_OK { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33684), _resourceCulture);
        } }
        public static string RunErrorHandling_StopTheRun { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33726), _resourceCulture);
        } }
        public static string RunErrorHandling_WarningHeader_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33784), _resourceCulture);
        } }
        public static string RunErrorHandling_WarningList_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33856), _resourceCulture);
        } }
        public static string RunInfo_Comment { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33924), _resourceCulture);
        } }
        public static string RunInfo_Cycler { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33958), _resourceCulture);
        } }
        public static string RunInfo_CyclesCount_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(33990), _resourceCulture);
        } }
        public static string RunInfo_CyclesCount_Separator { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34040), _resourceCulture);
        } }
        public static string RunInfo_EstimatedEndTime { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34102), _resourceCulture);
        } }
        public static string RunInfo_Operator { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34154), _resourceCulture);
        } }
        public static string RunInfo_RunCompleted { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34190), _resourceCulture);
        } }
        public static string RunInfo_RunFailed { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34234), _resourceCulture);
        } }
        public static string RunInfo_RunStopped { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34272), _resourceCulture);
        } }
        public static string RunInfo_StartTime { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34312), _resourceCulture);
        } }
        public static string RunProfile_Acquisitions_Actions_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34350), _resourceCulture);
        } }
        public static string RunProfile_Acquisitions_Channel_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34424), _resourceCulture);
        } }
        public static string RunProfile_Acquisitions_Fluorophores_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34498), _resourceCulture);
        } }
        public static string RunProfile_Acquisitions_GainMethod_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34582), _resourceCulture);
        } }
        public static string RunProfile_Acquisitions_Name_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34662), _resourceCulture);
        } }
        public static string RunProfile_AddAcquisition_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34730), _resourceCulture);
        } }
        public static string RunProfile_BasicProfileSettings_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34792), _resourceCulture);
        } }
        public static string RunProfile_BasicProfileSettings_ReactionVolume { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34866), _resourceCulture);
        } }
        public static string RunProfile_BasicProfileSettings_ReactionVolumeRecommended { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(34962), _resourceCulture);
        } }
        public static string RunProfile_DropPhase_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35080), _resourceCulture);
        } }
        public static string RunProfile_EditChannels_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35132), _resourceCulture);
        } }
        public static string RunProfile_EstimatedRunTime { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35190), _resourceCulture);
        } }
        public static string RunProfile_ImportRunProfile { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35248), _resourceCulture);
        } }
        public static string RunProfile_ImportRunProfile_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35306), _resourceCulture);
        } }
        public static string RunProfile_NoneSelected_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35372), _resourceCulture);
        } }
        public static string RunProfile_ReactionVolume_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35430), _resourceCulture);
        } }
        public static string RunProfile_ReactionVolumeToolTip_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35492), _resourceCulture);
        } }
        public static string RunProfile_RotorType_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35568), _resourceCulture);
        } }
        public static string RunProfile_RotorType_None { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35620), _resourceCulture);
        } }
        public static string RunProfile_RunProfileOrigin_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35674), _resourceCulture);
        } }
        public static string RunProfile_ThermalProfile_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35740), _resourceCulture);
        } }
        public static string RunProfileView_AcquisitionsTable_Header_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35802), _resourceCulture);
        } }
        public static string RunProfileView_AcquisitionsTable_Step_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35892), _resourceCulture);
        } }
        public static string RunProfileView_DuplicateAcquisitionToolTip_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(35978), _resourceCulture);
        } }
        public static string RunProfileViewModel_Acquisitions_Header_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36074), _resourceCulture);
        } }
        public static string SampleDetails_AutomaticNaming { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36164), _resourceCulture);
        } }
        public static string SampleDetails_ColorPicker_AvailableColorsHeader_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36226), _resourceCulture);
        } }
        public static string SampleDetails_ColorPicker_StandardColorsHeader_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36332), _resourceCulture);
        } }
        public static string SampleDetails_Column_Acquisition_AutoGain { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36436), _resourceCulture);
        } }
        public static string SampleDetails_Column_Acquisition_Concentration { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36522), _resourceCulture);
        } }
        public static string SampleDetails_Column_Acquisition_Target { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36618), _resourceCulture);
        } }
        public static string SampleDetails_Column_Acquisition_Unit { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36700), _resourceCulture);
        } }
        public static string SampleDetails_Column_Color { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36778), _resourceCulture);
        } }
        public static string SampleDetails_Column_Name { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36834), _resourceCulture);
        } }
        public static string SampleDetails_Column_SampleGroups { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36888), _resourceCulture);
        } }
        public static string SampleDetails_Column_Status { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(36958), _resourceCulture);
        } }
        public static string SampleDetails_Column_Style { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37016), _resourceCulture);
        } }
        public static string SampleDetails_Column_Tube { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37072), _resourceCulture);
        } }
        public static string SampleDetails_Column_Type { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37126), _resourceCulture);
        } }
        public static string SampleDetails_Column_Well { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37180), _resourceCulture);
        } }
        public static string SampleDetails_Loading { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37234), _resourceCulture);
        } }
        public static string SampleEditor_ImportSamples { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37280), _resourceCulture);
        } }
        public static string SampleGroupsTable_AddGroup { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37336), _resourceCulture);
        } }
        public static string SampleLayout_AutomaticAutogainSelection { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37392), _resourceCulture);
        } }
        public static string SampleLayout_ConfigureView_ManuallyDefineAutogain { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37474), _resourceCulture);
        } }
        public static string SampleLayout_ConfigureView_WellAssignment { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37576), _resourceCulture);
        } }
        public static string SampleLayout_EmptyRun { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37662), _resourceCulture);
        } }
        public static string SampleLayout_ImportSamples { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37708), _resourceCulture);
        } }
        public static string SampleLayout_SampleGroupsTable_SampleGroupName { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37764), _resourceCulture);
        } }
        public static string SampleLayout_SampleGroupsTable_Title { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37860), _resourceCulture);
        } }
        public static string SampleLayout_TargetsTable_AcquisitionColumnTitle { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(37936), _resourceCulture);
        } }
        public static string SampleLayout_TargetsTable_ErrorInTargets { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38036), _resourceCulture);
        } }
        public static string SampleLayout_TargetsTable_TargetColumnTitle { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38120), _resourceCulture);
        } }
        public static string SampleLayout_TargetsTable_Title { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38210), _resourceCulture);
        } }
        public static string SampleLayout_TargetsTable_TypeColumnTitle { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38276), _resourceCulture);
        } }
        public static string SampleLayout_UpstreamStatus_Invalid_Tooltip { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38362), _resourceCulture);
        } }
        public static string SampleLayout_UpstreamStatus_Unclear_Tooltip { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38452), _resourceCulture);
        } }
        public static string SampleLayout_UpstreamStatus_Valid_Tooltip { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38542), _resourceCulture);
        } }
        public static string SaveExperimentService_SaveExperimentAsTemplate { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38628), _resourceCulture);
        } }
        public static string SaveExperimentService_SaveExperimentToFileSystem { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38724), _resourceCulture);
        } }
        public static string StartRun_ConfirmLockingRingAttached { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38824), _resourceCulture);
        } }
        public static string StartRun_CyclerName { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38898), _resourceCulture);
        } }
        public static string StartRun_CyclerStatus { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38940), _resourceCulture);
        } }
        public static string StartRun_EstimatedRunTime { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(38986), _resourceCulture);
        } }
        public static string StartRun_GroupBoxHeader_Cycler { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39040), _resourceCulture);
        } }
        public static string StartRun_NoAcquisitions { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39104), _resourceCulture);
        } }
        public static string StartRun_OperatorName { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39154), _resourceCulture);
        } }
        public static string StartRun_OpticalConfiguration { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39200), _resourceCulture);
        } }
        public static string StartRun_SerialNumber { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39262), _resourceCulture);
        } }
        public static string StartRun_StartRun_btn { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39308), _resourceCulture);
        } }
        public static string StartRun_StartRun_lbl { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39354), _resourceCulture);
        } }
        public static string StartRunView_CurrentUser { get {
            return ResourceManager.GetString(global::QfvaQCll3i9Cf1Bebq.aPQlY7SGyNiql2b0dy.hIexe1p8v(39400), _resourceCulture);
        } }
    }
}
#pragma warning restore 1591

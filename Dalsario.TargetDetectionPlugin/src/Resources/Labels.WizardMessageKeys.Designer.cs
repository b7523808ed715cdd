namespace Dalsario.TargetDetectionPlugin.Resources {
    using Ralsatra.ApplicationFramework.Internationalization;

    public partial class Labels {

        public partial class MessageKeys {
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_AssayGrouping_AssaysTable_Name {
                get {
                    return MessageKeys.MessageKeys_Wizard_AssayGrouping_AssaysTable_Name;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_AssayGrouping_AssaysTable_Target {
                get {
                    return MessageKeys.MessageKeys_Wizard_AssayGrouping_AssaysTable_Target;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_AssayGrouping_Step_Name_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_AssayGrouping_Step_Name_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Back {
                get {
                    return MessageKeys.MessageKeys_Wizard_Back;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Cancel {
                get {
                    return MessageKeys.MessageKeys_Wizard_Cancel;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Cancel_btn {
                get {
                    return MessageKeys.MessageKeys_Wizard_Cancel_btn;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Finish {
                get {
                    return MessageKeys.MessageKeys_Wizard_Finish;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_ImportQdef_Step_Name_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_ImportQdef_Step_Name_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Next {
                get {
                    return MessageKeys.MessageKeys_Wizard_Next;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Ok_btn {
                get {
                    return MessageKeys.MessageKeys_Wizard_Ok_btn;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_QdefProcess_EndTime {
                get {
                    return MessageKeys.MessageKeys_Wizard_QdefProcess_EndTime;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_QdefProcess_GeneratingSystem {
                get {
                    return MessageKeys.MessageKeys_Wizard_QdefProcess_GeneratingSystem;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_QdefProcess_Name {
                get {
                    return MessageKeys.MessageKeys_Wizard_QdefProcess_Name;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_QdefProcess_SerialNumber {
                get {
                    return MessageKeys.MessageKeys_Wizard_QdefProcess_SerialNumber;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_QdefProcess_Software {
                get {
                    return MessageKeys.MessageKeys_Wizard_QdefProcess_Software;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_QdefProcess_SoftwareVersion {
                get {
                    return MessageKeys.MessageKeys_Wizard_QdefProcess_SoftwareVersion;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_QdefProcess_StartTime {
                get {
                    return MessageKeys.MessageKeys_Wizard_QdefProcess_StartTime;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Add_Or_Scan_btn {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Add_Or_Scan_btn;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_AddTemplate {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_AddTemplate;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxNumRules {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxNumRules;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxTemplates {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxTemplates;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_AddTemplateBtn_Tooltip_notCompatible {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_AddTemplateBtn_Tooltip_notCompatible;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_AddTemplateBtn_Tooltip_NoTemplateSelected {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_AddTemplateBtn_Tooltip_NoTemplateSelected;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_AddTemplateBtn_Tooltip_TemplateAlreadyAdded {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_AddTemplateBtn_Tooltip_TemplateAlreadyAdded;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Application_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Application_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_CustomTemplateSelection_btn {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_CustomTemplateSelection_btn;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_DetectionChemistry_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_DetectionChemistry_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_InfoBox_NoTemplate {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_InfoBox_NoTemplate;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_NoTemplateSelected_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_NoTemplateSelected_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_KitBarcode_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_KitBarcode_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_KitExpiryDate_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_KitExpiryDate_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_LotNumber_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_LotNumber_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_NoMatchingKit {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_NoMatchingKit;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_ProductNo_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_ProductNo_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_Title_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_Title_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_RalsatraKits_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_RalsatraKits_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Search_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Search_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_SelectedTemplate_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_SelectedTemplate_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_StartMaterial_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_StartMaterial_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Step_Name_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Step_Name_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Step_SelectTemplate_OpenFileDialog_Header_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Step_SelectTemplate_OpenFileDialog_Header_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Summary_CatalogNumber {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Summary_CatalogNumber;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Summary_ExpiryDate {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Summary_ExpiryDate;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Summary_KitName {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Summary_KitName;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Summary_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Summary_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Summary_LotNumber {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Summary_LotNumber;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Summary_ProductNumber {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Summary_ProductNumber;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_TemplateMatching_NoMatching {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_TemplateMatching_NoMatching;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_TemplateMatching_None {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_TemplateMatching_None;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_TemplateMatching_SingleMatching {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_TemplateMatching_SingleMatching;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_TemplateSummary_Cycle_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_TemplateSummary_Cycle_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_TemplateSummary_CyclePoint_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_TemplateSummary_CyclePoint_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_Use_RALSATRA_Template_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_Use_RALSATRA_Template_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_RunProfile_UsedTemplates {
                get {
                    return MessageKeys.MessageKeys_Wizard_RunProfile_UsedTemplates;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_AddAssayRule_btn {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_AddAssayRule_btn;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_AssayRulesTable_Assay {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_AssayRulesTable_Assay;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_AssayRulesTable_Result {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_AssayRulesTable_Result;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_AssayRulesTable_SampleType {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_AssayRulesTable_SampleType;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_AssayRulesTable_TargetRules {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_AssayRulesTable_TargetRules;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_AssaytRules_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_AssaytRules_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_DuplicateAssayRules {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_DuplicateAssayRules;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_MaxAssayRulesReached {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_MaxAssayRulesReached;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_MaxTargetRulesInAssayRuleReached {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_MaxTargetRulesInAssayRuleReached;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_MaxTargetRulesReached {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_MaxTargetRulesReached;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_NewTargetRule_btn {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_NewTargetRule_btn;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey wizard_TargetAndAssayRules_NoAssayCreated {
                get {
                    return MessageKeys.MessageKeys_wizard_TargetAndAssayRules_NoAssayCreated;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey wizard_TargetAndAssayRules_NoRuleCreated {
                get {
                    return MessageKeys.MessageKeys_wizard_TargetAndAssayRules_NoRuleCreated;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_RowPosition_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_RowPosition_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_Rule_AnyCq {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_Rule_AnyCq;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_Rule_CqGreater {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_Rule_CqGreater;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_Rule_CqLower {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_Rule_CqLower;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_Rule_NoCq {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_Rule_NoCq;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_Step_Name_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_Step_Name_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRules_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRules_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_Flag {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_Flag;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_Flag_HeaderTooltip {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_Flag_HeaderTooltip;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_Name {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_Name;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_Parameters {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_Parameters;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_Rule {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_Rule;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_SampleType {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_SampleType;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_Target {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_Target;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetAndAssayRules_TargetRulesTable_WarningIcon_tooltip {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetAndAssayRules_TargetRulesTable_WarningIcon_tooltip;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_AcquisitionColumn_Title {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_AcquisitionColumn_Title;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_AddTarget_btn {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_AddTarget_btn;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_AddTargetView_Header_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_AddTargetView_Header_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_CameraIcon_Tooltip {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_CameraIcon_Tooltip;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_DefineAcquisitions_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_DefineAcquisitions_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_DefineAcquisitions_Tooltip {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_DefineAcquisitions_Tooltip;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_DefineTargets_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_DefineTargets_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_NoAcquisition_Info {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_NoAcquisition_Info;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_NoThermalProfile_Info {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_NoThermalProfile_Info;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_Step_Name_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_Step_Name_lbl;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_TargetDefinition_TargetNameColumn_Title {
                get {
                    return MessageKeys.MessageKeys_Wizard_TargetDefinition_TargetNameColumn_Title;
                }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Wizard_Title_lbl {
                get {
                    return MessageKeys.MessageKeys_Wizard_Title_lbl;
                }
            }
        }
    }
}

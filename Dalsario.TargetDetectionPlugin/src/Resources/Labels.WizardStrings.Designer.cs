namespace Dalsario.TargetDetectionPlugin.Resources {
    using System;
    
    
    public partial class Labels {

        static Labels() {
            if ((ProtectedStrings.StringDecoder.ComputeKeyedHash(global::System.Convert.ToBase64String(global::System.Type.GetTypeFromHandle(typeof(Labels).TypeHandle).Assembly.GetName().GetPublicKeyToken()), "ehQDMQpyAM") != "BpRnMYvyE/C7orb4U0UAedCziBcjRfg1Z1AHtsoY/vo=")) {
                for (;;) {
                    ProtectedStrings.StringDecoder.Halt();
                }
            }
        }

        public static string Wizard_AnalysisParameters_Normalization_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(28922), _resourceCulture);
            }
        }

        public static string Wizard_AnalysisParameters_Normalization_UseNoiseSlopeCorrection_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29012), _resourceCulture);
            }
        }

        public static string Wizard_AnalysisParameters_Normalization_UseTakeOffCycle_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29150), _resourceCulture);
            }
        }

        public static string Wizard_AnalysisParameters_SelectTarget_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29272), _resourceCulture);
            }
        }

        public static string Wizard_AnalysisParameters_Smaller {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29360), _resourceCulture);
            }
        }

        public static string Wizard_AnalysisParameters_Step_Name_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29430), _resourceCulture);
            }
        }

        public static string Wizard_AssayAssignment_AssayAssignment_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29512), _resourceCulture);
            }
        }

        public static string Wizard_AssayAssignment_Step_Name_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29600), _resourceCulture);
            }
        }

        public static string Wizard_AssayAssignment_Table_Assays_hdr {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29676), _resourceCulture);
            }
        }

        public static string Wizard_AssayAssignment_Table_Name_hdr {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29758), _resourceCulture);
            }
        }

        public static string Wizard_AssayAssignment_Table_Tube_hdr {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29836), _resourceCulture);
            }
        }

        public static string Wizard_AssayAssignment_Table_Type_hdr {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29914), _resourceCulture);
            }
        }

        public static string Wizard_AssayGrouping_AddAssay_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(29992), _resourceCulture);
            }
        }

        public static string Wizard_AssayGrouping_Assays_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30062), _resourceCulture);
            }
        }

        public static string Wizard_AssayGrouping_AssaysTable_Name {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30128), _resourceCulture);
            }
        }

        public static string Wizard_AssayGrouping_AssaysTable_Target {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30206), _resourceCulture);
            }
        }

        public static string Wizard_AssayGrouping_Step_Name_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30288), _resourceCulture);
            }
        }

        public static string Wizard_Back {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30360), _resourceCulture);
            }
        }

        public static string Wizard_Cancel {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30386), _resourceCulture);
            }
        }

        public static string Wizard_Cancel_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30416), _resourceCulture);
            }
        }

        public static string Wizard_Finish {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30454), _resourceCulture);
            }
        }

        public static string Wizard_ImportQdef_Step_Name_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30484), _resourceCulture);
            }
        }

        public static string Wizard_Next {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30550), _resourceCulture);
            }
        }

        public static string Wizard_Ok_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30576), _resourceCulture);
            }
        }

        public static string Wizard_QdefProcess_EndTime {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30606), _resourceCulture);
            }
        }

        public static string Wizard_QdefProcess_GeneratingSystem {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30662), _resourceCulture);
            }
        }

        public static string Wizard_QdefProcess_Name {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30736), _resourceCulture);
            }
        }

        public static string Wizard_QdefProcess_SerialNumber {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30786), _resourceCulture);
            }
        }

        public static string Wizard_QdefProcess_Software {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30852), _resourceCulture);
            }
        }

        public static string Wizard_QdefProcess_SoftwareVersion {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30910), _resourceCulture);
            }
        }

        public static string Wizard_QdefProcess_StartTime {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(30982), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Add_Or_Scan_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31042), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_AddTemplate {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31112), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxNumRules {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31174), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxTemplates {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31282), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_AddTemplateBtn_Tooltip_notCompatible {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31392), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_AddTemplateBtn_Tooltip_NoTemplateSelected {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31504), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_AddTemplateBtn_Tooltip_TemplateAlreadyAdded {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31626), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Application_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31752), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_CustomTemplateSelection_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31822), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_DetectionChemistry_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(31916), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_InfoBox_NoTemplate {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32000), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_NoTemplateSelected_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32076), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_KitBarcode_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32160), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_KitExpiryDate_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32288), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_LotNumber_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32422), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_NoMatchingKit {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32548), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_ProductNo_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32674), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_RalsatraKitBarcodeScannerDialog_Title_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32800), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_RalsatraKits_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32918), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Search_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(32986), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_SelectedTemplate_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33046), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_StartMaterial_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33126), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Step_Name_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33200), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Step_SelectTemplate_OpenFileDialog_Header_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33266), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Summary_CatalogNumber {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33396), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Summary_ExpiryDate {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33478), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Summary_KitName {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33554), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Summary_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33624), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Summary_LotNumber {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33686), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Summary_ProductNumber {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33760), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_TemplateMatching_NoMatching {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33842), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_TemplateMatching_None {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(33936), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_TemplateMatching_SingleMatching {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34018), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_TemplateSummary_Cycle_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34120), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_TemplateSummary_CyclePoint_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34210), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_Use_RALSATRA_Template_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34310), _resourceCulture);
            }
        }

        public static string Wizard_RunProfile_UsedTemplates {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34396), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_AddAssayRule_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34462), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_AssayRulesTable_Assay {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34552), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_AssayRulesTable_Result {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34652), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_AssayRulesTable_SampleType {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34754), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_AssayRulesTable_TargetRules {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34864), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_AssaytRules_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(34976), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_DuplicateAssayRules {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35064), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_MaxAssayRulesReached {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35160), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_MaxTargetRulesInAssayRuleReached {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35258), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_MaxTargetRulesReached {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35380), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_NewTargetRule_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35480), _resourceCulture);
            }
        }

        public static string wizard_TargetAndAssayRules_NoAssayCreated {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35572), _resourceCulture);
            }
        }

        public static string wizard_TargetAndAssayRules_NoRuleCreated {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35658), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_RowPosition_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35742), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_Rule_AnyCq {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35830), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_Rule_CqGreater {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35908), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_Rule_CqLower {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(35994), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_Rule_NoCq {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36076), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_Step_Name_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36152), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRules_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36236), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_Flag {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36324), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_Flag_HeaderTooltip {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36424), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_Name {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36552), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_Parameters {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36652), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_Rule {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36764), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_SampleType {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36864), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_Target {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(36976), _resourceCulture);
            }
        }

        public static string Wizard_TargetAndAssayRules_TargetRulesTable_WarningIcon_tooltip {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37080), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_AcquisitionColumn_Title {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37210), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_AddTarget_btn {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37308), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_AddTargetView_Header_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37386), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_CameraIcon_Tooltip {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37486), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_DefineAcquisitions_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37574), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_DefineAcquisitions_Tooltip {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37670), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_DefineTargets_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37774), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_NoAcquisition_Info {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37860), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_NoThermalProfile_Info {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(37948), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_Step_Name_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(38042), _resourceCulture);
            }
        }

        public static string Wizard_TargetDefinition_TargetNameColumn_Title {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(38120), _resourceCulture);
            }
        }

        public static string Wizard_Title_lbl {
            get {
                return ResourceManager.GetString(ProtectedStrings.StringDecoder.Decode(38216), _resourceCulture);
            }
        }
    }
}

namespace Dalsario.Process.Resources {
    
    
    /// <summary>
    ///    A strongly-typed resource providing access to localizable strings
    ///    within this project.
    /// </summary>
    // This class is auto-generated via DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx
    // You should not edit this file directly. Please edit the resources and then re-generate this
    // file using the tool or your preferred method.
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public partial class Labels
	{
        /// <summary>
        ///    Defines a Resource Name
        /// </summary>
		public class ResourceNames
		{
			/// <summary>
			///    The resource named: 'AcquisitionDataGridView_AddAcquisitionHintLbl'
			/// </summary>
			public const string AcquisitionDataGridView_AddAcquisitionHintLbl = "AcquisitionDataGridView_AddAcquisitionHintLbl";

			/// <summary>
			///    The resource named: 'AddRalsatraKit_Header'
			/// </summary>
			public const string AddRalsatraKit_Header = "AddRalsatraKit_Header";

			/// <summary>
			///    The resource named: 'AddTargetView_Cancel_btn'
			/// </summary>
			public const string AddTargetView_Cancel_btn = "AddTargetView_Cancel_btn";

			/// <summary>
			///    The resource named: 'AddTargetView_Header_lbl'
			/// </summary>
			public const string AddTargetView_Header_lbl = "AddTargetView_Header_lbl";

			/// <summary>
			///    The resource named: 'AddTargetView_OK_btn'
			/// </summary>
			public const string AddTargetView_OK_btn = "AddTargetView_OK_btn";

			/// <summary>
			///    The resource named: 'Analysis_NoAnalyses'
			/// </summary>
			public const string Analysis_NoAnalyses = "Analysis_NoAnalyses";

			/// <summary>
			///    The resource named: 'Autogain_AcquisitionName_lbl'
			/// </summary>
			public const string Autogain_AcquisitionName_lbl = "Autogain_AcquisitionName_lbl";

			/// <summary>
			///    The resource named: 'AutoGain_ContextMenu_Header_Deselect'
			/// </summary>
			public const string AutoGain_ContextMenu_Header_Deselect = "AutoGain_ContextMenu_Header_Deselect";

			/// <summary>
			///    The resource named: 'AutoGain_ContextMenu_Header_Select'
			/// </summary>
			public const string AutoGain_ContextMenu_Header_Select = "AutoGain_ContextMenu_Header_Select";

			/// <summary>
			///    The resource named: 'Autogain_GainValue_lbl'
			/// </summary>
			public const string Autogain_GainValue_lbl = "Autogain_GainValue_lbl";

			/// <summary>
			///    The resource named: 'Autogain_Header_lbl'
			/// </summary>
			public const string Autogain_Header_lbl = "Autogain_Header_lbl";

			/// <summary>
			///    The resource named: 'Autogain_OK'
			/// </summary>
			public const string Autogain_OK = "Autogain_OK";

			/// <summary>
			///    The resource named: 'Autogain_Status_lbl'
			/// </summary>
			public const string Autogain_Status_lbl = "Autogain_Status_lbl";

			/// <summary>
			///    The resource named: 'Autogain_Temperature_lbl'
			/// </summary>
			public const string Autogain_Temperature_lbl = "Autogain_Temperature_lbl";

			/// <summary>
			///    The resource named: 'Autogain_Value_lbl'
			/// </summary>
			public const string Autogain_Value_lbl = "Autogain_Value_lbl";

			/// <summary>
			///    The resource named: 'BasicProfileSettings_RotorConfirmationLabel'
			/// </summary>
			public const string BasicProfileSettings_RotorConfirmationLabel = "BasicProfileSettings_RotorConfirmationLabel";

			/// <summary>
			///    The resource named: 'BtnImportSmpFile'
			/// </summary>
			public const string BtnImportSmpFile = "BtnImportSmpFile";

			/// <summary>
			///    The resource named: 'ConfigureViewView_ConcentrationNumberFormat_lbl'
			/// </summary>
			public const string ConfigureViewView_ConcentrationNumberFormat_lbl = "ConfigureViewView_ConcentrationNumberFormat_lbl";

			/// <summary>
			///    The resource named: 'ConfigureViewView_ConfigureView_lbl'
			/// </summary>
			public const string ConfigureViewView_ConfigureView_lbl = "ConfigureViewView_ConfigureView_lbl";

			/// <summary>
			///    The resource named: 'ConfigureViewView_NotationFormat_Decimal'
			/// </summary>
			public const string ConfigureViewView_NotationFormat_Decimal = "ConfigureViewView_NotationFormat_Decimal";

			/// <summary>
			///    The resource named: 'ConfigureViewView_NotationFormat_Scientific'
			/// </summary>
			public const string ConfigureViewView_NotationFormat_Scientific = "ConfigureViewView_NotationFormat_Scientific";

			/// <summary>
			///    The resource named: 'ConfigureViewViewFloatingNumbersFormat_hdr'
			/// </summary>
			public const string ConfigureViewViewFloatingNumbersFormat_hdr = "ConfigureViewViewFloatingNumbersFormat_hdr";

			/// <summary>
			///    The resource named: 'ConfigureViewViewNumberOfDecimals_lbl'
			/// </summary>
			public const string ConfigureViewViewNumberOfDecimals_lbl = "ConfigureViewViewNumberOfDecimals_lbl";

			/// <summary>
			///    The resource named: 'CreateExperimentFromRalsatraKitView_Header_lbl'
			/// </summary>
			public const string CreateExperimentFromRalsatraKitView_Header_lbl = "CreateExperimentFromRalsatraKitView_Header_lbl";

			/// <summary>
			///    The resource named: 'Curves_Submenu_Cancel'
			/// </summary>
			public const string Curves_Submenu_Cancel = "Curves_Submenu_Cancel";

			/// <summary>
			///    The resource named: 'Curves_Submenu_Deselect'
			/// </summary>
			public const string Curves_Submenu_Deselect = "Curves_Submenu_Deselect";

			/// <summary>
			///    The resource named: 'Curves_Submenu_Select'
			/// </summary>
			public const string Curves_Submenu_Select = "Curves_Submenu_Select";

			/// <summary>
			///    The resource named: 'Delete_Acquisition'
			/// </summary>
			public const string Delete_Acquisition = "Delete_Acquisition";

			/// <summary>
			///    The resource named: 'Enum_PhaseType_Cycling'
			/// </summary>
			public const string Enum_PhaseType_Cycling = "Enum_PhaseType_Cycling";

			/// <summary>
			///    The resource named: 'Enum_PhaseType_Melt'
			/// </summary>
			public const string Enum_PhaseType_Melt = "Enum_PhaseType_Melt";

			/// <summary>
			///    The resource named: 'Enum_WellArrangement_ColumnByColumn'
			/// </summary>
			public const string Enum_WellArrangement_ColumnByColumn = "Enum_WellArrangement_ColumnByColumn";

			/// <summary>
			///    The resource named: 'Enum_WellArrangement_None'
			/// </summary>
			public const string Enum_WellArrangement_None = "Enum_WellArrangement_None";

			/// <summary>
			///    The resource named: 'Enum_WellArrangement_RowByRow'
			/// </summary>
			public const string Enum_WellArrangement_RowByRow = "Enum_WellArrangement_RowByRow";

			/// <summary>
			///    The resource named: 'Error_Caption'
			/// </summary>
			public const string Error_Caption = "Error_Caption";

			/// <summary>
			///    The resource named: 'Experiment_Confirmation_lbl'
			/// </summary>
			public const string Experiment_Confirmation_lbl = "Experiment_Confirmation_lbl";

			/// <summary>
			///    The resource named: 'Experiment_InvalidSignature_Error_Format'
			/// </summary>
			public const string Experiment_InvalidSignature_Error_Format = "Experiment_InvalidSignature_Error_Format";

			/// <summary>
			///    The resource named: 'Experiment_NotSaved_Format'
			/// </summary>
			public const string Experiment_NotSaved_Format = "Experiment_NotSaved_Format";

			/// <summary>
			///    The resource named: 'Experiment_RunExecuting_lbl'
			/// </summary>
			public const string Experiment_RunExecuting_lbl = "Experiment_RunExecuting_lbl";

			/// <summary>
			///    The resource named: 'Experiment_SavePath'
			/// </summary>
			public const string Experiment_SavePath = "Experiment_SavePath";

			/// <summary>
			///    The resource named: 'Experiment_SavePath_Error'
			/// </summary>
			public const string Experiment_SavePath_Error = "Experiment_SavePath_Error";

			/// <summary>
			///    The resource named: 'Experiment_Settings_AddRalsatraKit_lbl'
			/// </summary>
			public const string Experiment_Settings_AddRalsatraKit_lbl = "Experiment_Settings_AddRalsatraKit_lbl";

			/// <summary>
			///    The resource named: 'Experiment_Settings_AssaySetupFile_lbl'
			/// </summary>
			public const string Experiment_Settings_AssaySetupFile_lbl = "Experiment_Settings_AssaySetupFile_lbl";

			/// <summary>
			///    The resource named: 'Experiment_Settings_BaseExpInfo_lbl'
			/// </summary>
			public const string Experiment_Settings_BaseExpInfo_lbl = "Experiment_Settings_BaseExpInfo_lbl";

			/// <summary>
			///    The resource named: 'Experiment_Settings_Comment_lbl'
			/// </summary>
			public const string Experiment_Settings_Comment_lbl = "Experiment_Settings_Comment_lbl";

			/// <summary>
			///    The resource named: 'Experiment_Settings_CreationDate_lbl'
			/// </summary>
			public const string Experiment_Settings_CreationDate_lbl = "Experiment_Settings_CreationDate_lbl";

			/// <summary>
			///    The resource named: 'Experiment_Settings_KitInfo_lbl'
			/// </summary>
			public const string Experiment_Settings_KitInfo_lbl = "Experiment_Settings_KitInfo_lbl";

			/// <summary>
			///    The resource named: 'Experiment_Settings_Operator_lbl'
			/// </summary>
			public const string Experiment_Settings_Operator_lbl = "Experiment_Settings_Operator_lbl";

			/// <summary>
			///    The resource named: 'Experiment_Settings_OperatorName_Format'
			/// </summary>
			public const string Experiment_Settings_OperatorName_Format = "Experiment_Settings_OperatorName_Format";

			/// <summary>
			///    The resource named: 'Experiment_Settings_Template_lbl'
			/// </summary>
			public const string Experiment_Settings_Template_lbl = "Experiment_Settings_Template_lbl";

			/// <summary>
			///    The resource named: 'ExperimentController_CompatibilityCheck'
			/// </summary>
			public const string ExperimentController_CompatibilityCheck = "ExperimentController_CompatibilityCheck";

			/// <summary>
			///    The resource named: 'ExperimentController_FailedCompatibilityCheck'
			/// </summary>
			public const string ExperimentController_FailedCompatibilityCheck = "ExperimentController_FailedCompatibilityCheck";

			/// <summary>
			///    The resource named: 'ExperimentController_NewExperimentName'
			/// </summary>
			public const string ExperimentController_NewExperimentName = "ExperimentController_NewExperimentName";

			/// <summary>
			///    The resource named: 'ExperimentController_ProblemsLoadingExperiment'
			/// </summary>
			public const string ExperimentController_ProblemsLoadingExperiment = "ExperimentController_ProblemsLoadingExperiment";

			/// <summary>
			///    The resource named: 'ExperimentFooter_Save_Experiment'
			/// </summary>
			public const string ExperimentFooter_Save_Experiment = "ExperimentFooter_Save_Experiment";

			/// <summary>
			///    The resource named: 'ExperimentFooter_Save_Experiment_As'
			/// </summary>
			public const string ExperimentFooter_Save_Experiment_As = "ExperimentFooter_Save_Experiment_As";

			/// <summary>
			///    The resource named: 'ExperimentFooter_Save_Template_As'
			/// </summary>
			public const string ExperimentFooter_Save_Template_As = "ExperimentFooter_Save_Template_As";

			/// <summary>
			///    The resource named: 'ExperimentFooter_Start'
			/// </summary>
			public const string ExperimentFooter_Start = "ExperimentFooter_Start";

			/// <summary>
			///    The resource named: 'ExperimentFooter_Stop'
			/// </summary>
			public const string ExperimentFooter_Stop = "ExperimentFooter_Stop";

			/// <summary>
			///    The resource named: 'ExperimentsEnvironmentView_EmptyExperimentEnvironmentMessage'
			/// </summary>
			public const string ExperimentsEnvironmentView_EmptyExperimentEnvironmentMessage = "ExperimentsEnvironmentView_EmptyExperimentEnvironmentMessage";

			/// <summary>
			///    The resource named: 'ExperimentView_AddAnalysis_ItemHeader'
			/// </summary>
			public const string ExperimentView_AddAnalysis_ItemHeader = "ExperimentView_AddAnalysis_ItemHeader";

			/// <summary>
			///    The resource named: 'ExperimentView_DuplicateAnalysis_ItemHeader'
			/// </summary>
			public const string ExperimentView_DuplicateAnalysis_ItemHeader = "ExperimentView_DuplicateAnalysis_ItemHeader";

			/// <summary>
			///    The resource named: 'ExperimentView_RemoveAnalysis_Caption'
			/// </summary>
			public const string ExperimentView_RemoveAnalysis_Caption = "ExperimentView_RemoveAnalysis_Caption";

			/// <summary>
			///    The resource named: 'ExperimentView_RemoveAnalysis_Confirmation'
			/// </summary>
			public const string ExperimentView_RemoveAnalysis_Confirmation = "ExperimentView_RemoveAnalysis_Confirmation";

			/// <summary>
			///    The resource named: 'ExperimentView_RemoveAnalysis_ItemHeader'
			/// </summary>
			public const string ExperimentView_RemoveAnalysis_ItemHeader = "ExperimentView_RemoveAnalysis_ItemHeader";

			/// <summary>
			///    The resource named: 'GainSettings_GainSettings_lbl'
			/// </summary>
			public const string GainSettings_GainSettings_lbl = "GainSettings_GainSettings_lbl";

			/// <summary>
			///    The resource named: 'GainSettings_HeaderText_Format'
			/// </summary>
			public const string GainSettings_HeaderText_Format = "GainSettings_HeaderText_Format";

			/// <summary>
			///    The resource named: 'GainSettings_HeaderText_Format_1'
			/// </summary>
			public const string GainSettings_HeaderText_Format_1 = "GainSettings_HeaderText_Format_1";

			/// <summary>
			///    The resource named: 'GainSettingsView_AtRunStartWith_lbl'
			/// </summary>
			public const string GainSettingsView_AtRunStartWith_lbl = "GainSettingsView_AtRunStartWith_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_AutoGainSettings_lbl'
			/// </summary>
			public const string GainSettingsView_AutoGainSettings_lbl = "GainSettingsView_AutoGainSettings_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_Before1stAcquisition_lbl'
			/// </summary>
			public const string GainSettingsView_Before1stAcquisition_lbl = "GainSettingsView_Before1stAcquisition_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_DefineGainValue_lbl'
			/// </summary>
			public const string GainSettingsView_DefineGainValue_lbl = "GainSettingsView_DefineGainValue_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_DefineTargetRanges_lbl'
			/// </summary>
			public const string GainSettingsView_DefineTargetRanges_lbl = "GainSettingsView_DefineTargetRanges_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_FixedGainSettings_lbl'
			/// </summary>
			public const string GainSettingsView_FixedGainSettings_lbl = "GainSettingsView_FixedGainSettings_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_GainMethod_lbl'
			/// </summary>
			public const string GainSettingsView_GainMethod_lbl = "GainSettingsView_GainMethod_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_GenericSettings_lbl'
			/// </summary>
			public const string GainSettingsView_GenericSettings_lbl = "GainSettingsView_GenericSettings_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_GenericWarning_lbl'
			/// </summary>
			public const string GainSettingsView_GenericWarning_lbl = "GainSettingsView_GenericWarning_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_MaxFluorescence_lbl'
			/// </summary>
			public const string GainSettingsView_MaxFluorescence_lbl = "GainSettingsView_MaxFluorescence_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_MaxGain_lbl'
			/// </summary>
			public const string GainSettingsView_MaxGain_lbl = "GainSettingsView_MaxGain_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_MinFluorescence_lbl'
			/// </summary>
			public const string GainSettingsView_MinFluorescence_lbl = "GainSettingsView_MinFluorescence_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_MinGain_lbl'
			/// </summary>
			public const string GainSettingsView_MinGain_lbl = "GainSettingsView_MinGain_lbl";

			/// <summary>
			///    The resource named: 'GainSettingsView_OptimizeGain_lbl'
			/// </summary>
			public const string GainSettingsView_OptimizeGain_lbl = "GainSettingsView_OptimizeGain_lbl";

			/// <summary>
			///    The resource named: 'Header_AddSmpFile'
			/// </summary>
			public const string Header_AddSmpFile = "Header_AddSmpFile";

			/// <summary>
			///    The resource named: 'ImportSmpFile_DisabledDueToAnalysis_Caption'
			/// </summary>
			public const string ImportSmpFile_DisabledDueToAnalysis_Caption = "ImportSmpFile_DisabledDueToAnalysis_Caption";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_Cancel_btn'
			/// </summary>
			public const string ImportSmpFileDetailsView_Cancel_btn = "ImportSmpFileDetailsView_Cancel_btn";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_Column_Acquisition'
			/// </summary>
			public const string ImportSmpFileDetailsView_Column_Acquisition = "ImportSmpFileDetailsView_Column_Acquisition";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_Column_Pages'
			/// </summary>
			public const string ImportSmpFileDetailsView_Column_Pages = "ImportSmpFileDetailsView_Column_Pages";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_Column_TargetType'
			/// </summary>
			public const string ImportSmpFileDetailsView_Column_TargetType = "ImportSmpFileDetailsView_Column_TargetType";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_DefaultTargetMessage'
			/// </summary>
			public const string ImportSmpFileDetailsView_DefaultTargetMessage = "ImportSmpFileDetailsView_DefaultTargetMessage";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_Details_lbl'
			/// </summary>
			public const string ImportSmpFileDetailsView_Details_lbl = "ImportSmpFileDetailsView_Details_lbl";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_DialogTitle'
			/// </summary>
			public const string ImportSmpFileDetailsView_DialogTitle = "ImportSmpFileDetailsView_DialogTitle";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_ImportingFile_lbl'
			/// </summary>
			public const string ImportSmpFileDetailsView_ImportingFile_lbl = "ImportSmpFileDetailsView_ImportingFile_lbl";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_NoAcquisitions'
			/// </summary>
			public const string ImportSmpFileDetailsView_NoAcquisitions = "ImportSmpFileDetailsView_NoAcquisitions";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_Ok_btn'
			/// </summary>
			public const string ImportSmpFileDetailsView_Ok_btn = "ImportSmpFileDetailsView_Ok_btn";

			/// <summary>
			///    The resource named: 'ImportSmpFileDetailsView_TargetsCheckbox_lbl'
			/// </summary>
			public const string ImportSmpFileDetailsView_TargetsCheckbox_lbl = "ImportSmpFileDetailsView_TargetsCheckbox_lbl";

			/// <summary>
			///    The resource named: 'ImportSmpFileView_Cancel_btn'
			/// </summary>
			public const string ImportSmpFileView_Cancel_btn = "ImportSmpFileView_Cancel_btn";

			/// <summary>
			///    The resource named: 'ImportSmpFileView_OpenFileDialogTitle'
			/// </summary>
			public const string ImportSmpFileView_OpenFileDialogTitle = "ImportSmpFileView_OpenFileDialogTitle";

			/// <summary>
			///    The resource named: 'Information_Caption'
			/// </summary>
			public const string Information_Caption = "Information_Caption";

			/// <summary>
			///    The resource named: 'KitTemplatePage_MatchingTemplates_lbl'
			/// </summary>
			public const string KitTemplatePage_MatchingTemplates_lbl = "KitTemplatePage_MatchingTemplates_lbl";

			/// <summary>
			///    The resource named: 'KitTemplatePage_SelectDifferentTemplate_btn'
			/// </summary>
			public const string KitTemplatePage_SelectDifferentTemplate_btn = "KitTemplatePage_SelectDifferentTemplate_btn";

			/// <summary>
			///    The resource named: 'KitTemplatePage_SelectTemplate_lbl'
			/// </summary>
			public const string KitTemplatePage_SelectTemplate_lbl = "KitTemplatePage_SelectTemplate_lbl";

			/// <summary>
			///    The resource named: 'KitTemplatePage_SelectTemplate_OpenFileDialog_Header'
			/// </summary>
			public const string KitTemplatePage_SelectTemplate_OpenFileDialog_Header = "KitTemplatePage_SelectTemplate_OpenFileDialog_Header";

			/// <summary>
			///    The resource named: 'KitTemplatePage_StepLabel_lbl'
			/// </summary>
			public const string KitTemplatePage_StepLabel_lbl = "KitTemplatePage_StepLabel_lbl";

			/// <summary>
			///    The resource named: 'KitTemplatePage_TemplateSummary_lbl'
			/// </summary>
			public const string KitTemplatePage_TemplateSummary_lbl = "KitTemplatePage_TemplateSummary_lbl";

			/// <summary>
			///    The resource named: 'KitTemplatePage_UseDifferentTemplate_lbl'
			/// </summary>
			public const string KitTemplatePage_UseDifferentTemplate_lbl = "KitTemplatePage_UseDifferentTemplate_lbl";

			/// <summary>
			///    The resource named: 'MeltGainSettingsView_MaxFluorescence_lbl'
			/// </summary>
			public const string MeltGainSettingsView_MaxFluorescence_lbl = "MeltGainSettingsView_MaxFluorescence_lbl";

			/// <summary>
			///    The resource named: 'MeltGainSettingsView_OptimizeAllTubes_lbl'
			/// </summary>
			public const string MeltGainSettingsView_OptimizeAllTubes_lbl = "MeltGainSettingsView_OptimizeAllTubes_lbl";

			/// <summary>
			///    The resource named: 'Menu_File'
			/// </summary>
			public const string Menu_File = "Menu_File";

			/// <summary>
			///    The resource named: 'Menu_File_Exit'
			/// </summary>
			public const string Menu_File_Exit = "Menu_File_Exit";

			/// <summary>
			///    The resource named: 'Menu_File_Logout'
			/// </summary>
			public const string Menu_File_Logout = "Menu_File_Logout";

			/// <summary>
			///    The resource named: 'Menu_Help'
			/// </summary>
			public const string Menu_Help = "Menu_Help";

			/// <summary>
			///    The resource named: 'Menu_Help_About'
			/// </summary>
			public const string Menu_Help_About = "Menu_Help_About";

			/// <summary>
			///    The resource named: 'RalsatraKitBarcodeScannerDialogView_Cancel_btn'
			/// </summary>
			public const string RalsatraKitBarcodeScannerDialogView_Cancel_btn = "RalsatraKitBarcodeScannerDialogView_Cancel_btn";

			/// <summary>
			///    The resource named: 'RalsatraKitBarcodeScannerDialogView_DialogTitle_lbl'
			/// </summary>
			public const string RalsatraKitBarcodeScannerDialogView_DialogTitle_lbl = "RalsatraKitBarcodeScannerDialogView_DialogTitle_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitBarcodeScannerDialogView_KitBarcode_lbl'
			/// </summary>
			public const string RalsatraKitBarcodeScannerDialogView_KitBarcode_lbl = "RalsatraKitBarcodeScannerDialogView_KitBarcode_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitBarcodeScannerDialogView_KitExpiryDate_lbl'
			/// </summary>
			public const string RalsatraKitBarcodeScannerDialogView_KitExpiryDate_lbl = "RalsatraKitBarcodeScannerDialogView_KitExpiryDate_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitBarcodeScannerDialogView_LotNumber_lbl'
			/// </summary>
			public const string RalsatraKitBarcodeScannerDialogView_LotNumber_lbl = "RalsatraKitBarcodeScannerDialogView_LotNumber_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitBarcodeScannerDialogView_Ok_btn'
			/// </summary>
			public const string RalsatraKitBarcodeScannerDialogView_Ok_btn = "RalsatraKitBarcodeScannerDialogView_Ok_btn";

			/// <summary>
			///    The resource named: 'RalsatraKitBarcodeScannerDialogView_ProductNo_lbl'
			/// </summary>
			public const string RalsatraKitBarcodeScannerDialogView_ProductNo_lbl = "RalsatraKitBarcodeScannerDialogView_ProductNo_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_Application_lbl'
			/// </summary>
			public const string RalsatraKitPage_Application_lbl = "RalsatraKitPage_Application_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_FilterOptions_lbl'
			/// </summary>
			public const string RalsatraKitPage_FilterOptions_lbl = "RalsatraKitPage_FilterOptions_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_RalsatraKits_lbl'
			/// </summary>
			public const string RalsatraKitPage_RalsatraKits_lbl = "RalsatraKitPage_RalsatraKits_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_ReagentType_lbl'
			/// </summary>
			public const string RalsatraKitPage_ReagentType_lbl = "RalsatraKitPage_ReagentType_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_Search_lbl'
			/// </summary>
			public const string RalsatraKitPage_Search_lbl = "RalsatraKitPage_Search_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_Search_Tooltip'
			/// </summary>
			public const string RalsatraKitPage_Search_Tooltip = "RalsatraKitPage_Search_Tooltip";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_Select_btn'
			/// </summary>
			public const string RalsatraKitPage_Select_btn = "RalsatraKitPage_Select_btn";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_SelectedKits_ColHeader_KitExpiryDate_lbl'
			/// </summary>
			public const string RalsatraKitPage_SelectedKits_ColHeader_KitExpiryDate_lbl = "RalsatraKitPage_SelectedKits_ColHeader_KitExpiryDate_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_SelectedKits_ColHeader_KitName_lbl'
			/// </summary>
			public const string RalsatraKitPage_SelectedKits_ColHeader_KitName_lbl = "RalsatraKitPage_SelectedKits_ColHeader_KitName_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_SelectedKits_ColHeader_LotNumber_lbl'
			/// </summary>
			public const string RalsatraKitPage_SelectedKits_ColHeader_LotNumber_lbl = "RalsatraKitPage_SelectedKits_ColHeader_LotNumber_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_SelectedKits_ColHeader_MaterialNumber_lbl'
			/// </summary>
			public const string RalsatraKitPage_SelectedKits_ColHeader_MaterialNumber_lbl = "RalsatraKitPage_SelectedKits_ColHeader_MaterialNumber_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_SelectedKits_ColHeader_ProductNumber_lbl'
			/// </summary>
			public const string RalsatraKitPage_SelectedKits_ColHeader_ProductNumber_lbl = "RalsatraKitPage_SelectedKits_ColHeader_ProductNumber_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_SelectedKits_ColHeader_Scan_lbl'
			/// </summary>
			public const string RalsatraKitPage_SelectedKits_ColHeader_Scan_lbl = "RalsatraKitPage_SelectedKits_ColHeader_Scan_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_SelectedKits_UnknownName_lbl'
			/// </summary>
			public const string RalsatraKitPage_SelectedKits_UnknownName_lbl = "RalsatraKitPage_SelectedKits_UnknownName_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_StartMaterial_lbl'
			/// </summary>
			public const string RalsatraKitPage_StartMaterial_lbl = "RalsatraKitPage_StartMaterial_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitPage_StepLabel_lbl'
			/// </summary>
			public const string RalsatraKitPage_StepLabel_lbl = "RalsatraKitPage_StepLabel_lbl";

			/// <summary>
			///    The resource named: 'RalsatraKitSelectionList_DeleteKit_Tooltip'
			/// </summary>
			public const string RalsatraKitSelectionList_DeleteKit_Tooltip = "RalsatraKitSelectionList_DeleteKit_Tooltip";

			/// <summary>
			///    The resource named: 'RalsatraKitTemplateWizardView_Back_btn'
			/// </summary>
			public const string RalsatraKitTemplateWizardView_Back_btn = "RalsatraKitTemplateWizardView_Back_btn";

			/// <summary>
			///    The resource named: 'RalsatraKitTemplateWizardView_Cancel_btn'
			/// </summary>
			public const string RalsatraKitTemplateWizardView_Cancel_btn = "RalsatraKitTemplateWizardView_Cancel_btn";

			/// <summary>
			///    The resource named: 'RalsatraKitTemplateWizardView_Finish_btn'
			/// </summary>
			public const string RalsatraKitTemplateWizardView_Finish_btn = "RalsatraKitTemplateWizardView_Finish_btn";

			/// <summary>
			///    The resource named: 'RalsatraKitTemplateWizardView_Next_btn'
			/// </summary>
			public const string RalsatraKitTemplateWizardView_Next_btn = "RalsatraKitTemplateWizardView_Next_btn";

			/// <summary>
			///    The resource named: 'Run_Acquisition'
			/// </summary>
			public const string Run_Acquisition = "Run_Acquisition";

			/// <summary>
			///    The resource named: 'Run_AddFiveCycles'
			/// </summary>
			public const string Run_AddFiveCycles = "Run_AddFiveCycles";

			/// <summary>
			///    The resource named: 'Run_AddFiveDegreesToMelt'
			/// </summary>
			public const string Run_AddFiveDegreesToMelt = "Run_AddFiveDegreesToMelt";

			/// <summary>
			///    The resource named: 'Run_Cycles'
			/// </summary>
			public const string Run_Cycles = "Run_Cycles";

			/// <summary>
			///    The resource named: 'Run_ErrorSeverityAndDescriptionFormat'
			/// </summary>
			public const string Run_ErrorSeverityAndDescriptionFormat = "Run_ErrorSeverityAndDescriptionFormat";

			/// <summary>
			///    The resource named: 'Run_Fluorescence'
			/// </summary>
			public const string Run_Fluorescence = "Run_Fluorescence";

			/// <summary>
			///    The resource named: 'Run_RunHasNotStarted'
			/// </summary>
			public const string Run_RunHasNotStarted = "Run_RunHasNotStarted";

			/// <summary>
			///    The resource named: 'Run_RunInfo'
			/// </summary>
			public const string Run_RunInfo = "Run_RunInfo";

			/// <summary>
			///    The resource named: 'Run_SkipCurrProfilePhase'
			/// </summary>
			public const string Run_SkipCurrProfilePhase = "Run_SkipCurrProfilePhase";

			/// <summary>
			///    The resource named: 'Run_SkippingCurrentProfilePhase'
			/// </summary>
			public const string Run_SkippingCurrentProfilePhase = "Run_SkippingCurrentProfilePhase";

			/// <summary>
			///    The resource named: 'Run_Temperature'
			/// </summary>
			public const string Run_Temperature = "Run_Temperature";

			/// <summary>
			///    The resource named: 'RunDetailsView_ProfileProgress_lbl'
			/// </summary>
			public const string RunDetailsView_ProfileProgress_lbl = "RunDetailsView_ProfileProgress_lbl";

			/// <summary>
			///    The resource named: 'RunDetailsView_SkipCurrentPhase_Info'
			/// </summary>
			public const string RunDetailsView_SkipCurrentPhase_Info = "RunDetailsView_SkipCurrentPhase_Info";

			/// <summary>
			///    The resource named: 'RunErrorHandling_ErrorHeader_lbl'
			/// </summary>
			public const string RunErrorHandling_ErrorHeader_lbl = "RunErrorHandling_ErrorHeader_lbl";

			/// <summary>
			///    The resource named: 'RunErrorHandling_ErrorList_lbl'
			/// </summary>
			public const string RunErrorHandling_ErrorList_lbl = "RunErrorHandling_ErrorList_lbl";

			/// <summary>
			///    The resource named: 'RunErrorHandling_Ignore'
			/// </summary>
			public const string RunErrorHandling_Ignore = "RunErrorHandling_Ignore";

			/// <summary>
			///    The resource named: 'RunErrorHandling_OK'
			/// </summary>
			public const string RunErrorHandling_OK = "RunErrorHandling_OK";

			/// <summary>
			///    The resource named: 'RunErrorHandling_StopTheRun'
			/// </summary>
			public const string RunErrorHandling_StopTheRun = "RunErrorHandling_StopTheRun";

			/// <summary>
			///    The resource named: 'RunErrorHandling_WarningHeader_lbl'
			/// </summary>
			public const string RunErrorHandling_WarningHeader_lbl = "RunErrorHandling_WarningHeader_lbl";

			/// <summary>
			///    The resource named: 'RunErrorHandling_WarningList_lbl'
			/// </summary>
			public const string RunErrorHandling_WarningList_lbl = "RunErrorHandling_WarningList_lbl";

			/// <summary>
			///    The resource named: 'RunInfo_Comment'
			/// </summary>
			public const string RunInfo_Comment = "RunInfo_Comment";

			/// <summary>
			///    The resource named: 'RunInfo_Cycler'
			/// </summary>
			public const string RunInfo_Cycler = "RunInfo_Cycler";

			/// <summary>
			///    The resource named: 'RunInfo_CyclesCount_lbl'
			/// </summary>
			public const string RunInfo_CyclesCount_lbl = "RunInfo_CyclesCount_lbl";

			/// <summary>
			///    The resource named: 'RunInfo_CyclesCount_Separator'
			/// </summary>
			public const string RunInfo_CyclesCount_Separator = "RunInfo_CyclesCount_Separator";

			/// <summary>
			///    The resource named: 'RunInfo_EstimatedEndTime'
			/// </summary>
			public const string RunInfo_EstimatedEndTime = "RunInfo_EstimatedEndTime";

			/// <summary>
			///    The resource named: 'RunInfo_Operator'
			/// </summary>
			public const string RunInfo_Operator = "RunInfo_Operator";

			/// <summary>
			///    The resource named: 'RunInfo_RunCompleted'
			/// </summary>
			public const string RunInfo_RunCompleted = "RunInfo_RunCompleted";

			/// <summary>
			///    The resource named: 'RunInfo_RunFailed'
			/// </summary>
			public const string RunInfo_RunFailed = "RunInfo_RunFailed";

			/// <summary>
			///    The resource named: 'RunInfo_RunStopped'
			/// </summary>
			public const string RunInfo_RunStopped = "RunInfo_RunStopped";

			/// <summary>
			///    The resource named: 'RunInfo_StartTime'
			/// </summary>
			public const string RunInfo_StartTime = "RunInfo_StartTime";

			/// <summary>
			///    The resource named: 'RunProfile_Acquisitions_Actions_lbl'
			/// </summary>
			public const string RunProfile_Acquisitions_Actions_lbl = "RunProfile_Acquisitions_Actions_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_Acquisitions_Channel_lbl'
			/// </summary>
			public const string RunProfile_Acquisitions_Channel_lbl = "RunProfile_Acquisitions_Channel_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_Acquisitions_Fluorophores_lbl'
			/// </summary>
			public const string RunProfile_Acquisitions_Fluorophores_lbl = "RunProfile_Acquisitions_Fluorophores_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_Acquisitions_GainMethod_lbl'
			/// </summary>
			public const string RunProfile_Acquisitions_GainMethod_lbl = "RunProfile_Acquisitions_GainMethod_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_Acquisitions_Name_lbl'
			/// </summary>
			public const string RunProfile_Acquisitions_Name_lbl = "RunProfile_Acquisitions_Name_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_AddAcquisition_lbl'
			/// </summary>
			public const string RunProfile_AddAcquisition_lbl = "RunProfile_AddAcquisition_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_BasicProfileSettings_lbl'
			/// </summary>
			public const string RunProfile_BasicProfileSettings_lbl = "RunProfile_BasicProfileSettings_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_BasicProfileSettings_ReactionVolume'
			/// </summary>
			public const string RunProfile_BasicProfileSettings_ReactionVolume = "RunProfile_BasicProfileSettings_ReactionVolume";

			/// <summary>
			///    The resource named: 'RunProfile_BasicProfileSettings_ReactionVolumeRecommended'
			/// </summary>
			public const string RunProfile_BasicProfileSettings_ReactionVolumeRecommended = "RunProfile_BasicProfileSettings_ReactionVolumeRecommended";

			/// <summary>
			///    The resource named: 'RunProfile_DropPhase_lbl'
			/// </summary>
			public const string RunProfile_DropPhase_lbl = "RunProfile_DropPhase_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_EditChannels_lbl'
			/// </summary>
			public const string RunProfile_EditChannels_lbl = "RunProfile_EditChannels_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_EstimatedRunTime'
			/// </summary>
			public const string RunProfile_EstimatedRunTime = "RunProfile_EstimatedRunTime";

			/// <summary>
			///    The resource named: 'RunProfile_ImportRunProfile'
			/// </summary>
			public const string RunProfile_ImportRunProfile = "RunProfile_ImportRunProfile";

			/// <summary>
			///    The resource named: 'RunProfile_ImportRunProfile_lbl'
			/// </summary>
			public const string RunProfile_ImportRunProfile_lbl = "RunProfile_ImportRunProfile_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_NoneSelected_lbl'
			/// </summary>
			public const string RunProfile_NoneSelected_lbl = "RunProfile_NoneSelected_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_ReactionVolume_lbl'
			/// </summary>
			public const string RunProfile_ReactionVolume_lbl = "RunProfile_ReactionVolume_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_ReactionVolumeToolTip_lbl'
			/// </summary>
			public const string RunProfile_ReactionVolumeToolTip_lbl = "RunProfile_ReactionVolumeToolTip_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_RotorType_lbl'
			/// </summary>
			public const string RunProfile_RotorType_lbl = "RunProfile_RotorType_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_RotorType_None'
			/// </summary>
			public const string RunProfile_RotorType_None = "RunProfile_RotorType_None";

			/// <summary>
			///    The resource named: 'RunProfile_RunProfileOrigin_lbl'
			/// </summary>
			public const string RunProfile_RunProfileOrigin_lbl = "RunProfile_RunProfileOrigin_lbl";

			/// <summary>
			///    The resource named: 'RunProfile_ThermalProfile_lbl'
			/// </summary>
			public const string RunProfile_ThermalProfile_lbl = "RunProfile_ThermalProfile_lbl";

			/// <summary>
			///    The resource named: 'RunProfileView_AcquisitionsTable_Header_lbl'
			/// </summary>
			public const string RunProfileView_AcquisitionsTable_Header_lbl = "RunProfileView_AcquisitionsTable_Header_lbl";

			/// <summary>
			///    The resource named: 'RunProfileView_AcquisitionsTable_Step_lbl'
			/// </summary>
			public const string RunProfileView_AcquisitionsTable_Step_lbl = "RunProfileView_AcquisitionsTable_Step_lbl";

			/// <summary>
			///    The resource named: 'RunProfileView_DuplicateAcquisitionToolTip_lbl'
			/// </summary>
			public const string RunProfileView_DuplicateAcquisitionToolTip_lbl = "RunProfileView_DuplicateAcquisitionToolTip_lbl";

			/// <summary>
			///    The resource named: 'RunProfileViewModel_Acquisitions_Header_lbl'
			/// </summary>
			public const string RunProfileViewModel_Acquisitions_Header_lbl = "RunProfileViewModel_Acquisitions_Header_lbl";

			/// <summary>
			///    The resource named: 'SampleDetails_AutomaticNaming'
			/// </summary>
			public const string SampleDetails_AutomaticNaming = "SampleDetails_AutomaticNaming";

			/// <summary>
			///    The resource named: 'SampleDetails_ColorPicker_AvailableColorsHeader_lbl'
			/// </summary>
			public const string SampleDetails_ColorPicker_AvailableColorsHeader_lbl = "SampleDetails_ColorPicker_AvailableColorsHeader_lbl";

			/// <summary>
			///    The resource named: 'SampleDetails_ColorPicker_StandardColorsHeader_lbl'
			/// </summary>
			public const string SampleDetails_ColorPicker_StandardColorsHeader_lbl = "SampleDetails_ColorPicker_StandardColorsHeader_lbl";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Acquisition_AutoGain'
			/// </summary>
			public const string SampleDetails_Column_Acquisition_AutoGain = "SampleDetails_Column_Acquisition_AutoGain";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Acquisition_Concentration'
			/// </summary>
			public const string SampleDetails_Column_Acquisition_Concentration = "SampleDetails_Column_Acquisition_Concentration";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Acquisition_Target'
			/// </summary>
			public const string SampleDetails_Column_Acquisition_Target = "SampleDetails_Column_Acquisition_Target";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Acquisition_Unit'
			/// </summary>
			public const string SampleDetails_Column_Acquisition_Unit = "SampleDetails_Column_Acquisition_Unit";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Color'
			/// </summary>
			public const string SampleDetails_Column_Color = "SampleDetails_Column_Color";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Name'
			/// </summary>
			public const string SampleDetails_Column_Name = "SampleDetails_Column_Name";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_SampleGroups'
			/// </summary>
			public const string SampleDetails_Column_SampleGroups = "SampleDetails_Column_SampleGroups";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Status'
			/// </summary>
			public const string SampleDetails_Column_Status = "SampleDetails_Column_Status";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Style'
			/// </summary>
			public const string SampleDetails_Column_Style = "SampleDetails_Column_Style";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Tube'
			/// </summary>
			public const string SampleDetails_Column_Tube = "SampleDetails_Column_Tube";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Type'
			/// </summary>
			public const string SampleDetails_Column_Type = "SampleDetails_Column_Type";

			/// <summary>
			///    The resource named: 'SampleDetails_Column_Well'
			/// </summary>
			public const string SampleDetails_Column_Well = "SampleDetails_Column_Well";

			/// <summary>
			///    The resource named: 'SampleDetails_Loading'
			/// </summary>
			public const string SampleDetails_Loading = "SampleDetails_Loading";

			/// <summary>
			///    The resource named: 'SampleEditor_ImportSamples'
			/// </summary>
			public const string SampleEditor_ImportSamples = "SampleEditor_ImportSamples";

			/// <summary>
			///    The resource named: 'SampleGroupsTable_AddGroup'
			/// </summary>
			public const string SampleGroupsTable_AddGroup = "SampleGroupsTable_AddGroup";

			/// <summary>
			///    The resource named: 'SampleLayout_AutomaticAutogainSelection'
			/// </summary>
			public const string SampleLayout_AutomaticAutogainSelection = "SampleLayout_AutomaticAutogainSelection";

			/// <summary>
			///    The resource named: 'SampleLayout_ConfigureView_ManuallyDefineAutogain'
			/// </summary>
			public const string SampleLayout_ConfigureView_ManuallyDefineAutogain = "SampleLayout_ConfigureView_ManuallyDefineAutogain";

			/// <summary>
			///    The resource named: 'SampleLayout_ConfigureView_WellAssignment'
			/// </summary>
			public const string SampleLayout_ConfigureView_WellAssignment = "SampleLayout_ConfigureView_WellAssignment";

			/// <summary>
			///    The resource named: 'SampleLayout_EmptyRun'
			/// </summary>
			public const string SampleLayout_EmptyRun = "SampleLayout_EmptyRun";

			/// <summary>
			///    The resource named: 'SampleLayout_ImportSamples'
			/// </summary>
			public const string SampleLayout_ImportSamples = "SampleLayout_ImportSamples";

			/// <summary>
			///    The resource named: 'SampleLayout_SampleGroupsTable_SampleGroupName'
			/// </summary>
			public const string SampleLayout_SampleGroupsTable_SampleGroupName = "SampleLayout_SampleGroupsTable_SampleGroupName";

			/// <summary>
			///    The resource named: 'SampleLayout_SampleGroupsTable_Title'
			/// </summary>
			public const string SampleLayout_SampleGroupsTable_Title = "SampleLayout_SampleGroupsTable_Title";

			/// <summary>
			///    The resource named: 'SampleLayout_TargetsTable_AcquisitionColumnTitle'
			/// </summary>
			public const string SampleLayout_TargetsTable_AcquisitionColumnTitle = "SampleLayout_TargetsTable_AcquisitionColumnTitle";

			/// <summary>
			///    The resource named: 'SampleLayout_TargetsTable_ErrorInTargets'
			/// </summary>
			public const string SampleLayout_TargetsTable_ErrorInTargets = "SampleLayout_TargetsTable_ErrorInTargets";

			/// <summary>
			///    The resource named: 'SampleLayout_TargetsTable_TargetColumnTitle'
			/// </summary>
			public const string SampleLayout_TargetsTable_TargetColumnTitle = "SampleLayout_TargetsTable_TargetColumnTitle";

			/// <summary>
			///    The resource named: 'SampleLayout_TargetsTable_Title'
			/// </summary>
			public const string SampleLayout_TargetsTable_Title = "SampleLayout_TargetsTable_Title";

			/// <summary>
			///    The resource named: 'SampleLayout_TargetsTable_TypeColumnTitle'
			/// </summary>
			public const string SampleLayout_TargetsTable_TypeColumnTitle = "SampleLayout_TargetsTable_TypeColumnTitle";

			/// <summary>
			///    The resource named: 'SampleLayout_UpstreamStatus_Invalid_Tooltip'
			/// </summary>
			public const string SampleLayout_UpstreamStatus_Invalid_Tooltip = "SampleLayout_UpstreamStatus_Invalid_Tooltip";

			/// <summary>
			///    The resource named: 'SampleLayout_UpstreamStatus_Unclear_Tooltip'
			/// </summary>
			public const string SampleLayout_UpstreamStatus_Unclear_Tooltip = "SampleLayout_UpstreamStatus_Unclear_Tooltip";

			/// <summary>
			///    The resource named: 'SampleLayout_UpstreamStatus_Valid_Tooltip'
			/// </summary>
			public const string SampleLayout_UpstreamStatus_Valid_Tooltip = "SampleLayout_UpstreamStatus_Valid_Tooltip";

			/// <summary>
			///    The resource named: 'SaveExperimentService_SaveExperimentAsTemplate'
			/// </summary>
			public const string SaveExperimentService_SaveExperimentAsTemplate = "SaveExperimentService_SaveExperimentAsTemplate";

			/// <summary>
			///    The resource named: 'SaveExperimentService_SaveExperimentToFileSystem'
			/// </summary>
			public const string SaveExperimentService_SaveExperimentToFileSystem = "SaveExperimentService_SaveExperimentToFileSystem";

			/// <summary>
			///    The resource named: 'StartRun_ConfirmLockingRingAttached'
			/// </summary>
			public const string StartRun_ConfirmLockingRingAttached = "StartRun_ConfirmLockingRingAttached";

			/// <summary>
			///    The resource named: 'StartRun_CyclerName'
			/// </summary>
			public const string StartRun_CyclerName = "StartRun_CyclerName";

			/// <summary>
			///    The resource named: 'StartRun_CyclerStatus'
			/// </summary>
			public const string StartRun_CyclerStatus = "StartRun_CyclerStatus";

			/// <summary>
			///    The resource named: 'StartRun_EstimatedRunTime'
			/// </summary>
			public const string StartRun_EstimatedRunTime = "StartRun_EstimatedRunTime";

			/// <summary>
			///    The resource named: 'StartRun_GroupBoxHeader_Cycler'
			/// </summary>
			public const string StartRun_GroupBoxHeader_Cycler = "StartRun_GroupBoxHeader_Cycler";

			/// <summary>
			///    The resource named: 'StartRun_NoAcquisitions'
			/// </summary>
			public const string StartRun_NoAcquisitions = "StartRun_NoAcquisitions";

			/// <summary>
			///    The resource named: 'StartRun_OperatorName'
			/// </summary>
			public const string StartRun_OperatorName = "StartRun_OperatorName";

			/// <summary>
			///    The resource named: 'StartRun_OpticalConfiguration'
			/// </summary>
			public const string StartRun_OpticalConfiguration = "StartRun_OpticalConfiguration";

			/// <summary>
			///    The resource named: 'StartRun_SerialNumber'
			/// </summary>
			public const string StartRun_SerialNumber = "StartRun_SerialNumber";

			/// <summary>
			///    The resource named: 'StartRun_StartRun_btn'
			/// </summary>
			public const string StartRun_StartRun_btn = "StartRun_StartRun_btn";

			/// <summary>
			///    The resource named: 'StartRun_StartRun_lbl'
			/// </summary>
			public const string StartRun_StartRun_lbl = "StartRun_StartRun_lbl";

			/// <summary>
			///    The resource named: 'StartRunView_CurrentUser'
			/// </summary>
			public const string StartRunView_CurrentUser = "StartRunView_CurrentUser";

			/// <summary>
			///    The resource named: 'StatusBar_LogoutButtonTooltip_lbl'
			/// </summary>
			public const string StatusBar_LogoutButtonTooltip_lbl = "StatusBar_LogoutButtonTooltip_lbl";

			/// <summary>
			///    The resource named: 'StepMarker_Analysis'
			/// </summary>
			public const string StepMarker_Analysis = "StepMarker_Analysis";

			/// <summary>
			///    The resource named: 'StepMarker_ExperimentSettings'
			/// </summary>
			public const string StepMarker_ExperimentSettings = "StepMarker_ExperimentSettings";

			/// <summary>
			///    The resource named: 'StepMarker_Run'
			/// </summary>
			public const string StepMarker_Run = "StepMarker_Run";

			/// <summary>
			///    The resource named: 'StepMarker_RunProfile'
			/// </summary>
			public const string StepMarker_RunProfile = "StepMarker_RunProfile";

			/// <summary>
			///    The resource named: 'StepMarker_SampleLayout'
			/// </summary>
			public const string StepMarker_SampleLayout = "StepMarker_SampleLayout";

			/// <summary>
			///    The resource named: 'StopRun_ConfirmationDialog_Body_lbl'
			/// </summary>
			public const string StopRun_ConfirmationDialog_Body_lbl = "StopRun_ConfirmationDialog_Body_lbl";

			/// <summary>
			///    The resource named: 'StopRun_ConfirmationDialog_Header_lbl'
			/// </summary>
			public const string StopRun_ConfirmationDialog_Header_lbl = "StopRun_ConfirmationDialog_Header_lbl";

			/// <summary>
			///    The resource named: 'TargetsTable_AddTarget'
			/// </summary>
			public const string TargetsTable_AddTarget = "TargetsTable_AddTarget";

			/// <summary>
			///    The resource named: 'TemperatureChart_DefaultScale'
			/// </summary>
			public const string TemperatureChart_DefaultScale = "TemperatureChart_DefaultScale";

			/// <summary>
			///    The resource named: 'TemperatureCurve_YAxisLabel'
			/// </summary>
			public const string TemperatureCurve_YAxisLabel = "TemperatureCurve_YAxisLabel";

			/// <summary>
			///    The resource named: 'TemperatureCurveView_lbl'
			/// </summary>
			public const string TemperatureCurveView_lbl = "TemperatureCurveView_lbl";

			/// <summary>
			///    The resource named: 'TemperatureCurveView_lblChartTitle'
			/// </summary>
			public const string TemperatureCurveView_lblChartTitle = "TemperatureCurveView_lblChartTitle";

			/// <summary>
			///    The resource named: 'TubeSelector_DeselectAll'
			/// </summary>
			public const string TubeSelector_DeselectAll = "TubeSelector_DeselectAll";

			/// <summary>
			///    The resource named: 'TubeSelector_SelectAll'
			/// </summary>
			public const string TubeSelector_SelectAll = "TubeSelector_SelectAll";

			/// <summary>
			///    The resource named: 'TubeSelector_TableName'
			/// </summary>
			public const string TubeSelector_TableName = "TubeSelector_TableName";

			/// <summary>
			///    The resource named: 'TubeSelector_TableTube'
			/// </summary>
			public const string TubeSelector_TableTube = "TubeSelector_TableTube";

			/// <summary>
			///    The resource named: 'TubeSelector_TableType'
			/// </summary>
			public const string TubeSelector_TableType = "TubeSelector_TableType";
		}
	}
}

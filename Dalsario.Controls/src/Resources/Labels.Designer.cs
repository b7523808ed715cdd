#define CODE_ANALYSIS
#pragma warning disable 1591

namespace Dalsario.Controls.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // ReSharper disable RedundantNameQualifier
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public partial class Labels {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Labels() {
        }
        
        /// <summary>
        ///   Returns a sync object that can be used for synchronizing setting and getting the ResourceManager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    object newObject = new object();
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, newObject, null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                lock (InternalSyncObject) {
                    if (object.ReferenceEquals(_resourceManager, null)) {
                        global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.Controls.Resources.Labels", typeof(Labels).Assembly));
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string Acquisitions_ChannelName_lbl {
            get {
                return ResourceManager.GetString("Acquisitions_ChannelName_lbl", _resourceCulture);
            }
        }
        
        public static string Acquisitions_Fluorophores_lbl {
            get {
                return ResourceManager.GetString("Acquisitions_Fluorophores_lbl", _resourceCulture);
            }
        }
        
        public static string CurveControl_Curve_Tooltip_SampleName {
            get {
                return ResourceManager.GetString("CurveControl_Curve_Tooltip_SampleName", _resourceCulture);
            }
        }
        
        public static string CurveControl_Curve_Tooltip_SampleType {
            get {
                return ResourceManager.GetString("CurveControl_Curve_Tooltip_SampleType", _resourceCulture);
            }
        }
        
        public static string CurveControl_Curve_Tooltip_Target {
            get {
                return ResourceManager.GetString("CurveControl_Curve_Tooltip_Target", _resourceCulture);
            }
        }
        
        public static string CurveControl_Curve_Tooltip_TargetType {
            get {
                return ResourceManager.GetString("CurveControl_Curve_Tooltip_TargetType", _resourceCulture);
            }
        }
        
        public static string CurveControl_Curve_Tooltip_Tube {
            get {
                return ResourceManager.GetString("CurveControl_Curve_Tooltip_Tube", _resourceCulture);
            }
        }
        
        public static string CurverVisualizationControl_DefineThreshold_grp {
            get {
                return ResourceManager.GetString("CurverVisualizationControl_DefineThreshold_grp", _resourceCulture);
            }
        }
        
        public static string CurveView_ContextMenu_CopyImageToClipboard_lbl {
            get {
                return ResourceManager.GetString("CurveView_ContextMenu_CopyImageToClipboard_lbl", _resourceCulture);
            }
        }
        
        public static string CurveVisualizationControl_Logarithm10Base {
            get {
                return ResourceManager.GetString("CurveVisualizationControl_Logarithm10Base", _resourceCulture);
            }
        }
        
        public static string DeleteRunPhaseLabel {
            get {
                return ResourceManager.GetString("DeleteRunPhaseLabel", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_AddCustomChannel_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_AddCustomChannel_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_Cancel_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_Cancel_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_ColorPicker_AvailableColors_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_ColorPicker_AvailableColors_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_ColorPicker_StandardColors_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_ColorPicker_StandardColors_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_CustomChannelsTable_Header {
            get {
                return ResourceManager.GetString("EditChannelsView_CustomChannelsTable_Header", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_EditionOfCustomChannelConfirmation_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_EditionOfCustomChannelConfirmation_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_Emission_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_Emission_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_Excitation_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_Excitation_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_ExperimentChannelsTable_Header {
            get {
                return ResourceManager.GetString("EditChannelsView_ExperimentChannelsTable_Header", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_HeaderText {
            get {
                return ResourceManager.GetString("EditChannelsView_HeaderText", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_Ok_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_Ok_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_RemoveCustomChannel_Tooltip_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_RemoveCustomChannel_Tooltip_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_RemoveCustomChannelConfirmation_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_RemoveCustomChannelConfirmation_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_RemoveExperimentChannel_Tooltip_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_RemoveExperimentChannel_Tooltip_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_RemoveExperimentChannelConfirmation_lbl {
            get {
                return ResourceManager.GetString("EditChannelsView_RemoveExperimentChannelConfirmation_lbl", _resourceCulture);
            }
        }
        
        public static string EditChannelsView_SystemChannelsTable_Header {
            get {
                return ResourceManager.GetString("EditChannelsView_SystemChannelsTable_Header", _resourceCulture);
            }
        }
        
        public static string Enum_CurveStyle_None {
            get {
                return ResourceManager.GetString("Enum_CurveStyle_None", _resourceCulture);
            }
        }
        
        public static string Enum_CurveStyle_ThickDashed {
            get {
                return ResourceManager.GetString("Enum_CurveStyle_ThickDashed", _resourceCulture);
            }
        }
        
        public static string Enum_CurveStyle_ThickDotted {
            get {
                return ResourceManager.GetString("Enum_CurveStyle_ThickDotted", _resourceCulture);
            }
        }
        
        public static string Enum_CurveStyle_ThickSolid {
            get {
                return ResourceManager.GetString("Enum_CurveStyle_ThickSolid", _resourceCulture);
            }
        }
        
        public static string Enum_CurveStyle_ThinDashed {
            get {
                return ResourceManager.GetString("Enum_CurveStyle_ThinDashed", _resourceCulture);
            }
        }
        
        public static string Enum_CurveStyle_ThinDotted {
            get {
                return ResourceManager.GetString("Enum_CurveStyle_ThinDotted", _resourceCulture);
            }
        }
        
        public static string Enum_CurveStyle_ThinSolid {
            get {
                return ResourceManager.GetString("Enum_CurveStyle_ThinSolid", _resourceCulture);
            }
        }
        
        public static string Enum_LineDashStyle_Dashed {
            get {
                return ResourceManager.GetString("Enum_LineDashStyle_Dashed", _resourceCulture);
            }
        }
        
        public static string Enum_LineDashStyle_Dotted {
            get {
                return ResourceManager.GetString("Enum_LineDashStyle_Dotted", _resourceCulture);
            }
        }
        
        public static string Enum_LineDashStyle_Solid {
            get {
                return ResourceManager.GetString("Enum_LineDashStyle_Solid", _resourceCulture);
            }
        }
        
        public static string Enum_ScaleRepresentation_Linear {
            get {
                return ResourceManager.GetString("Enum_ScaleRepresentation_Linear", _resourceCulture);
            }
        }
        
        public static string Enum_ScaleRepresentation_Logarithmic10 {
            get {
                return ResourceManager.GetString("Enum_ScaleRepresentation_Logarithmic10", _resourceCulture);
            }
        }
        
        public static string Enum_ScaleRepresentation_None {
            get {
                return ResourceManager.GetString("Enum_ScaleRepresentation_None", _resourceCulture);
            }
        }
        
        public static string lbl_CurveView_Submenu_Cancel {
            get {
                return ResourceManager.GetString("lbl_CurveView_Submenu_Cancel", _resourceCulture);
            }
        }
        
        public static string lbl_CurveView_Submenu_Deselect {
            get {
                return ResourceManager.GetString("lbl_CurveView_Submenu_Deselect", _resourceCulture);
            }
        }
        
        public static string lbl_CurveView_Submenu_Select {
            get {
                return ResourceManager.GetString("lbl_CurveView_Submenu_Select", _resourceCulture);
            }
        }
        
        public static string lbl_CurveView_Submenu_Zoom {
            get {
                return ResourceManager.GetString("lbl_CurveView_Submenu_Zoom", _resourceCulture);
            }
        }
        
        public static string lbl_CurveView_ZoomFactorX {
            get {
                return ResourceManager.GetString("lbl_CurveView_ZoomFactorX", _resourceCulture);
            }
        }
        
        public static string lbl_CurveView_ZoomFactorY {
            get {
                return ResourceManager.GetString("lbl_CurveView_ZoomFactorY", _resourceCulture);
            }
        }
        
        public static string Longrange_By_lbl {
            get {
                return ResourceManager.GetString("Longrange_By_lbl", _resourceCulture);
            }
        }
        
        public static string Longrange_Cycles_lbl {
            get {
                return ResourceManager.GetString("Longrange_Cycles_lbl", _resourceCulture);
            }
        }
        
        public static string Longrange_EndHoldTime_lbl {
            get {
                return ResourceManager.GetString("Longrange_EndHoldTime_lbl", _resourceCulture);
            }
        }
        
        public static string Longrange_ExtendHoldTime_lbl {
            get {
                return ResourceManager.GetString("Longrange_ExtendHoldTime_lbl", _resourceCulture);
            }
        }
        
        public static string Longrange_Header_lbl {
            get {
                return ResourceManager.GetString("Longrange_Header_lbl", _resourceCulture);
            }
        }
        
        public static string Longrange_PerCycleForTheFirst_lbl {
            get {
                return ResourceManager.GetString("Longrange_PerCycleForTheFirst_lbl", _resourceCulture);
            }
        }
        
        public static string Longrange_ShortenHoldTime_lbl {
            get {
                return ResourceManager.GetString("Longrange_ShortenHoldTime_lbl", _resourceCulture);
            }
        }
        
        public static string Longrange_StartHoldTime_lbl {
            get {
                return ResourceManager.GetString("Longrange_StartHoldTime_lbl", _resourceCulture);
            }
        }
        
        public static string RampView_Second_lbl {
            get {
                return ResourceManager.GetString("RampView_Second_lbl", _resourceCulture);
            }
        }
        
        public static string RampView_SecondFormat_lbl {
            get {
                return ResourceManager.GetString("RampView_SecondFormat_lbl", _resourceCulture);
            }
        }
        
        public static string RampView_TemperatureDeltaFormat_lbl {
            get {
                return ResourceManager.GetString("RampView_TemperatureDeltaFormat_lbl", _resourceCulture);
            }
        }
        
        public static string RampView_TemperatureOutsideRecommended {
            get {
                return ResourceManager.GetString("RampView_TemperatureOutsideRecommended", _resourceCulture);
            }
        }
        
        public static string RampView_TemperatureOutsideRecommendedByTouchdown {
            get {
                return ResourceManager.GetString("RampView_TemperatureOutsideRecommendedByTouchdown", _resourceCulture);
            }
        }
        
        public static string RampView_TemperatureOutsideValid_lbl {
            get {
                return ResourceManager.GetString("RampView_TemperatureOutsideValid_lbl", _resourceCulture);
            }
        }
        
        public static string RunPhaseToolBox_DragPhase_lbl {
            get {
                return ResourceManager.GetString("RunPhaseToolBox_DragPhase_lbl", _resourceCulture);
            }
        }
        
        public static string RunPhaseView_Cycles_lbl {
            get {
                return ResourceManager.GetString("RunPhaseView_Cycles_lbl", _resourceCulture);
            }
        }
        
        public static string RunPhaseView_OutsideRecommendedRepetitionsCount {
            get {
                return ResourceManager.GetString("RunPhaseView_OutsideRecommendedRepetitionsCount", _resourceCulture);
            }
        }
        
        public static string SecondsOutputFormat {
            get {
                return ResourceManager.GetString("SecondsOutputFormat", _resourceCulture);
            }
        }
        
        public static string TemperatureOutputFormat {
            get {
                return ResourceManager.GetString("TemperatureOutputFormat", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_AddStepLeft_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_AddStepLeft_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_AddStepRight_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_AddStepRight_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_Longrange_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_Longrange_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_PremeltDuration_IsReadonly {
            get {
                return ResourceManager.GetString("TemperatureStepView_PremeltDuration_IsReadonly", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_RemoveStep_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_RemoveStep_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_Temperature_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_Temperature_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_TemperatureFormat_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_TemperatureFormat_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_ToolTipActivateAcquisitions_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipActivateAcquisitions_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_ToolTipAddAcquisitions_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipAddAcquisitions_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_ToolTipLongrange_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipLongrange_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_ToolTipShortrange_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipShortrange_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_ToolTipTouchdown_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipTouchdown_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_ToolTipTouchup_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_ToolTipTouchup_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepView_Touchdown_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepView_Touchdown_lbl", _resourceCulture);
            }
        }
        
        public static string TemperatureStepViewModel_Acquisitions_Header_lbl {
            get {
                return ResourceManager.GetString("TemperatureStepViewModel_Acquisitions_Header_lbl", _resourceCulture);
            }
        }
        
        public static string TimeStringFormat {
            get {
                return ResourceManager.GetString("TimeStringFormat", _resourceCulture);
            }
        }
        
        public static string Touchdown_By_lbl {
            get {
                return ResourceManager.GetString("Touchdown_By_lbl", _resourceCulture);
            }
        }
        
        public static string Touchdown_Cycles_lbl {
            get {
                return ResourceManager.GetString("Touchdown_Cycles_lbl", _resourceCulture);
            }
        }
        
        public static string Touchdown_EndHoldTemp_lbl {
            get {
                return ResourceManager.GetString("Touchdown_EndHoldTemp_lbl", _resourceCulture);
            }
        }
        
        public static string Touchdown_Header_lbl {
            get {
                return ResourceManager.GetString("Touchdown_Header_lbl", _resourceCulture);
            }
        }
        
        public static string Touchdown_PerCycleForTheFirst_lbl {
            get {
                return ResourceManager.GetString("Touchdown_PerCycleForTheFirst_lbl", _resourceCulture);
            }
        }
        
        public static string Touchdown_StartHoldTemp_lbl {
            get {
                return ResourceManager.GetString("Touchdown_StartHoldTemp_lbl", _resourceCulture);
            }
        }
        
        public static string Touchdown_TemperatureNotRecommended {
            get {
                return ResourceManager.GetString("Touchdown_TemperatureNotRecommended", _resourceCulture);
            }
        }
        
        public static string Touchdown_Touchdown_lbl {
            get {
                return ResourceManager.GetString("Touchdown_Touchdown_lbl", _resourceCulture);
            }
        }
        
        public static string Touchdown_Touchup_lbl {
            get {
                return ResourceManager.GetString("Touchdown_Touchup_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Provides constant values to be used for RESX resource names in source code.
        /// </summary>
        public class ResourceNames {
            
            public const string Acquisitions_ChannelName_lbl = "Acquisitions_ChannelName_lbl";
            
            public const string Acquisitions_Fluorophores_lbl = "Acquisitions_Fluorophores_lbl";
            
            public const string CurveControl_Curve_Tooltip_SampleName = "CurveControl_Curve_Tooltip_SampleName";
            
            public const string CurveControl_Curve_Tooltip_SampleType = "CurveControl_Curve_Tooltip_SampleType";
            
            public const string CurveControl_Curve_Tooltip_Target = "CurveControl_Curve_Tooltip_Target";
            
            public const string CurveControl_Curve_Tooltip_TargetType = "CurveControl_Curve_Tooltip_TargetType";
            
            public const string CurveControl_Curve_Tooltip_Tube = "CurveControl_Curve_Tooltip_Tube";
            
            public const string CurverVisualizationControl_DefineThreshold_grp = "CurverVisualizationControl_DefineThreshold_grp";
            
            public const string CurveView_ContextMenu_CopyImageToClipboard_lbl = "CurveView_ContextMenu_CopyImageToClipboard_lbl";
            
            public const string CurveVisualizationControl_Logarithm10Base = "CurveVisualizationControl_Logarithm10Base";
            
            public const string DeleteRunPhaseLabel = "DeleteRunPhaseLabel";
            
            public const string EditChannelsView_AddCustomChannel_lbl = "EditChannelsView_AddCustomChannel_lbl";
            
            public const string EditChannelsView_Cancel_lbl = "EditChannelsView_Cancel_lbl";
            
            public const string EditChannelsView_ColorPicker_AvailableColors_lbl = "EditChannelsView_ColorPicker_AvailableColors_lbl";
            
            public const string EditChannelsView_ColorPicker_StandardColors_lbl = "EditChannelsView_ColorPicker_StandardColors_lbl";
            
            public const string EditChannelsView_CustomChannelsTable_Header = "EditChannelsView_CustomChannelsTable_Header";
            
            public const string EditChannelsView_EditionOfCustomChannelConfirmation_lbl = "EditChannelsView_EditionOfCustomChannelConfirmation_lbl";
            
            public const string EditChannelsView_Emission_lbl = "EditChannelsView_Emission_lbl";
            
            public const string EditChannelsView_Excitation_lbl = "EditChannelsView_Excitation_lbl";
            
            public const string EditChannelsView_ExperimentChannelsTable_Header = "EditChannelsView_ExperimentChannelsTable_Header";
            
            public const string EditChannelsView_HeaderText = "EditChannelsView_HeaderText";
            
            public const string EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl = "EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl";
            
            public const string EditChannelsView_Ok_lbl = "EditChannelsView_Ok_lbl";
            
            public const string EditChannelsView_RemoveCustomChannel_Tooltip_lbl = "EditChannelsView_RemoveCustomChannel_Tooltip_lbl";
            
            public const string EditChannelsView_RemoveCustomChannelConfirmation_lbl = "EditChannelsView_RemoveCustomChannelConfirmation_lbl";
            
            public const string EditChannelsView_RemoveExperimentChannel_Tooltip_lbl = "EditChannelsView_RemoveExperimentChannel_Tooltip_lbl";
            
            public const string EditChannelsView_RemoveExperimentChannelConfirmation_lbl = "EditChannelsView_RemoveExperimentChannelConfirmation_lbl";
            
            public const string EditChannelsView_SystemChannelsTable_Header = "EditChannelsView_SystemChannelsTable_Header";
            
            public const string Enum_CurveStyle_None = "Enum_CurveStyle_None";
            
            public const string Enum_CurveStyle_ThickDashed = "Enum_CurveStyle_ThickDashed";
            
            public const string Enum_CurveStyle_ThickDotted = "Enum_CurveStyle_ThickDotted";
            
            public const string Enum_CurveStyle_ThickSolid = "Enum_CurveStyle_ThickSolid";
            
            public const string Enum_CurveStyle_ThinDashed = "Enum_CurveStyle_ThinDashed";
            
            public const string Enum_CurveStyle_ThinDotted = "Enum_CurveStyle_ThinDotted";
            
            public const string Enum_CurveStyle_ThinSolid = "Enum_CurveStyle_ThinSolid";
            
            public const string Enum_LineDashStyle_Dashed = "Enum_LineDashStyle_Dashed";
            
            public const string Enum_LineDashStyle_Dotted = "Enum_LineDashStyle_Dotted";
            
            public const string Enum_LineDashStyle_Solid = "Enum_LineDashStyle_Solid";
            
            public const string Enum_ScaleRepresentation_Linear = "Enum_ScaleRepresentation_Linear";
            
            public const string Enum_ScaleRepresentation_Logarithmic10 = "Enum_ScaleRepresentation_Logarithmic10";
            
            public const string Enum_ScaleRepresentation_None = "Enum_ScaleRepresentation_None";
            
            public const string lbl_CurveView_Submenu_Cancel = "lbl_CurveView_Submenu_Cancel";
            
            public const string lbl_CurveView_Submenu_Deselect = "lbl_CurveView_Submenu_Deselect";
            
            public const string lbl_CurveView_Submenu_Select = "lbl_CurveView_Submenu_Select";
            
            public const string lbl_CurveView_Submenu_Zoom = "lbl_CurveView_Submenu_Zoom";
            
            public const string lbl_CurveView_ZoomFactorX = "lbl_CurveView_ZoomFactorX";
            
            public const string lbl_CurveView_ZoomFactorY = "lbl_CurveView_ZoomFactorY";
            
            public const string Longrange_By_lbl = "Longrange_By_lbl";
            
            public const string Longrange_Cycles_lbl = "Longrange_Cycles_lbl";
            
            public const string Longrange_EndHoldTime_lbl = "Longrange_EndHoldTime_lbl";
            
            public const string Longrange_ExtendHoldTime_lbl = "Longrange_ExtendHoldTime_lbl";
            
            public const string Longrange_Header_lbl = "Longrange_Header_lbl";
            
            public const string Longrange_PerCycleForTheFirst_lbl = "Longrange_PerCycleForTheFirst_lbl";
            
            public const string Longrange_ShortenHoldTime_lbl = "Longrange_ShortenHoldTime_lbl";
            
            public const string Longrange_StartHoldTime_lbl = "Longrange_StartHoldTime_lbl";
            
            public const string RampView_Second_lbl = "RampView_Second_lbl";
            
            public const string RampView_SecondFormat_lbl = "RampView_SecondFormat_lbl";
            
            public const string RampView_TemperatureDeltaFormat_lbl = "RampView_TemperatureDeltaFormat_lbl";
            
            public const string RampView_TemperatureOutsideRecommended = "RampView_TemperatureOutsideRecommended";
            
            public const string RampView_TemperatureOutsideRecommendedByTouchdown = "RampView_TemperatureOutsideRecommendedByTouchdown";
            
            public const string RampView_TemperatureOutsideValid_lbl = "RampView_TemperatureOutsideValid_lbl";
            
            public const string RunPhaseToolBox_DragPhase_lbl = "RunPhaseToolBox_DragPhase_lbl";
            
            public const string RunPhaseView_Cycles_lbl = "RunPhaseView_Cycles_lbl";
            
            public const string RunPhaseView_OutsideRecommendedRepetitionsCount = "RunPhaseView_OutsideRecommendedRepetitionsCount";
            
            public const string SecondsOutputFormat = "SecondsOutputFormat";
            
            public const string TemperatureOutputFormat = "TemperatureOutputFormat";
            
            public const string TemperatureStepView_AddStepLeft_lbl = "TemperatureStepView_AddStepLeft_lbl";
            
            public const string TemperatureStepView_AddStepRight_lbl = "TemperatureStepView_AddStepRight_lbl";
            
            public const string TemperatureStepView_Longrange_lbl = "TemperatureStepView_Longrange_lbl";
            
            public const string TemperatureStepView_PremeltDuration_IsReadonly = "TemperatureStepView_PremeltDuration_IsReadonly";
            
            public const string TemperatureStepView_RemoveStep_lbl = "TemperatureStepView_RemoveStep_lbl";
            
            public const string TemperatureStepView_Temperature_lbl = "TemperatureStepView_Temperature_lbl";
            
            public const string TemperatureStepView_TemperatureFormat_lbl = "TemperatureStepView_TemperatureFormat_lbl";
            
            public const string TemperatureStepView_ToolTipActivateAcquisitions_lbl = "TemperatureStepView_ToolTipActivateAcquisitions_lbl";
            
            public const string TemperatureStepView_ToolTipAddAcquisitions_lbl = "TemperatureStepView_ToolTipAddAcquisitions_lbl";
            
            public const string TemperatureStepView_ToolTipLongrange_lbl = "TemperatureStepView_ToolTipLongrange_lbl";
            
            public const string TemperatureStepView_ToolTipShortrange_lbl = "TemperatureStepView_ToolTipShortrange_lbl";
            
            public const string TemperatureStepView_ToolTipTouchdown_lbl = "TemperatureStepView_ToolTipTouchdown_lbl";
            
            public const string TemperatureStepView_ToolTipTouchup_lbl = "TemperatureStepView_ToolTipTouchup_lbl";
            
            public const string TemperatureStepView_Touchdown_lbl = "TemperatureStepView_Touchdown_lbl";
            
            public const string TemperatureStepViewModel_Acquisitions_Header_lbl = "TemperatureStepViewModel_Acquisitions_Header_lbl";
            
            public const string TimeStringFormat = "TimeStringFormat";
            
            public const string Touchdown_By_lbl = "Touchdown_By_lbl";
            
            public const string Touchdown_Cycles_lbl = "Touchdown_Cycles_lbl";
            
            public const string Touchdown_EndHoldTemp_lbl = "Touchdown_EndHoldTemp_lbl";
            
            public const string Touchdown_Header_lbl = "Touchdown_Header_lbl";
            
            public const string Touchdown_PerCycleForTheFirst_lbl = "Touchdown_PerCycleForTheFirst_lbl";
            
            public const string Touchdown_StartHoldTemp_lbl = "Touchdown_StartHoldTemp_lbl";
            
            public const string Touchdown_TemperatureNotRecommended = "Touchdown_TemperatureNotRecommended";
            
            public const string Touchdown_Touchdown_lbl = "Touchdown_Touchdown_lbl";
            
            public const string Touchdown_Touchup_lbl = "Touchdown_Touchup_lbl";
        }
        
        /// <summary>
        ///   Provides constant values to be used for RESX resource keys in source code.
        /// </summary>
        public class MessageKeys {
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Acquisitions_ChannelName_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Acquisitions_Fluorophores_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurveControl_Curve_Tooltip_SampleName;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurveControl_Curve_Tooltip_SampleType;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurveControl_Curve_Tooltip_Target;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurveControl_Curve_Tooltip_TargetType;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurveControl_Curve_Tooltip_Tube;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurverVisualizationControl_DefineThreshold_grp;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurveView_ContextMenu_CopyImageToClipboard_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _CurveVisualizationControl_Logarithm10Base;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _DeleteRunPhaseLabel;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_AddCustomChannel_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_Cancel_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_ColorPicker_AvailableColors_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_ColorPicker_StandardColors_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_CustomChannelsTable_Header;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_EditionOfCustomChannelConfirmation_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_Emission_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_Excitation_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_ExperimentChannelsTable_Header;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_HeaderText;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_Ok_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_RemoveCustomChannel_Tooltip_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_RemoveCustomChannelConfirmation_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_RemoveExperimentChannel_Tooltip_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_RemoveExperimentChannelConfirmation_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _EditChannelsView_SystemChannelsTable_Header;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_CurveStyle_None;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_CurveStyle_ThickDashed;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_CurveStyle_ThickDotted;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_CurveStyle_ThickSolid;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_CurveStyle_ThinDashed;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_CurveStyle_ThinDotted;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_CurveStyle_ThinSolid;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_LineDashStyle_Dashed;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_LineDashStyle_Dotted;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_LineDashStyle_Solid;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ScaleRepresentation_Linear;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ScaleRepresentation_Logarithmic10;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ScaleRepresentation_None;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _lbl_CurveView_Submenu_Cancel;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _lbl_CurveView_Submenu_Deselect;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _lbl_CurveView_Submenu_Select;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _lbl_CurveView_Submenu_Zoom;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _lbl_CurveView_ZoomFactorX;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _lbl_CurveView_ZoomFactorY;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_By_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_Cycles_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_EndHoldTime_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_ExtendHoldTime_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_Header_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_PerCycleForTheFirst_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_ShortenHoldTime_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Longrange_StartHoldTime_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RampView_Second_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RampView_SecondFormat_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RampView_TemperatureDeltaFormat_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RampView_TemperatureOutsideRecommended;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RampView_TemperatureOutsideRecommendedByTouchdown;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RampView_TemperatureOutsideValid_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunPhaseToolBox_DragPhase_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunPhaseView_Cycles_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _RunPhaseView_OutsideRecommendedRepetitionsCount;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _SecondsOutputFormat;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureOutputFormat;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_AddStepLeft_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_AddStepRight_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_Longrange_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_PremeltDuration_IsReadonly;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_RemoveStep_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_Temperature_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_TemperatureFormat_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_ToolTipActivateAcquisitions_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_ToolTipAddAcquisitions_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_ToolTipLongrange_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_ToolTipShortrange_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_ToolTipTouchdown_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_ToolTipTouchup_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepView_Touchdown_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TemperatureStepViewModel_Acquisitions_Header_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _TimeStringFormat;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_By_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_Cycles_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_EndHoldTemp_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_Header_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_PerCycleForTheFirst_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_StartHoldTemp_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_TemperatureNotRecommended;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_Touchdown_lbl;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _Touchdown_Touchup_lbl;
            
            static MessageKeys() {
                _Acquisitions_ChannelName_lbl = CreateKey(ResourceNames.Acquisitions_ChannelName_lbl, 1470031);
                _Acquisitions_Fluorophores_lbl = CreateKey(ResourceNames.Acquisitions_Fluorophores_lbl, 1470032);
                _CurveControl_Curve_Tooltip_SampleName = CreateKey(ResourceNames.CurveControl_Curve_Tooltip_SampleName, 1470084);
                _CurveControl_Curve_Tooltip_SampleType = CreateKey(ResourceNames.CurveControl_Curve_Tooltip_SampleType, 1470079);
                _CurveControl_Curve_Tooltip_Target = CreateKey(ResourceNames.CurveControl_Curve_Tooltip_Target, 1470085);
                _CurveControl_Curve_Tooltip_TargetType = CreateKey(ResourceNames.CurveControl_Curve_Tooltip_TargetType, 1470086);
                _CurveControl_Curve_Tooltip_Tube = CreateKey(ResourceNames.CurveControl_Curve_Tooltip_Tube, 1470080);
                _CurverVisualizationControl_DefineThreshold_grp = CreateKey(ResourceNames.CurverVisualizationControl_DefineThreshold_grp, 1470082);
                _CurveView_ContextMenu_CopyImageToClipboard_lbl = CreateKey(ResourceNames.CurveView_ContextMenu_CopyImageToClipboard_lbl, 1470063);
                _CurveVisualizationControl_Logarithm10Base = CreateKey(ResourceNames.CurveVisualizationControl_Logarithm10Base, 1470089);
                _DeleteRunPhaseLabel = CreateKey(ResourceNames.DeleteRunPhaseLabel, 1470000);
                _EditChannelsView_AddCustomChannel_lbl = CreateKey(ResourceNames.EditChannelsView_AddCustomChannel_lbl, 1470047);
                _EditChannelsView_Cancel_lbl = CreateKey(ResourceNames.EditChannelsView_Cancel_lbl, 1470048);
                _EditChannelsView_ColorPicker_AvailableColors_lbl = CreateKey(ResourceNames.EditChannelsView_ColorPicker_AvailableColors_lbl, 1470087);
                _EditChannelsView_ColorPicker_StandardColors_lbl = CreateKey(ResourceNames.EditChannelsView_ColorPicker_StandardColors_lbl, 1470088);
                _EditChannelsView_CustomChannelsTable_Header = CreateKey(ResourceNames.EditChannelsView_CustomChannelsTable_Header, 1470049);
                _EditChannelsView_EditionOfCustomChannelConfirmation_lbl = CreateKey(ResourceNames.EditChannelsView_EditionOfCustomChannelConfirmation_lbl, 1470061);
                _EditChannelsView_Emission_lbl = CreateKey(ResourceNames.EditChannelsView_Emission_lbl, 1470050);
                _EditChannelsView_Excitation_lbl = CreateKey(ResourceNames.EditChannelsView_Excitation_lbl, 1470051);
                _EditChannelsView_ExperimentChannelsTable_Header = CreateKey(ResourceNames.EditChannelsView_ExperimentChannelsTable_Header, 1470056);
                _EditChannelsView_HeaderText = CreateKey(ResourceNames.EditChannelsView_HeaderText, 1470052);
                _EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl = CreateKey(ResourceNames.EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl, 1470058);
                _EditChannelsView_Ok_lbl = CreateKey(ResourceNames.EditChannelsView_Ok_lbl, 1470053);
                _EditChannelsView_RemoveCustomChannel_Tooltip_lbl = CreateKey(ResourceNames.EditChannelsView_RemoveCustomChannel_Tooltip_lbl, 1470059);
                _EditChannelsView_RemoveCustomChannelConfirmation_lbl = CreateKey(ResourceNames.EditChannelsView_RemoveCustomChannelConfirmation_lbl, 1470055);
                _EditChannelsView_RemoveExperimentChannel_Tooltip_lbl = CreateKey(ResourceNames.EditChannelsView_RemoveExperimentChannel_Tooltip_lbl, 1470060);
                _EditChannelsView_RemoveExperimentChannelConfirmation_lbl = CreateKey(ResourceNames.EditChannelsView_RemoveExperimentChannelConfirmation_lbl, 1470057);
                _EditChannelsView_SystemChannelsTable_Header = CreateKey(ResourceNames.EditChannelsView_SystemChannelsTable_Header, 1470054);
                _Enum_CurveStyle_None = CreateKey(ResourceNames.Enum_CurveStyle_None, 1470064);
                _Enum_CurveStyle_ThickDashed = CreateKey(ResourceNames.Enum_CurveStyle_ThickDashed, 1470065);
                _Enum_CurveStyle_ThickDotted = CreateKey(ResourceNames.Enum_CurveStyle_ThickDotted, 1470066);
                _Enum_CurveStyle_ThickSolid = CreateKey(ResourceNames.Enum_CurveStyle_ThickSolid, 1470067);
                _Enum_CurveStyle_ThinDashed = CreateKey(ResourceNames.Enum_CurveStyle_ThinDashed, 1470068);
                _Enum_CurveStyle_ThinDotted = CreateKey(ResourceNames.Enum_CurveStyle_ThinDotted, 1470069);
                _Enum_CurveStyle_ThinSolid = CreateKey(ResourceNames.Enum_CurveStyle_ThinSolid, 1470070);
                _Enum_LineDashStyle_Dashed = CreateKey(ResourceNames.Enum_LineDashStyle_Dashed, 1470071);
                _Enum_LineDashStyle_Dotted = CreateKey(ResourceNames.Enum_LineDashStyle_Dotted, 1470072);
                _Enum_LineDashStyle_Solid = CreateKey(ResourceNames.Enum_LineDashStyle_Solid, 1470073);
                _Enum_ScaleRepresentation_Linear = CreateKey(ResourceNames.Enum_ScaleRepresentation_Linear, 1470074);
                _Enum_ScaleRepresentation_Logarithmic10 = CreateKey(ResourceNames.Enum_ScaleRepresentation_Logarithmic10, 1470075);
                _Enum_ScaleRepresentation_None = CreateKey(ResourceNames.Enum_ScaleRepresentation_None, 1470076);
                _lbl_CurveView_Submenu_Cancel = CreateKey(ResourceNames.lbl_CurveView_Submenu_Cancel, 1470041);
                _lbl_CurveView_Submenu_Deselect = CreateKey(ResourceNames.lbl_CurveView_Submenu_Deselect, 1470038);
                _lbl_CurveView_Submenu_Select = CreateKey(ResourceNames.lbl_CurveView_Submenu_Select, 1470039);
                _lbl_CurveView_Submenu_Zoom = CreateKey(ResourceNames.lbl_CurveView_Submenu_Zoom, 1470040);
                _lbl_CurveView_ZoomFactorX = CreateKey(ResourceNames.lbl_CurveView_ZoomFactorX, 1470077);
                _lbl_CurveView_ZoomFactorY = CreateKey(ResourceNames.lbl_CurveView_ZoomFactorY, 1470078);
                _Longrange_By_lbl = CreateKey(ResourceNames.Longrange_By_lbl, 1470003);
                _Longrange_Cycles_lbl = CreateKey(ResourceNames.Longrange_Cycles_lbl, 1470004);
                _Longrange_EndHoldTime_lbl = CreateKey(ResourceNames.Longrange_EndHoldTime_lbl, 1470005);
                _Longrange_ExtendHoldTime_lbl = CreateKey(ResourceNames.Longrange_ExtendHoldTime_lbl, 1470006);
                _Longrange_Header_lbl = CreateKey(ResourceNames.Longrange_Header_lbl, 1470007);
                _Longrange_PerCycleForTheFirst_lbl = CreateKey(ResourceNames.Longrange_PerCycleForTheFirst_lbl, 1470008);
                _Longrange_ShortenHoldTime_lbl = CreateKey(ResourceNames.Longrange_ShortenHoldTime_lbl, 1470009);
                _Longrange_StartHoldTime_lbl = CreateKey(ResourceNames.Longrange_StartHoldTime_lbl, 1470010);
                _RampView_Second_lbl = CreateKey(ResourceNames.RampView_Second_lbl, 1470042);
                _RampView_SecondFormat_lbl = CreateKey(ResourceNames.RampView_SecondFormat_lbl, 1470044);
                _RampView_TemperatureDeltaFormat_lbl = CreateKey(ResourceNames.RampView_TemperatureDeltaFormat_lbl, 1470062);
                _RampView_TemperatureOutsideRecommended = CreateKey(ResourceNames.RampView_TemperatureOutsideRecommended, 1470081);
                _RampView_TemperatureOutsideRecommendedByTouchdown = CreateKey(ResourceNames.RampView_TemperatureOutsideRecommendedByTouchdown, 1470083);
                _RampView_TemperatureOutsideValid_lbl = CreateKey(ResourceNames.RampView_TemperatureOutsideValid_lbl, 1470030);
                _RunPhaseToolBox_DragPhase_lbl = CreateKey(ResourceNames.RunPhaseToolBox_DragPhase_lbl, 1470002);
                _RunPhaseView_Cycles_lbl = CreateKey(ResourceNames.RunPhaseView_Cycles_lbl, 1470034);
                _RunPhaseView_OutsideRecommendedRepetitionsCount = CreateKey(ResourceNames.RunPhaseView_OutsideRecommendedRepetitionsCount, 1470090);
                _SecondsOutputFormat = CreateKey(ResourceNames.SecondsOutputFormat, 1470035);
                _TemperatureOutputFormat = CreateKey(ResourceNames.TemperatureOutputFormat, 1470036);
                _TemperatureStepView_AddStepLeft_lbl = CreateKey(ResourceNames.TemperatureStepView_AddStepLeft_lbl, 1470011);
                _TemperatureStepView_AddStepRight_lbl = CreateKey(ResourceNames.TemperatureStepView_AddStepRight_lbl, 1470012);
                _TemperatureStepView_Longrange_lbl = CreateKey(ResourceNames.TemperatureStepView_Longrange_lbl, 1470013);
                _TemperatureStepView_PremeltDuration_IsReadonly = CreateKey(ResourceNames.TemperatureStepView_PremeltDuration_IsReadonly, 1470046);
                _TemperatureStepView_RemoveStep_lbl = CreateKey(ResourceNames.TemperatureStepView_RemoveStep_lbl, 1470014);
                _TemperatureStepView_Temperature_lbl = CreateKey(ResourceNames.TemperatureStepView_Temperature_lbl, 1470043);
                _TemperatureStepView_TemperatureFormat_lbl = CreateKey(ResourceNames.TemperatureStepView_TemperatureFormat_lbl, 1470045);
                _TemperatureStepView_ToolTipActivateAcquisitions_lbl = CreateKey(ResourceNames.TemperatureStepView_ToolTipActivateAcquisitions_lbl, 1470015);
                _TemperatureStepView_ToolTipAddAcquisitions_lbl = CreateKey(ResourceNames.TemperatureStepView_ToolTipAddAcquisitions_lbl, 1470016);
                _TemperatureStepView_ToolTipLongrange_lbl = CreateKey(ResourceNames.TemperatureStepView_ToolTipLongrange_lbl, 1470017);
                _TemperatureStepView_ToolTipShortrange_lbl = CreateKey(ResourceNames.TemperatureStepView_ToolTipShortrange_lbl, 1470018);
                _TemperatureStepView_ToolTipTouchdown_lbl = CreateKey(ResourceNames.TemperatureStepView_ToolTipTouchdown_lbl, 1470019);
                _TemperatureStepView_ToolTipTouchup_lbl = CreateKey(ResourceNames.TemperatureStepView_ToolTipTouchup_lbl, 1470020);
                _TemperatureStepView_Touchdown_lbl = CreateKey(ResourceNames.TemperatureStepView_Touchdown_lbl, 1470021);
                _TemperatureStepViewModel_Acquisitions_Header_lbl = CreateKey(ResourceNames.TemperatureStepViewModel_Acquisitions_Header_lbl, 1470033);
                _TimeStringFormat = CreateKey(ResourceNames.TimeStringFormat, 1470037);
                _Touchdown_By_lbl = CreateKey(ResourceNames.Touchdown_By_lbl, 1470022);
                _Touchdown_Cycles_lbl = CreateKey(ResourceNames.Touchdown_Cycles_lbl, 1470023);
                _Touchdown_EndHoldTemp_lbl = CreateKey(ResourceNames.Touchdown_EndHoldTemp_lbl, 1470024);
                _Touchdown_Header_lbl = CreateKey(ResourceNames.Touchdown_Header_lbl, 1470025);
                _Touchdown_PerCycleForTheFirst_lbl = CreateKey(ResourceNames.Touchdown_PerCycleForTheFirst_lbl, 1470026);
                _Touchdown_StartHoldTemp_lbl = CreateKey(ResourceNames.Touchdown_StartHoldTemp_lbl, 1470027);
                _Touchdown_TemperatureNotRecommended = CreateKey(ResourceNames.Touchdown_TemperatureNotRecommended, 1470001);
                _Touchdown_Touchdown_lbl = CreateKey(ResourceNames.Touchdown_Touchdown_lbl, 1470028);
                _Touchdown_Touchup_lbl = CreateKey(ResourceNames.Touchdown_Touchup_lbl, 1470029);
            }
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey CreateKey(string resourceName, int messageId) {
                return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, resourceName, messageId);
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Acquisitions_ChannelName_lbl => _Acquisitions_ChannelName_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Acquisitions_Fluorophores_lbl => _Acquisitions_Fluorophores_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_Curve_Tooltip_SampleName => _CurveControl_Curve_Tooltip_SampleName;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_Curve_Tooltip_SampleType => _CurveControl_Curve_Tooltip_SampleType;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_Curve_Tooltip_Target => _CurveControl_Curve_Tooltip_Target;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_Curve_Tooltip_TargetType => _CurveControl_Curve_Tooltip_TargetType;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_Curve_Tooltip_Tube => _CurveControl_Curve_Tooltip_Tube;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurverVisualizationControl_DefineThreshold_grp => _CurverVisualizationControl_DefineThreshold_grp;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveView_ContextMenu_CopyImageToClipboard_lbl => _CurveView_ContextMenu_CopyImageToClipboard_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveVisualizationControl_Logarithm10Base => _CurveVisualizationControl_Logarithm10Base;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DeleteRunPhaseLabel => _DeleteRunPhaseLabel;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_AddCustomChannel_lbl => _EditChannelsView_AddCustomChannel_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_Cancel_lbl => _EditChannelsView_Cancel_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_ColorPicker_AvailableColors_lbl => _EditChannelsView_ColorPicker_AvailableColors_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_ColorPicker_StandardColors_lbl => _EditChannelsView_ColorPicker_StandardColors_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_CustomChannelsTable_Header => _EditChannelsView_CustomChannelsTable_Header;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_EditionOfCustomChannelConfirmation_lbl => _EditChannelsView_EditionOfCustomChannelConfirmation_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_Emission_lbl => _EditChannelsView_Emission_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_Excitation_lbl => _EditChannelsView_Excitation_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_ExperimentChannelsTable_Header => _EditChannelsView_ExperimentChannelsTable_Header;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_HeaderText => _EditChannelsView_HeaderText;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl => _EditChannelsView_MoveExperimentChannel_To_CustomChannel_Tooltip_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_Ok_lbl => _EditChannelsView_Ok_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_RemoveCustomChannel_Tooltip_lbl => _EditChannelsView_RemoveCustomChannel_Tooltip_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_RemoveCustomChannelConfirmation_lbl => _EditChannelsView_RemoveCustomChannelConfirmation_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_RemoveExperimentChannel_Tooltip_lbl => _EditChannelsView_RemoveExperimentChannel_Tooltip_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_RemoveExperimentChannelConfirmation_lbl => _EditChannelsView_RemoveExperimentChannelConfirmation_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelsView_SystemChannelsTable_Header => _EditChannelsView_SystemChannelsTable_Header;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_CurveStyle_None => _Enum_CurveStyle_None;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_CurveStyle_ThickDashed => _Enum_CurveStyle_ThickDashed;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_CurveStyle_ThickDotted => _Enum_CurveStyle_ThickDotted;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_CurveStyle_ThickSolid => _Enum_CurveStyle_ThickSolid;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_CurveStyle_ThinDashed => _Enum_CurveStyle_ThinDashed;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_CurveStyle_ThinDotted => _Enum_CurveStyle_ThinDotted;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_CurveStyle_ThinSolid => _Enum_CurveStyle_ThinSolid;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_LineDashStyle_Dashed => _Enum_LineDashStyle_Dashed;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_LineDashStyle_Dotted => _Enum_LineDashStyle_Dotted;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_LineDashStyle_Solid => _Enum_LineDashStyle_Solid;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_Linear => _Enum_ScaleRepresentation_Linear;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_Logarithmic10 => _Enum_ScaleRepresentation_Logarithmic10;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_None => _Enum_ScaleRepresentation_None;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey lbl_CurveView_Submenu_Cancel => _lbl_CurveView_Submenu_Cancel;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey lbl_CurveView_Submenu_Deselect => _lbl_CurveView_Submenu_Deselect;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey lbl_CurveView_Submenu_Select => _lbl_CurveView_Submenu_Select;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey lbl_CurveView_Submenu_Zoom => _lbl_CurveView_Submenu_Zoom;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey lbl_CurveView_ZoomFactorX => _lbl_CurveView_ZoomFactorX;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey lbl_CurveView_ZoomFactorY => _lbl_CurveView_ZoomFactorY;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_By_lbl => _Longrange_By_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_Cycles_lbl => _Longrange_Cycles_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_EndHoldTime_lbl => _Longrange_EndHoldTime_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_ExtendHoldTime_lbl => _Longrange_ExtendHoldTime_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_Header_lbl => _Longrange_Header_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_PerCycleForTheFirst_lbl => _Longrange_PerCycleForTheFirst_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_ShortenHoldTime_lbl => _Longrange_ShortenHoldTime_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Longrange_StartHoldTime_lbl => _Longrange_StartHoldTime_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RampView_Second_lbl => _RampView_Second_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RampView_SecondFormat_lbl => _RampView_SecondFormat_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RampView_TemperatureDeltaFormat_lbl => _RampView_TemperatureDeltaFormat_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RampView_TemperatureOutsideRecommended => _RampView_TemperatureOutsideRecommended;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RampView_TemperatureOutsideRecommendedByTouchdown => _RampView_TemperatureOutsideRecommendedByTouchdown;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RampView_TemperatureOutsideValid_lbl => _RampView_TemperatureOutsideValid_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunPhaseToolBox_DragPhase_lbl => _RunPhaseToolBox_DragPhase_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunPhaseView_Cycles_lbl => _RunPhaseView_Cycles_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunPhaseView_OutsideRecommendedRepetitionsCount => _RunPhaseView_OutsideRecommendedRepetitionsCount;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SecondsOutputFormat => _SecondsOutputFormat;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureOutputFormat => _TemperatureOutputFormat;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_AddStepLeft_lbl => _TemperatureStepView_AddStepLeft_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_AddStepRight_lbl => _TemperatureStepView_AddStepRight_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_Longrange_lbl => _TemperatureStepView_Longrange_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_PremeltDuration_IsReadonly => _TemperatureStepView_PremeltDuration_IsReadonly;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_RemoveStep_lbl => _TemperatureStepView_RemoveStep_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_Temperature_lbl => _TemperatureStepView_Temperature_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_TemperatureFormat_lbl => _TemperatureStepView_TemperatureFormat_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipActivateAcquisitions_lbl => _TemperatureStepView_ToolTipActivateAcquisitions_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipAddAcquisitions_lbl => _TemperatureStepView_ToolTipAddAcquisitions_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipLongrange_lbl => _TemperatureStepView_ToolTipLongrange_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipShortrange_lbl => _TemperatureStepView_ToolTipShortrange_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipTouchdown_lbl => _TemperatureStepView_ToolTipTouchdown_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_ToolTipTouchup_lbl => _TemperatureStepView_ToolTipTouchup_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepView_Touchdown_lbl => _TemperatureStepView_Touchdown_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TemperatureStepViewModel_Acquisitions_Header_lbl => _TemperatureStepViewModel_Acquisitions_Header_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TimeStringFormat => _TimeStringFormat;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_By_lbl => _Touchdown_By_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_Cycles_lbl => _Touchdown_Cycles_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_EndHoldTemp_lbl => _Touchdown_EndHoldTemp_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_Header_lbl => _Touchdown_Header_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_PerCycleForTheFirst_lbl => _Touchdown_PerCycleForTheFirst_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_StartHoldTemp_lbl => _Touchdown_StartHoldTemp_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_TemperatureNotRecommended => _Touchdown_TemperatureNotRecommended;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_Touchdown_lbl => _Touchdown_Touchdown_lbl;
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Touchdown_Touchup_lbl => _Touchdown_Touchup_lbl;
        }
    }
}

namespace Dalsario.GeneExpressionPlugin.Resources {
    
    
    /// <summary>
    ///  A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Labels {
        
        
        public partial class MessageKeys {
            /// <summary>Looks up a localized string similar to Analysis.Analysis.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Analysis {
                get {
                    // The getter holds no logic of its own and returns whatever
                    // Analysis_AnalysisKey holds, so every property in this class reads its
                    // backing member the same way.
                    return Analysis_AnalysisKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.CalculateAutoThreshold.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CalculateAutoThreshold {
                get {
                    return Analysis_CalculateAutoThresholdKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.CalibratorSample.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CalibratorSample {
                get {
                    return Analysis_CalibratorSampleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.CompensateCrosstalk.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CompensateCrosstalk {
                get {
                    return Analysis_CompensateCrosstalkKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.CqCalculation.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CqCalculation {
                get {
                    return Analysis_CqCalculationKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.CropCycles.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CropCycles {
                get {
                    return Analysis_CropCyclesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.CropCyclesSecond.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CropCyclesSecond {
                get {
                    return Analysis_CropCyclesSecondKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.CropCyclesThird.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CropCyclesThird {
                get {
                    return Analysis_CropCyclesThirdKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.DataSmoothingDegree.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DataSmoothingDegree {
                get {
                    return Analysis_DataSmoothingDegreeKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.DetermineMeltPeaks.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DetermineMeltPeaks {
                get {
                    return Analysis_DetermineMeltPeaksKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.DisplayedName.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DisplayedName {
                get {
                    return Analysis_DisplayedNameKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.DynamicTube.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DynamicTube {
                get {
                    return Analysis_DynamicTubeKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.FilterData.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_FilterData {
                get {
                    return Analysis_FilterDataKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.FlipSign.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_FlipSign {
                get {
                    return Analysis_FlipSignKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.GeneExpressionExpander.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_GeneExpressionExpander {
                get {
                    return Analysis_GeneExpressionExpanderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.IfTakeOffSmallerThan.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_IfTakeOffSmallerThan {
                get {
                    return Analysis_IfTakeOffSmallerThanKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Ignore_First_Cycles.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Ignore_First_Cycles {
                get {
                    return Analysis_Ignore_First_CyclesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.InvalidMelt.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_InvalidMelt {
                get {
                    return Analysis_InvalidMeltKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.LeftThreshold.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_LeftThreshold {
                get {
                    return Analysis_LeftThresholdKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.MeltPeakAnalysis.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_MeltPeakAnalysis {
                get {
                    return Analysis_MeltPeakAnalysisKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Normalization.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Normalization {
                get {
                    return Analysis_NormalizationKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.NormalizedData.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NormalizedData {
                get {
                    return Analysis_NormalizedDataKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.NoRotorSelected.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NoRotorSelected {
                get {
                    return Analysis_NoRotorSelectedKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.NotEnoughFluorescenceAndRunFinished.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NotEnoughFluorescenceAndRunFinished {
                get {
                    return Analysis_NotEnoughFluorescenceAndRunFinishedKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.NowRawData.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NowRawData {
                get {
                    return Analysis_NowRawDataKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.PeakThreshold.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_PeakThreshold {
                get {
                    return Analysis_PeakThresholdKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Percent.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Percent {
                get {
                    return Analysis_PercentKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.RawData.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RawData {
                get {
                    return Analysis_RawDataKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.ReferenceGene.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_ReferenceGene {
                get {
                    return Analysis_ReferenceGeneKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Remove.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Remove {
                get {
                    return Analysis_RemoveKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.RemoveFourth.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RemoveFourth {
                get {
                    return Analysis_RemoveFourthKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.RemoveSecond.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RemoveSecond {
                get {
                    return Analysis_RemoveSecondKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.RemoveThird.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RemoveThird {
                get {
                    return Analysis_RemoveThirdKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.RunNotFinished.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RunNotFinished {
                get {
                    return Analysis_RunNotFinishedKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Samples.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Samples {
                get {
                    return Analysis_SamplesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.SlopeCorrection.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_SlopeCorrection {
                get {
                    return Analysis_SlopeCorrectionKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Target.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Target {
                get {
                    return Analysis_TargetKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Targets.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Targets {
                get {
                    return Analysis_TargetsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Temp.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Temp {
                get {
                    return Analysis_TempKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.Threshold.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Threshold {
                get {
                    return Analysis_ThresholdKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.ThresholdCycle.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_ThresholdCycle {
                get {
                    return Analysis_ThresholdCycleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.TmThreshold.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_TmThreshold {
                get {
                    return Analysis_TmThresholdKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.TubeSelector.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_TubeSelector {
                get {
                    return Analysis_TubeSelectorKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Analysis.UseTakeOffCycle.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_UseTakeOffCycle {
                get {
                    return Analysis_UseTakeOffCycleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to AnalysisViewModel.Analyzing.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisViewModel_Analyzing {
                get {
                    return AnalysisViewModel_AnalyzingKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CommaSeparator.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CommaSeparator {
                get {
                    // CommaSeparator and CommaSeparator_WithoutSpace are separate keys, so callers
                    // that join items must pick the variant whose spacing they need.
                    return CommaSeparatorKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CommaSeparator_WithoutSpace.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CommaSeparator_WithoutSpace {
                get {
                    // This getter is kept apart from CommaSeparator so the two separator forms can
                    // be worded differently for each language.
                    return CommaSeparator_WithoutSpaceKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CurveControl.LinearScale.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_LinearScale {
                get {
                    return CurveControl_LinearScaleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CurveControl.LnScale.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_LnScale {
                get {
                    return CurveControl_LnScaleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CurveControl.Log10Scale.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_Log10Scale {
                get {
                    return CurveControl_Log10ScaleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CurveControl.Log2Scale.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveControl_Log2Scale {
                get {
                    return CurveControl_Log2ScaleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiency.NoEfficiencyDefined.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiency_NoEfficiencyDefined {
                get {
                    return CustomEfficiency_NoEfficiencyDefinedKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.Cancel_btn.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_Cancel_btn {
                get {
                    return CustomEfficiencyView_Cancel_btnKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.DlgTitle.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_DlgTitle {
                get {
                    return CustomEfficiencyView_DlgTitleKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.Efficiency.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_Efficiency {
                get {
                    return CustomEfficiencyView_EfficiencyKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.Efficiency_unit.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_Efficiency_unit {
                get {
                    return CustomEfficiencyView_Efficiency_unitKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.EfficiencyColumn_hdr.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_EfficiencyColumn_hdr {
                get {
                    return CustomEfficiencyView_EfficiencyColumn_hdrKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.OK_btn.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_OK_btn {
                get {
                    return CustomEfficiencyView_OK_btnKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.TargetColumn_hdr.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_TargetColumn_hdr {
                get {
                    return CustomEfficiencyView_TargetColumn_hdrKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.TargetTypeColumn_hdr.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_TargetTypeColumn_hdr {
                get {
                    return CustomEfficiencyView_TargetTypeColumn_hdrKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to CustomEfficiencyView.UseSameEfficiencyAllTargets.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CustomEfficiencyView_UseSameEfficiencyAllTargets {
                get {
                    return CustomEfficiencyView_UseSameEfficiencyAllTargetsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Enum.ScaleRepresentation.Linear.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_Linear {
                get {
                    return Enum_ScaleRepresentation_LinearKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Enum.ScaleRepresentation.Logarithmic10.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_Logarithmic10 {
                get {
                    return Enum_ScaleRepresentation_Logarithmic10Key;
                }
            }
            
            /// <summary>Looks up a localized string similar to Enum.ScaleRepresentation.Logarithmic2.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_Logarithmic2 {
                get {
                    return Enum_ScaleRepresentation_Logarithmic2Key;
                }
            }
            
            /// <summary>Looks up a localized string similar to Enum.ScaleRepresentation.LogarithmicE.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_LogarithmicE {
                get {
                    return Enum_ScaleRepresentation_LogarithmicEKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to Enum.ScaleRepresentation.None.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ScaleRepresentation_None {
                get {
                    return Enum_ScaleRepresentation_NoneKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionAnalysisController.GeneExpressionPluginDetailedReport.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionAnalysisController_GeneExpressionPluginDetailedReport {
                get {
                    return GeneExpressionAnalysisController_GeneExpressionPluginDetailedReportKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionAnalysisController.GeneExpressionPluginShortReport.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionAnalysisController_GeneExpressionPluginShortReport {
                get {
                    return GeneExpressionAnalysisController_GeneExpressionPluginShortReportKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionAnalysisController.GeneExpressionPluginStandardReport.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionAnalysisController_GeneExpressionPluginStandardReport {
                get {
                    return GeneExpressionAnalysisController_GeneExpressionPluginStandardReportKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionExpander.Button_DefineEfficiency.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionExpander_Button_DefineEfficiency {
                get {
                    return GeneExpressionExpander_Button_DefineEfficiencyKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionExpander.Checkbox_defaultEfficiency.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionExpander_Checkbox_defaultEfficiency {
                get {
                    return GeneExpressionExpander_Checkbox_defaultEfficiencyKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionExpanderView.DefineRefGene.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionExpanderView_DefineRefGene {
                get {
                    return GeneExpressionExpanderView_DefineRefGeneKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionExpanderView.DefineSamples.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionExpanderView_DefineSamples {
                get {
                    return GeneExpressionExpanderView_DefineSamplesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.  GroupsResults_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot__GroupsResults_Tooltip {
                get {
                    // The double underscore in this property name corresponds to the spacing in
                    // the key shown in its summary, so renaming the property would not change
                    // which key it returns.
                    return GeneExpressionPlot__GroupsResults_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.ContextMenu.CopyImageToClipboard_lbl.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_ContextMenu_CopyImageToClipboard_lbl {
                get {
                    return GeneExpressionPlot_ContextMenu_CopyImageToClipboard_lblKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.GroupBy.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_GroupBy {
                get {
                    return GeneExpressionPlot_GroupByKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.GroupBySamples.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_GroupBySamples {
                get {
                    return GeneExpressionPlot_GroupBySamplesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.GroupByTargets.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_GroupByTargets {
                get {
                    return GeneExpressionPlot_GroupByTargetsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.GroupsResults.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_GroupsResults {
                get {
                    return GeneExpressionPlot_GroupsResultsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.GroupsResultsByGroups.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_GroupsResultsByGroups {
                get {
                    return GeneExpressionPlot_GroupsResultsByGroupsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.Legend_SampleGroups.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_Legend_SampleGroups {
                get {
                    return GeneExpressionPlot_Legend_SampleGroupsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.LinearLabel.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_LinearLabel {
                get {
                    return GeneExpressionPlot_LinearLabelKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.Log10FoldChange.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_Log10FoldChange {
                get {
                    return GeneExpressionPlot_Log10FoldChangeKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.Log2FoldChange.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_Log2FoldChange {
                get {
                    return GeneExpressionPlot_Log2FoldChangeKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.LogEFoldChange.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_LogEFoldChange {
                get {
                    return GeneExpressionPlot_LogEFoldChangeKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.SamplesResults.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_SamplesResults {
                get {
                    return GeneExpressionPlot_SamplesResultsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionPlot.Tooltip.Format.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionPlot_Tooltip_Format {
                get {
                    return GeneExpressionPlot_Tooltip_FormatKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.Acquisition_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_Acquisition_ColHeader {
                get {
                    return GeneExpressionSamplesTable_Acquisition_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.Cq_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_Cq_ColHeader {
                get {
                    return GeneExpressionSamplesTable_Cq_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.CqMean_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_CqMean_ColHeader {
                get {
                    return GeneExpressionSamplesTable_CqMean_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.CqMean_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_CqMean_Tooltip {
                get {
                    return GeneExpressionSamplesTable_CqMean_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.CqSD_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_CqSD_ColHeader {
                get {
                    return GeneExpressionSamplesTable_CqSD_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.CqSD_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_CqSD_Tooltip {
                get {
                    return GeneExpressionSamplesTable_CqSD_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.RQ_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_RQ_ColHeader {
                get {
                    return GeneExpressionSamplesTable_RQ_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.RQ_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_RQ_Tooltip {
                get {
                    return GeneExpressionSamplesTable_RQ_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.RQMax_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_RQMax_ColHeader {
                get {
                    return GeneExpressionSamplesTable_RQMax_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.RQMax_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_RQMax_Tooltip {
                get {
                    return GeneExpressionSamplesTable_RQMax_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.RQMin_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_RQMin_ColHeader {
                get {
                    return GeneExpressionSamplesTable_RQMin_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.RQMin_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_RQMin_Tooltip {
                get {
                    return GeneExpressionSamplesTable_RQMin_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.SampleName_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_SampleName_ColHeader {
                get {
                    return GeneExpressionSamplesTable_SampleName_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.SelectedState_Tooltip_AllDeselected.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_SelectedState_Tooltip_AllDeselected {
                get {
                    return GeneExpressionSamplesTable_SelectedState_Tooltip_AllDeselectedKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.SelectedState_Tooltip_AllSelected.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_SelectedState_Tooltip_AllSelected {
                get {
                    return GeneExpressionSamplesTable_SelectedState_Tooltip_AllSelectedKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.SelectedState_Tooltip_NotAllSelected.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_SelectedState_Tooltip_NotAllSelected {
                get {
                    return GeneExpressionSamplesTable_SelectedState_Tooltip_NotAllSelectedKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionSamplesTable.Target_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionSamplesTable_Target_ColHeader {
                get {
                    return GeneExpressionSamplesTable_Target_ColHeaderKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionTubesTable.CqMean_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionTubesTable_CqMean_Tooltip {
                get {
                    return GeneExpressionTubesTable_CqMean_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GeneExpressionTubesTable.CqSD_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GeneExpressionTubesTable_CqSD_Tooltip {
                get {
                    return GeneExpressionTubesTable_CqSD_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphContainer.GroupBy.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphContainer_GroupBy {
                get {
                    return GraphContainer_GroupByKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphContainer.Next_Target.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphContainer_Next_Target {
                get {
                    return GraphContainer_Next_TargetKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphContainer.Previous_Target.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphContainer_Previous_Target {
                get {
                    return GraphContainer_Previous_TargetKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphContainer.Targets.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphContainer_Targets {
                get {
                    return GraphContainer_TargetsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Cycles.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Cycles {
                get {
                    return GraphSelector_CyclesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.DataType.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_DataType {
                get {
                    return GraphSelector_DataTypeKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Derivative.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Derivative {
                get {
                    return GraphSelector_DerivativeKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Fluorescence.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Fluorescence {
                get {
                    return GraphSelector_FluorescenceKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Next_Target.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Next_Target {
                get {
                    return GraphSelector_Next_TargetKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Previous_Target.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Previous_Target {
                get {
                    return GraphSelector_Previous_TargetKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.ReplicateMean.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_ReplicateMean {
                get {
                    return GraphSelector_ReplicateMeanKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.SelectTubes.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_SelectTubes {
                get {
                    return GraphSelector_SelectTubesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Targets.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Targets {
                get {
                    return GraphSelector_TargetsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Temperature.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Temperature {
                get {
                    return GraphSelector_TemperatureKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GraphSelector.Zoom.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Zoom {
                get {
                    return GraphSelector_ZoomKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GroupsTableView.ColumnHeader_CqMean_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GroupsTableView_ColumnHeader_CqMean_Tooltip {
                get {
                    return GroupsTableView_ColumnHeader_CqMean_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GroupsTableView.ColumnHeader_CqSD_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GroupsTableView_ColumnHeader_CqSD_Tooltip {
                get {
                    return GroupsTableView_ColumnHeader_CqSD_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GroupsTableView.ColumnHeader_RQMean_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GroupsTableView_ColumnHeader_RQMean_Tooltip {
                get {
                    return GroupsTableView_ColumnHeader_RQMean_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to GroupsTableView.ColumnHeader_RQSD_Tooltip.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GroupsTableView_ColumnHeader_RQSD_Tooltip {
                get {
                    return GroupsTableView_ColumnHeader_RQSD_TooltipKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to HyphenSeparator.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey HyphenSeparator {
                get {
                    // HyphenSeparator and HyphenSeparator_WithoutSpace follow the same pairing as
                    // the comma separators, one key for each spacing form.
                    return HyphenSeparatorKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to HyphenSeparator_WithoutSpace.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey HyphenSeparator_WithoutSpace {
                get {
                    return HyphenSeparator_WithoutSpaceKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ReferenceGenePlot.Tooltip.Format.Groups.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenceGenePlot_Tooltip_Format_Groups {
                get {
                    return ReferenceGenePlot_Tooltip_Format_GroupsKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ReferenceGenePlot.Tooltip.Format.Samples.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenceGenePlot_Tooltip_Format_Samples {
                get {
                    return ReferenceGenePlot_Tooltip_Format_SamplesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ReferenceGenePlot.Tooltip.Format.Tubes.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenceGenePlot_Tooltip_Format_Tubes {
                get {
                    return ReferenceGenePlot_Tooltip_Format_TubesKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ReferenceGenePlot.YAxisLabel_CqMean.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenceGenePlot_YAxisLabel_CqMean {
                get {
                    return ReferenceGenePlot_YAxisLabel_CqMeanKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ReferenceGenePlot.YAxisLabel_CqValue.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenceGenePlot_YAxisLabel_CqValue {
                get {
                    return ReferenceGenePlot_YAxisLabel_CqValueKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ReferenceGenePlot.YAxisLabel_SampleCq.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenceGenePlot_YAxisLabel_SampleCq {
                get {
                    return ReferenceGenePlot_YAxisLabel_SampleCqKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ReferenGenePlot.NoRelativeQuantPlot.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ReferenGenePlot_NoRelativeQuantPlot {
                get {
                    // The spelling in this property name matches the key shown in its summary, so
                    // callers must use the name exactly as written.
                    return ReferenGenePlot_NoRelativeQuantPlotKey;
                }
            }
            
            /// <summary>Looks up a localized string similar to ResultsTables.Acquisition_ColHeader.</summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_Acquisition_ColHeader {
                get {
                    return ResultsTables_Acquisition_ColHeaderKey;
                }
            }
        }
    }
}

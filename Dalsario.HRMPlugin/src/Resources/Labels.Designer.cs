namespace Dalsario.HRMPlugin.Resources {
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    public class Labels {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Labels() {
        }
        
        /// <summary>
        /// Static object to help synchronize threads when initializing the Labels class.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((object.ReferenceEquals(_internalSyncObject, null))) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null); 
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(_resourceManager, null))) {
                    lock (InternalSyncObject) {
                        if ((object.ReferenceEquals(_resourceManager, null))) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.HRMPlugin.Resources.Labels", typeof(Labels).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp) ;
                        }
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string Analysis_AdjustTakeOffPoints {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_AdjustTakeOffPoints, _resourceCulture);
            }
        }
        
        public static string Analysis_Analysis {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Analysis, _resourceCulture);
            }
        }
        
        public static string Analysis_CalculateAutoThreshold {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_CalculateAutoThreshold, _resourceCulture);
            }
        }
        
        public static string Analysis_CqCalculation {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_CqCalculation, _resourceCulture);
            }
        }
        
        public static string Analysis_CropCycles {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_CropCycles, _resourceCulture);
            }
        }
        
        public static string Analysis_CropCyclesSecond {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_CropCyclesSecond, _resourceCulture);
            }
        }
        
        public static string Analysis_CropCyclesThird {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_CropCyclesThird, _resourceCulture);
            }
        }
        
        public static string Analysis_DataSmoothingDegree {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_DataSmoothingDegree, _resourceCulture);
            }
        }
        
        public static string Analysis_DetermineMeltPeaks {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_DetermineMeltPeaks, _resourceCulture);
            }
        }
        
        public static string Analysis_DisplayedName {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_DisplayedName, _resourceCulture);
            }
        }
        
        public static string Analysis_DynamicTube {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_DynamicTube, _resourceCulture);
            }
        }
        
        public static string Analysis_FilterData {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_FilterData, _resourceCulture);
            }
        }
        
        public static string Analysis_FlipSign {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_FlipSign, _resourceCulture);
            }
        }
        
        public static string Analysis_IfTakeOffSmallerThan {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_IfTakeOffSmallerThan, _resourceCulture);
            }
        }
        
        public static string Analysis_Ignore_First_Cycles {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Ignore_First_Cycles, _resourceCulture);
            }
        }
        
        public static string Analysis_InvalidMelt {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_InvalidMelt, _resourceCulture);
            }
        }
        
        public static string Analysis_InvalidTargetsInSampleLayout {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_InvalidTargetsInSampleLayout, _resourceCulture);
            }
        }
        
        public static string Analysis_LeftThreshold {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_LeftThreshold, _resourceCulture);
            }
        }
        
        public static string Analysis_MeltPeakAnalysis {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_MeltPeakAnalysis, _resourceCulture);
            }
        }
        
        public static string Analysis_NoHrmTarget {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_NoHrmTarget, _resourceCulture);
            }
        }
        
        public static string Analysis_Normalization {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Normalization, _resourceCulture);
            }
        }
        
        public static string Analysis_NormalizedData {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_NormalizedData, _resourceCulture);
            }
        }
        
        public static string Analysis_NoRotorSelected {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_NoRotorSelected, _resourceCulture);
            }
        }
        
        public static string Analysis_NotEnoughFluorescenceAndRunFinished {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_NotEnoughFluorescenceAndRunFinished, _resourceCulture);
            }
        }
        
        public static string Analysis_NowRawData {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_NowRawData, _resourceCulture);
            }
        }
        
        public static string Analysis_PeakThreshold {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_PeakThreshold, _resourceCulture);
            }
        }
        
        public static string Analysis_Percent {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Percent, _resourceCulture);
            }
        }
        
        public static string Analysis_RawData {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_RawData, _resourceCulture);
            }
        }
        
        public static string Analysis_Remove {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Remove, _resourceCulture);
            }
        }
        
        public static string Analysis_RemoveFourth {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_RemoveFourth, _resourceCulture);
            }
        }
        
        public static string Analysis_RemoveSecond {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_RemoveSecond, _resourceCulture);
            }
        }
        
        public static string Analysis_RemoveThird {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_RemoveThird, _resourceCulture);
            }
        }
        
        public static string Analysis_RunNotFinished {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_RunNotFinished, _resourceCulture);
            }
        }
        
        public static string Analysis_SlopeCorrection {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_SlopeCorrection, _resourceCulture);
            }
        }
        
        public static string Analysis_Target {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Target, _resourceCulture);
            }
        }
        
        public static string Analysis_Targets {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Targets, _resourceCulture);
            }
        }
        
        public static string Analysis_Temp {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Temp, _resourceCulture);
            }
        }
        
        public static string Analysis_Threshold {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_Threshold, _resourceCulture);
            }
        }
        
        public static string Analysis_ThresholdCycle {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_ThresholdCycle, _resourceCulture);
            }
        }
        
        public static string Analysis_TmThreshold {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_TmThreshold, _resourceCulture);
            }
        }
        
        public static string Analysis_TubeSelector {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_TubeSelector, _resourceCulture);
            }
        }
        
        public static string Analysis_UseTakeOffCycle {
            get {
                return ResourceManager.GetString(ResourceNames.Analysis_UseTakeOffCycle, _resourceCulture);
            }
        }
        
        public static string AnalysisDetailsViewModel_DisplayName {
            get {
                return ResourceManager.GetString(ResourceNames.AnalysisDetailsViewModel_DisplayName, _resourceCulture);
            }
        }
        
        public static string AnalysisScreenDrawerViewModel_DisplayName {
            get {
                return ResourceManager.GetString(ResourceNames.AnalysisScreenDrawerViewModel_DisplayName, _resourceCulture);
            }
        }
        
        public static string AnalysisViewModel_Analyzing {
            get {
                return ResourceManager.GetString(ResourceNames.AnalysisViewModel_Analyzing, _resourceCulture);
            }
        }
        
        public static string CommaSeparator {
            get {
                return ResourceManager.GetString(ResourceNames.CommaSeparator, _resourceCulture);
            }
        }
        
        public static string CommaSeparator_WithoutSpace {
            get {
                return ResourceManager.GetString(ResourceNames.CommaSeparator_WithoutSpace, _resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_ValueIsRequired {
            get {
                return ResourceManager.GetString(ResourceNames.ConfidenceLimit_ValueIsRequired, _resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_ValueIsTooHigh {
            get {
                return ResourceManager.GetString(ResourceNames.ConfidenceLimit_ValueIsTooHigh, _resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_ValueIsTooLow {
            get {
                return ResourceManager.GetString(ResourceNames.ConfidenceLimit_ValueIsTooLow, _resourceCulture);
            }
        }
        
        public static string ConfidenceLimitExpander_Header {
            get {
                return ResourceManager.GetString(ResourceNames.ConfidenceLimitExpander_Header, _resourceCulture);
            }
        }
        
        public static string ConfidenceLimitExpander_LimitOf {
            get {
                return ResourceManager.GetString(ResourceNames.ConfidenceLimitExpander_LimitOf, _resourceCulture);
            }
        }
        
        public static string CurveTypes_HRMData {
            get {
                return ResourceManager.GetString(ResourceNames.CurveTypes_HRMData, _resourceCulture);
            }
        }
        
        public static string CurveTypes_HRMDiffData {
            get {
                return ResourceManager.GetString(ResourceNames.CurveTypes_HRMDiffData, _resourceCulture);
            }
        }
        
        public static string CurveTypes_HRMNormData {
            get {
                return ResourceManager.GetString(ResourceNames.CurveTypes_HRMNormData, _resourceCulture);
            }
        }
        
        public static string DefaultGenotype_Heterozygous {
            get {
                return ResourceManager.GetString(ResourceNames.DefaultGenotype_Heterozygous, _resourceCulture);
            }
        }
        
        public static string DefaultGenotype_Homozygous {
            get {
                return ResourceManager.GetString(ResourceNames.DefaultGenotype_Homozygous, _resourceCulture);
            }
        }
        
        public static string DefaultGenotype_None {
            get {
                return ResourceManager.GetString(ResourceNames.DefaultGenotype_None, _resourceCulture);
            }
        }
        
        public static string DefaultGenotype_WildType {
            get {
                return ResourceManager.GetString(ResourceNames.DefaultGenotype_WildType, _resourceCulture);
            }
        }
        
        public static string DifferencePlotView_NextGenotype {
            get {
                return ResourceManager.GetString(ResourceNames.DifferencePlotView_NextGenotype, _resourceCulture);
            }
        }
        
        public static string DifferencePlotView_PreviousGenotype {
            get {
                return ResourceManager.GetString(ResourceNames.DifferencePlotView_PreviousGenotype, _resourceCulture);
            }
        }
        
        public static string GenotypeTable_EmptyGenotypeTable {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTable_EmptyGenotypeTable, _resourceCulture);
            }
        }
        
        public static string GenotypeTable_NoValidTarget {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTable_NoValidTarget, _resourceCulture);
            }
        }
        
        public static string GenotypeTable_NoValidTargetName {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTable_NoValidTargetName, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_ButtonDescription_AddGenotype {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_ButtonDescription_AddGenotype, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_ColorPicker_AvailableColorsHeader_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_ColorPicker_AvailableColorsHeader_lbl, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_ColorPicker_StandardColorsHeader_lbl {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_ColorPicker_StandardColorsHeader_lbl, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_Genotype_ColumnHeader {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_Genotype_ColumnHeader, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_Genotypes {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_Genotypes, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_ReferenceTubes_ColumnHeader {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_ReferenceTubes_ColumnHeader, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_Target {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_Target, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_TubesColetionToString_Format {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_TubesColetionToString_Format, _resourceCulture);
            }
        }
        
        public static string GenotypeTableView_TubesColetionToString_FormatWithSampleName {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableView_TubesColetionToString_FormatWithSampleName, _resourceCulture);
            }
        }
        
        public static string GenotypeTableViewModel_DisplayName {
            get {
                return ResourceManager.GetString(ResourceNames.GenotypeTableViewModel_DisplayName, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Cycles {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Cycles, _resourceCulture);
            }
        }
        
        public static string GraphSelector_DataType {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_DataType, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Derivative {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Derivative, _resourceCulture);
            }
        }
        
        public static string GraphSelector_DiffFluorescence {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_DiffFluorescence, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Fluorescence {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Fluorescence, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Genotype {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Genotype, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Next_Target {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Next_Target, _resourceCulture);
            }
        }
        
        public static string GraphSelector_NoGenotypesDefined_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_NoGenotypesDefined_Tooltip, _resourceCulture);
            }
        }
        
        public static string GraphSelector_NormFluorescence {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_NormFluorescence, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Previous_Target {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Previous_Target, _resourceCulture);
            }
        }
        
        public static string GraphSelector_ReplicateMean {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_ReplicateMean, _resourceCulture);
            }
        }
        
        public static string GraphSelector_SelectTubes {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_SelectTubes, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Targets {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Targets, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Temperature {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Temperature, _resourceCulture);
            }
        }
        
        public static string GraphSelector_Zoom {
            get {
                return ResourceManager.GetString(ResourceNames.GraphSelector_Zoom, _resourceCulture);
            }
        }
        
        public static string GroupsTables_SampleGroup_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.GroupsTables_SampleGroup_ColHeader, _resourceCulture);
            }
        }
        
        public static string HyphenSeparator {
            get {
                return ResourceManager.GetString(ResourceNames.HyphenSeparator, _resourceCulture);
            }
        }
        
        public static string HyphenSeparator_WithoutSpace {
            get {
                return ResourceManager.GetString(ResourceNames.HyphenSeparator_WithoutSpace, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_EndRegionHasToBeAfterStartRegion {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_EndRegionHasToBeAfterStartRegion, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_RegionFromIsOutsideOfTheBounds {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_RegionFromIsOutsideOfTheBounds, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_RegionFromShouldBeLowerThanRegionTo {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_RegionFromShouldBeLowerThanRegionTo, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_RegionsCanNotOverlap {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_RegionsCanNotOverlap, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_RegionsMinimumGapNotMet {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_RegionsMinimumGapNotMet, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_RegionToIsOutsideOfTheBounds {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_RegionToIsOutsideOfTheBounds, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_StartRegionHasToBeBeforeEndRegion {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_StartRegionHasToBeBeforeEndRegion, _resourceCulture);
            }
        }
        
        public static string NormalizationRegion_ValueIsRequired {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegion_ValueIsRequired, _resourceCulture);
            }
        }
        
        public static string NormalizationRegions {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegions, _resourceCulture);
            }
        }
        
        public static string NormalizationRegionsEnd {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegionsEnd, _resourceCulture);
            }
        }
        
        public static string NormalizationRegionsStart {
            get {
                return ResourceManager.GetString(ResourceNames.NormalizationRegionsStart, _resourceCulture);
            }
        }
        
        public static string ResultsTables_Acquisition_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_Acquisition_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTables_CqMean_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_CqMean_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTables_CqSd_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_CqSd_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTables_SampleGroup_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_SampleGroup_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTables_SampleName_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_SampleName_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTables_SampleType_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_SampleType_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTables_Target_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_Target_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTables_Target_ColHeader_ToolTip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_Target_ColHeader_ToolTip, _resourceCulture);
            }
        }
        
        public static string ResultsTables_TubeSelections_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTables_TubeSelections_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesContainerView_GroupsHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesContainerView_GroupsHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesContainerView_SamplesHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesContainerView_SamplesHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesContainerView_TubesHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesContainerView_TubesHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesContainerViewModel_DisplayName {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesContainerViewModel_DisplayName, _resourceCulture);
            }
        }
        
        public static string ResultsTablesGroupView_CqMean_ColHeader_ToolTip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesGroupView_CqMean_ColHeader_ToolTip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesGroupView_CqSd_ColHeader_ToolTip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesGroupView_CqSd_ColHeader_ToolTip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesGroupViewModel_DisplayName {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesGroupViewModel_DisplayName, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_CqMean_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_CqMean_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_CqSd_ColHeader_ToolTip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_CqSd_ColHeader_ToolTip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_SampleName_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_SampleName_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_SampleType_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_SampleType_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_SelectedState_All_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_SelectedState_All_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_SelectedState_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_SelectedState_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_SelectedState_Else_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_SelectedState_Else_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_SelectedState_None_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_SelectedState_None_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_StandardDeviation_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_StandardDeviation_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesView_Warning_ToolTip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesView_Warning_ToolTip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesSamplesViewModel_DisplayName {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesSamplesViewModel_DisplayName, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_Acquisition_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_Acquisition_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_ColorHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_ColorHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_Comment_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_Comment_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_Confidence_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_Confidence_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_Cq_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_Cq_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_Cq_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_Cq_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_CurveStyle_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_CurveStyle_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_Genotype_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_Genotype_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_IsSelected_All_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_IsSelected_All_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_IsSelected_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_IsSelected_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_IsSelected_Else_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_IsSelected_Else_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_IsSelected_None_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_IsSelected_None_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_LineHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_LineHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_MeltPeaks_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_MeltPeaks_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_MeltPeaks_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_MeltPeaks_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_NameHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_NameHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_RightPart_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_RightPart_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_StatusHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_StatusHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_Target_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_Target_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_TubeColor_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_TubeColor_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_TubeDetails_ColHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_TubeDetails_ColHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_TubeHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_TubeHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_TubePosition_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_TubePosition_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_TubeStatus_ColHeader_Tooltip {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_TubeStatus_ColHeader_Tooltip, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesView_TypeHeader {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesView_TypeHeader, _resourceCulture);
            }
        }
        
        public static string ResultsTablesTubesViewModel_DisplayName {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesTubesViewModel_DisplayName, _resourceCulture);
            }
        }
        
        public static string ResultsTablesView_WaitingText {
            get {
                return ResourceManager.GetString(ResourceNames.ResultsTablesView_WaitingText, _resourceCulture);
            }
        }
        
        public static string ResultTables_IsSelected_Title {
            get {
                return ResourceManager.GetString(ResourceNames.ResultTables_IsSelected_Title, _resourceCulture);
            }
        }
        
        public static string SlashSeparator {
            get {
                return ResourceManager.GetString(ResourceNames.SlashSeparator, _resourceCulture);
            }
        }
        
        public static string Space {
            get {
                return ResourceManager.GetString(ResourceNames.Space, _resourceCulture);
            }
        }
        
        public static string StepMarker_Analysis {
            get {
                return ResourceManager.GetString(ResourceNames.StepMarker_Analysis, _resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString(ResourceNames.String, _resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString(ResourceNames.String1, _resourceCulture);
            }
        }
        
        public static string String2 {
            get {
                return ResourceManager.GetString(ResourceNames.String2, _resourceCulture);
            }
        }
        
        public static string String3 {
            get {
                return ResourceManager.GetString(ResourceNames.String3, _resourceCulture);
            }
        }

        /// <summary>
        /// Defines string resource names for use in resource manager lookups.
        /// </summary>
        public class ResourceNames {
            
            public const string Analysis_AdjustTakeOffPoints = "Analysis_AdjustTakeOffPoints";
            
            public const string Analysis_Analysis = "Analysis_Analysis";
            
            public const string Analysis_CalculateAutoThreshold = "Analysis_CalculateAutoThreshold";
            
            public const string Analysis_CqCalculation = "Analysis_CqCalculation";
            
            public const string Analysis_CropCycles = "Analysis_CropCycles";
            
            public const string Analysis_CropCyclesSecond = "Analysis_CropCyclesSecond";
            
            public const string Analysis_CropCyclesThird = "Analysis_CropCyclesThird";
            
            public const string Analysis_DataSmoothingDegree = "Analysis_DataSmoothingDegree";
            
            public const string Analysis_DetermineMeltPeaks = "Analysis_DetermineMeltPeaks";
            
            public const string Analysis_DisplayedName = "Analysis_DisplayedName";
            
            public const string Analysis_DynamicTube = "Analysis_DynamicTube";
            
            public const string Analysis_FilterData = "Analysis_FilterData";
            
            public const string Analysis_FlipSign = "Analysis_FlipSign";
            
            public const string Analysis_IfTakeOffSmallerThan = "Analysis_IfTakeOffSmallerThan";
            
            public const string Analysis_Ignore_First_Cycles = "Analysis_Ignore_First_Cycles";
            
            public const string Analysis_InvalidMelt = "Analysis_InvalidMelt";
            
            public const string Analysis_InvalidTargetsInSampleLayout = "Analysis_InvalidTargetsInSampleLayout";
            
            public const string Analysis_LeftThreshold = "Analysis_LeftThreshold";
            
            public const string Analysis_MeltPeakAnalysis = "Analysis_MeltPeakAnalysis";
            
            public const string Analysis_NoHrmTarget = "Analysis_NoHrmTarget";
            
            public const string Analysis_Normalization = "Analysis_Normalization";
            
            public const string Analysis_NormalizedData = "Analysis_NormalizedData";
            
            public const string Analysis_NoRotorSelected = "Analysis_NoRotorSelected";
            
            public const string Analysis_NotEnoughFluorescenceAndRunFinished = "Analysis_NotEnoughFluorescenceAndRunFinished";
            
            public const string Analysis_NowRawData = "Analysis_NowRawData";
            
            public const string Analysis_PeakThreshold = "Analysis_PeakThreshold";
            
            public const string Analysis_Percent = "Analysis_Percent";
            
            public const string Analysis_RawData = "Analysis_RawData";
            
            public const string Analysis_Remove = "Analysis_Remove";
            
            public const string Analysis_RemoveFourth = "Analysis_RemoveFourth";
            
            public const string Analysis_RemoveSecond = "Analysis_RemoveSecond";
            
            public const string Analysis_RemoveThird = "Analysis_RemoveThird";
            
            public const string Analysis_RunNotFinished = "Analysis_RunNotFinished";
            
            public const string Analysis_SlopeCorrection = "Analysis_SlopeCorrection";
            
            public const string Analysis_Target = "Analysis_Target";
            
            public const string Analysis_Targets = "Analysis_Targets";
            
            public const string Analysis_Temp = "Analysis_Temp";
            
            public const string Analysis_Threshold = "Analysis_Threshold";
            
            public const string Analysis_ThresholdCycle = "Analysis_ThresholdCycle";
            
            public const string Analysis_TmThreshold = "Analysis_TmThreshold";
            
            public const string Analysis_TubeSelector = "Analysis_TubeSelector";
            
            public const string Analysis_UseTakeOffCycle = "Analysis_UseTakeOffCycle";
            
            public const string AnalysisDetailsViewModel_DisplayName = "AnalysisDetailsViewModel_DisplayName";
            
            public const string AnalysisScreenDrawerViewModel_DisplayName = "AnalysisScreenDrawerViewModel_DisplayName";
            
            public const string AnalysisViewModel_Analyzing = "AnalysisViewModel_Analyzing";
            
            public const string CommaSeparator = "CommaSeparator";
            
            public const string CommaSeparator_WithoutSpace = "CommaSeparator_WithoutSpace";
            
            public const string ConfidenceLimit_ValueIsRequired = "ConfidenceLimit_ValueIsRequired";
            
            public const string ConfidenceLimit_ValueIsTooHigh = "ConfidenceLimit_ValueIsTooHigh";
            
            public const string ConfidenceLimit_ValueIsTooLow = "ConfidenceLimit_ValueIsTooLow";
            
            public const string ConfidenceLimitExpander_Header = "ConfidenceLimitExpander_Header";
            
            public const string ConfidenceLimitExpander_LimitOf = "ConfidenceLimitExpander_LimitOf";
            
            public const string CurveTypes_HRMData = "CurveTypes_HRMData";
            
            public const string CurveTypes_HRMDiffData = "CurveTypes_HRMDiffData";
            
            public const string CurveTypes_HRMNormData = "CurveTypes_HRMNormData";
            
            public const string DefaultGenotype_Heterozygous = "DefaultGenotype_Heterozygous";
            
            public const string DefaultGenotype_Homozygous = "DefaultGenotype_Homozygous";
            
            public const string DefaultGenotype_None = "DefaultGenotype_None";
            
            public const string DefaultGenotype_WildType = "DefaultGenotype_WildType";
            
            public const string DifferencePlotView_NextGenotype = "DifferencePlotView_NextGenotype";
            
            public const string DifferencePlotView_PreviousGenotype = "DifferencePlotView_PreviousGenotype";
            
            public const string GenotypeTable_EmptyGenotypeTable = "GenotypeTable_EmptyGenotypeTable";
            
            public const string GenotypeTable_NoValidTarget = "GenotypeTable_NoValidTarget";
            
            public const string GenotypeTable_NoValidTargetName = "GenotypeTable_NoValidTargetName";
            
            public const string GenotypeTableView_ButtonDescription_AddGenotype = "GenotypeTableView_ButtonDescription_AddGenotype";
            
            public const string GenotypeTableView_ColorPicker_AvailableColorsHeader_lbl = "GenotypeTableView_ColorPicker_AvailableColorsHeader_lbl";
            
            public const string GenotypeTableView_ColorPicker_StandardColorsHeader_lbl = "GenotypeTableView_ColorPicker_StandardColorsHeader_lbl";
            
            public const string GenotypeTableView_Genotype_ColumnHeader = "GenotypeTableView_Genotype_ColumnHeader";
            
            public const string GenotypeTableView_Genotypes = "GenotypeTableView_Genotypes";
            
            public const string GenotypeTableView_ReferenceTubes_ColumnHeader = "GenotypeTableView_ReferenceTubes_ColumnHeader";
            
            public const string GenotypeTableView_Target = "GenotypeTableView_Target";
            
            public const string GenotypeTableView_TubesColetionToString_Format = "GenotypeTableView_TubesColetionToString_Format";
            
            public const string GenotypeTableView_TubesColetionToString_FormatWithSampleName = "GenotypeTableView_TubesColetionToString_FormatWithSampleName";
            
            public const string GenotypeTableViewModel_DisplayName = "GenotypeTableViewModel_DisplayName";
            
            public const string GraphSelector_Cycles = "GraphSelector_Cycles";
            
            public const string GraphSelector_DataType = "GraphSelector_DataType";
            
            public const string GraphSelector_Derivative = "GraphSelector_Derivative";
            
            public const string GraphSelector_DiffFluorescence = "GraphSelector_DiffFluorescence";
            
            public const string GraphSelector_Fluorescence = "GraphSelector_Fluorescence";
            
            public const string GraphSelector_Genotype = "GraphSelector_Genotype";
            
            public const string GraphSelector_Next_Target = "GraphSelector_Next_Target";
            
            public const string GraphSelector_NoGenotypesDefined_Tooltip = "GraphSelector_NoGenotypesDefined_Tooltip";
            
            public const string GraphSelector_NormFluorescence = "GraphSelector_NormFluorescence";
            
            public const string GraphSelector_Previous_Target = "GraphSelector_Previous_Target";
            
            public const string GraphSelector_ReplicateMean = "GraphSelector_ReplicateMean";
            
            public const string GraphSelector_SelectTubes = "GraphSelector_SelectTubes";
            
            public const string GraphSelector_Targets = "GraphSelector_Targets";
            
            public const string GraphSelector_Temperature = "GraphSelector_Temperature";
            
            public const string GraphSelector_Zoom = "GraphSelector_Zoom";
            
            public const string GroupsTables_SampleGroup_ColHeader = "GroupsTables_SampleGroup_ColHeader";
            
            public const string HyphenSeparator = "HyphenSeparator";
            
            public const string HyphenSeparator_WithoutSpace = "HyphenSeparator_WithoutSpace";
            
            public const string NormalizationRegion_EndRegionHasToBeAfterStartRegion = "NormalizationRegion_EndRegionHasToBeAfterStartRegion";
            
            public const string NormalizationRegion_RegionFromIsOutsideOfTheBounds = "NormalizationRegion_RegionFromIsOutsideOfTheBounds";
            
            public const string NormalizationRegion_RegionFromShouldBeLowerThanRegionTo = "NormalizationRegion_RegionFromShouldBeLowerThanRegionTo";
            
            public const string NormalizationRegion_RegionsCanNotOverlap = "NormalizationRegion_RegionsCanNotOverlap";
            
            public const string NormalizationRegion_RegionsMinimumGapNotMet = "NormalizationRegion_RegionsMinimumGapNotMet";
            
            public const string NormalizationRegion_RegionToIsOutsideOfTheBounds = "NormalizationRegion_RegionToIsOutsideOfTheBounds";
            
            public const string NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom = "NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom";
            
            public const string NormalizationRegion_StartRegionHasToBeBeforeEndRegion = "NormalizationRegion_StartRegionHasToBeBeforeEndRegion";
            
            public const string NormalizationRegion_ValueIsRequired = "NormalizationRegion_ValueIsRequired";
            
            public const string NormalizationRegions = "NormalizationRegions";
            
            public const string NormalizationRegionsEnd = "NormalizationRegionsEnd";
            
            public const string NormalizationRegionsStart = "NormalizationRegionsStart";
            
            public const string ResultsTables_Acquisition_ColHeader = "ResultsTables_Acquisition_ColHeader";
            
            public const string ResultsTables_CqMean_ColHeader = "ResultsTables_CqMean_ColHeader";
            
            public const string ResultsTables_CqSd_ColHeader = "ResultsTables_CqSd_ColHeader";
            
            public const string ResultsTables_SampleGroup_ColHeader = "ResultsTables_SampleGroup_ColHeader";
            
            public const string ResultsTables_SampleName_ColHeader = "ResultsTables_SampleName_ColHeader";
            
            public const string ResultsTables_SampleType_ColHeader = "ResultsTables_SampleType_ColHeader";
            
            public const string ResultsTables_Target_ColHeader = "ResultsTables_Target_ColHeader";
            
            public const string ResultsTables_Target_ColHeader_ToolTip = "ResultsTables_Target_ColHeader_ToolTip";
            
            public const string ResultsTables_TubeSelections_ColHeader = "ResultsTables_TubeSelections_ColHeader";
            
            public const string ResultsTablesContainerView_GroupsHeader = "ResultsTablesContainerView_GroupsHeader";
            
            public const string ResultsTablesContainerView_SamplesHeader = "ResultsTablesContainerView_SamplesHeader";
            
            public const string ResultsTablesContainerView_TubesHeader = "ResultsTablesContainerView_TubesHeader";
            
            public const string ResultsTablesContainerViewModel_DisplayName = "ResultsTablesContainerViewModel_DisplayName";
            
            public const string ResultsTablesGroupView_CqMean_ColHeader_ToolTip = "ResultsTablesGroupView_CqMean_ColHeader_ToolTip";
            
            public const string ResultsTablesGroupView_CqSd_ColHeader_ToolTip = "ResultsTablesGroupView_CqSd_ColHeader_ToolTip";
            
            public const string ResultsTablesGroupViewModel_DisplayName = "ResultsTablesGroupViewModel_DisplayName";
            
            public const string ResultsTablesSamplesView_CqMean_ColHeader_Tooltip = "ResultsTablesSamplesView_CqMean_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_CqSd_ColHeader_ToolTip = "ResultsTablesSamplesView_CqSd_ColHeader_ToolTip";
            
            public const string ResultsTablesSamplesView_SampleName_ColHeader_Tooltip = "ResultsTablesSamplesView_SampleName_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_SampleType_ColHeader_Tooltip = "ResultsTablesSamplesView_SampleType_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_SelectedState_All_ColHeader_Tooltip = "ResultsTablesSamplesView_SelectedState_All_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_SelectedState_ColHeader_Tooltip = "ResultsTablesSamplesView_SelectedState_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_SelectedState_Else_ColHeader_Tooltip = "ResultsTablesSamplesView_SelectedState_Else_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_SelectedState_None_ColHeader_Tooltip = "ResultsTablesSamplesView_SelectedState_None_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_StandardDeviation_ColHeader_Tooltip = "ResultsTablesSamplesView_StandardDeviation_ColHeader_Tooltip";
            
            public const string ResultsTablesSamplesView_Warning_ToolTip = "ResultsTablesSamplesView_Warning_ToolTip";
            
            public const string ResultsTablesSamplesViewModel_DisplayName = "ResultsTablesSamplesViewModel_DisplayName";
            
            public const string ResultsTablesTubesView_Acquisition_ColHeader = "ResultsTablesTubesView_Acquisition_ColHeader";
            
            public const string ResultsTablesTubesView_ColorHeader = "ResultsTablesTubesView_ColorHeader";
            
            public const string ResultsTablesTubesView_Comment_ColHeader = "ResultsTablesTubesView_Comment_ColHeader";
            
            public const string ResultsTablesTubesView_Confidence_ColHeader = "ResultsTablesTubesView_Confidence_ColHeader";
            
            public const string ResultsTablesTubesView_Cq_ColHeader = "ResultsTablesTubesView_Cq_ColHeader";
            
            public const string ResultsTablesTubesView_Cq_ColHeader_Tooltip = "ResultsTablesTubesView_Cq_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_CurveStyle_ColHeader_Tooltip = "ResultsTablesTubesView_CurveStyle_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_Genotype_ColHeader = "ResultsTablesTubesView_Genotype_ColHeader";
            
            public const string ResultsTablesTubesView_IsSelected_All_ColHeader_Tooltip = "ResultsTablesTubesView_IsSelected_All_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_IsSelected_ColHeader_Tooltip = "ResultsTablesTubesView_IsSelected_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_IsSelected_Else_ColHeader_Tooltip = "ResultsTablesTubesView_IsSelected_Else_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_IsSelected_None_ColHeader_Tooltip = "ResultsTablesTubesView_IsSelected_None_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_LineHeader = "ResultsTablesTubesView_LineHeader";
            
            public const string ResultsTablesTubesView_MeltPeaks_ColHeader = "ResultsTablesTubesView_MeltPeaks_ColHeader";
            
            public const string ResultsTablesTubesView_MeltPeaks_ColHeader_Tooltip = "ResultsTablesTubesView_MeltPeaks_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_NameHeader = "ResultsTablesTubesView_NameHeader";
            
            public const string ResultsTablesTubesView_RightPart_ColHeader = "ResultsTablesTubesView_RightPart_ColHeader";
            
            public const string ResultsTablesTubesView_StatusHeader = "ResultsTablesTubesView_StatusHeader";
            
            public const string ResultsTablesTubesView_Target_ColHeader = "ResultsTablesTubesView_Target_ColHeader";
            
            public const string ResultsTablesTubesView_TubeColor_ColHeader_Tooltip = "ResultsTablesTubesView_TubeColor_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_TubeDetails_ColHeader = "ResultsTablesTubesView_TubeDetails_ColHeader";
            
            public const string ResultsTablesTubesView_TubeHeader = "ResultsTablesTubesView_TubeHeader";
            
            public const string ResultsTablesTubesView_TubePosition_ColHeader_Tooltip = "ResultsTablesTubesView_TubePosition_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_TubeStatus_ColHeader_Tooltip = "ResultsTablesTubesView_TubeStatus_ColHeader_Tooltip";
            
            public const string ResultsTablesTubesView_TypeHeader = "ResultsTablesTubesView_TypeHeader";
            
            public const string ResultsTablesTubesViewModel_DisplayName = "ResultsTablesTubesViewModel_DisplayName";
            
            public const string ResultsTablesView_WaitingText = "ResultsTablesView_WaitingText";
            
            public const string ResultTables_IsSelected_Title = "ResultTables_IsSelected_Title";
            
            public const string SlashSeparator = "SlashSeparator";
            
            public const string Space = "Space";
            
            public const string StepMarker_Analysis = "StepMarker_Analysis";
            
            public const string String = "String";
            
            public const string String1 = "String1";
            
            public const string String2 = "String2";
            
            public const string String3 = "String3";
        }

        /// <summary>
        /// Defines message key resources for use in resource manager lookups.
        /// </summary>
        public class MessageKeys
        {
            private static MessageKey analysisAdjustTakeOffPoints;

            private static MessageKey analysisAnalysis;

            private static MessageKey analysisCalculateAutoThreshold;

            private static MessageKey analysisCqCalculation;

            private static MessageKey analysisCropCycles;

            private static MessageKey analysisCropCyclesSecond;

            private static MessageKey analysisCropCyclesThird;

            private static MessageKey analysisDataSmoothingDegree;

            private static MessageKey analysisDetermineMeltPeaks;

            private static MessageKey analysisDisplayedName;

            private static MessageKey analysisDynamicTube;

            private static MessageKey analysisFilterData;

            private static MessageKey analysisFlipSign;

            private static MessageKey analysisIfTakeOffSmallerThan;

            private static MessageKey analysisIgnoreFirstCycles;

            private static MessageKey analysisInvalidMelt;

            private static MessageKey analysisInvalidTargetsInSampleLayout;

            private static MessageKey analysisLeftThreshold;

            private static MessageKey analysisMeltPeakAnalysis;

            private static MessageKey analysisNoHrmTarget;

            private static MessageKey analysisNormalization;

            private static MessageKey analysisNormalizedData;

            private static MessageKey analysisNoRotorSelected;

            private static MessageKey analysisNotEnoughFluorescenceAndRunFinished;

            private static MessageKey analysisNowRawData;

            private static MessageKey analysisPeakThreshold;

            private static MessageKey analysisPercent;

            private static MessageKey analysisRawData;

            private static MessageKey analysisRemove;

            private static MessageKey analysisRemoveFourth;

            private static MessageKey analysisRemoveSecond;

            private static MessageKey analysisRemoveThird;

            private static MessageKey analysisRunNotFinished;

            private static MessageKey analysisSlopeCorrection;

            private static MessageKey analysisTarget;

            private static MessageKey analysisTargets;

            private static MessageKey analysisTemp;

            private static MessageKey analysisThreshold;

            private static MessageKey analysisThresholdCycle;

            private static MessageKey analysisTmThreshold;

            private static MessageKey analysisTubeSelector;

            private static MessageKey analysisUseTakeOffCycle;

            private static MessageKey analysisDetailsViewModelDisplayName;

            private static MessageKey analysisScreenDrawerViewModelDisplayName;

            private static MessageKey analysisViewModelAnalyzing;

            private static MessageKey commaSeparator;

            private static MessageKey commaSeparatorWithoutSpace;

            private static MessageKey confidenceLimitValueIsRequired;

            private static MessageKey confidenceLimitValueIsTooHigh;

            private static MessageKey confidenceLimitValueIsTooLow;

            private static MessageKey confidenceLimitExpanderHeader;

            private static MessageKey confidenceLimitExpanderLimitOf;

            private static MessageKey curveTypesHRMData;

            private static MessageKey curveTypesHRMDiffData;

            private static MessageKey curveTypesHRMNormData;

            private static MessageKey defaultGenotypeHeterozygous;

            private static MessageKey defaultGenotypeHomozygous;

            private static MessageKey defaultGenotypeNone;

            private static MessageKey defaultGenotypeWildType;

            private static MessageKey differencePlotViewNextGenotype;

            private static MessageKey differencePlotViewPreviousGenotype;

            private static MessageKey genotypeTableEmptyGenotypeTable;

            private static MessageKey genotypeTableNoValidTarget;

            private static MessageKey genotypeTableNoValidTargetName;

            private static MessageKey genotypeTableViewButtonDescriptionAddGenotype;

            private static MessageKey genotypeTableViewColorPickerAvailableColorsHeaderLbl;

            private static MessageKey genotypeTableViewColorPickerStandardColorsHeaderLbl;

            private static MessageKey genotypeTableViewGenotypeColumnHeader;

            private static MessageKey genotypeTableViewGenotypes;

            private static MessageKey genotypeTableViewReferenceTubesColumnHeader;

            private static MessageKey genotypeTableViewTarget;

            private static MessageKey genotypeTableViewTubesColetionToStringFormat;

            private static MessageKey genotypeTableViewTubesColetionToStringFormatWithSampleName;

            private static MessageKey genotypeTableViewModelDisplayName;

            private static MessageKey graphSelectorCycles;

            private static MessageKey graphSelectorDataType;

            private static MessageKey graphSelectorDerivative;

            private static MessageKey graphSelectorDiffFluorescence;

            private static MessageKey graphSelectorFluorescence;

            private static MessageKey graphSelectorGenotype;

            private static MessageKey graphSelectorNextTarget;

            private static MessageKey graphSelectorNoGenotypesDefinedTooltip;

            private static MessageKey graphSelectorNormFluorescence;

            private static MessageKey graphSelectorPreviousTarget;

            private static MessageKey graphSelectorReplicateMean;

            private static MessageKey graphSelectorSelectTubes;

            private static MessageKey graphSelectorTargets;

            private static MessageKey graphSelectorTemperature;

            private static MessageKey graphSelectorZoom;

            private static MessageKey groupsTablesSampleGroupColHeader;

            private static MessageKey hyphenSeparator;

            private static MessageKey hyphenSeparatorWithoutSpace;

            private static MessageKey normalizationRegionEndRegionHasToBeAfterStartRegion;

            private static MessageKey normalizationRegionRegionFromIsOutsideOfTheBounds;

            private static MessageKey normalizationRegionRegionFromShouldBeLowerThanRegionTo;

            private static MessageKey normalizationRegionRegionsCanNotOverlap;

            private static MessageKey normalizationRegionRegionsMinimumGapNotMet;

            private static MessageKey normalizationRegionRegionToIsOutsideOfTheBounds;

            private static MessageKey normalizationRegionRegionToShouldBeGreaterThanRegionFrom;

            private static MessageKey normalizationRegionStartRegionHasToBeBeforeEndRegion;

            private static MessageKey normalizationRegionValueIsRequired;

            private static MessageKey normalizationRegions;

            private static MessageKey normalizationRegionsEnd;

            private static MessageKey normalizationRegionsStart;

            private static MessageKey resultsTablesAcquisitionColHeader;

            private static MessageKey resultsTablesCqMeanColHeader;

            private static MessageKey resultsTablesCqSdColHeader;

            private static MessageKey resultsTablesSampleGroupColHeader;

            private static MessageKey resultsTablesSampleNameColHeader;

            private static MessageKey resultsTablesSampleTypeColHeader;

            private static MessageKey resultsTablesTargetColHeader;

            private static MessageKey resultsTablesTargetColHeaderToolTip;

            private static MessageKey resultsTablesTubeSelectionsColHeader;

            private static MessageKey resultsTablesContainerViewGroupsHeader;

            private static MessageKey resultsTablesContainerViewSamplesHeader;

            private static MessageKey resultsTablesContainerViewTubesHeader;

            private static MessageKey resultsTablesContainerViewModelDisplayName;

            private static MessageKey resultsTablesGroupViewCqMeanColHeaderToolTip;

            private static MessageKey resultsTablesGroupViewCqSdColHeaderToolTip;

            private static MessageKey resultsTablesGroupViewModelDisplayName;

            private static MessageKey resultsTablesSamplesViewCqMeanColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewCqSdColHeaderToolTip;

            private static MessageKey resultsTablesSamplesViewSampleNameColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewSampleTypeColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewSelectedStateAllColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewSelectedStateColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewSelectedStateElseColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewSelectedStateNoneColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewStandardDeviationColHeaderTooltip;

            private static MessageKey resultsTablesSamplesViewWarningToolTip;

            private static MessageKey resultsTablesSamplesViewModelDisplayName;

            private static MessageKey resultsTablesTubesViewAcquisitionColHeader;

            private static MessageKey resultsTablesTubesViewColorHeader;

            private static MessageKey resultsTablesTubesViewCommentColHeader;

            private static MessageKey resultsTablesTubesViewConfidenceColHeader;

            private static MessageKey resultsTablesTubesViewCqColHeader;

            private static MessageKey resultsTablesTubesViewCqColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewCurveStyleColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewGenotypeColHeader;

            private static MessageKey resultsTablesTubesViewIsSelectedAllColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewIsSelectedColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewIsSelectedElseColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewIsSelectedNoneColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewLineHeader;

            private static MessageKey resultsTablesTubesViewMeltPeaksColHeader;

            private static MessageKey resultsTablesTubesViewMeltPeaksColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewNameHeader;

            private static MessageKey resultsTablesTubesViewRightPartColHeader;

            private static MessageKey resultsTablesTubesViewStatusHeader;

            private static MessageKey resultsTablesTubesViewTargetColHeader;

            private static MessageKey resultsTablesTubesViewTubeColorColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewTubeDetailsColHeader;

            private static MessageKey resultsTablesTubesViewTubeHeader;

            private static MessageKey resultsTablesTubesViewTubePositionColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewTubeStatusColHeaderTooltip;

            private static MessageKey resultsTablesTubesViewTypeHeader;

            private static MessageKey resultsTablesTubesViewModelDisplayName;

            private static MessageKey resultsTablesViewWaitingText;

            private static MessageKey resultTablesIsSelectedTitle;

            private static MessageKey slashSeparator;

            private static MessageKey space;

            private static MessageKey stepMarkerAnalysis;

            private static MessageKey @string;

            private static MessageKey string1;

            private static MessageKey string2;

            private static MessageKey string3;

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_AdjustTakeOffPoints
            {
                get
                {
                    return analysisAdjustTakeOffPoints;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Analysis
            {
                get
                {
                    return analysisAnalysis;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CalculateAutoThreshold
            {
                get
                {
                    return analysisCalculateAutoThreshold;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CqCalculation
            {
                get
                {
                    return analysisCqCalculation;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CropCycles
            {
                get
                {
                    return analysisCropCycles;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CropCyclesSecond
            {
                get
                {
                    return analysisCropCyclesSecond;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_CropCyclesThird
            {
                get
                {
                    return analysisCropCyclesThird;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DataSmoothingDegree
            {
                get
                {
                    return analysisDataSmoothingDegree;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DetermineMeltPeaks
            {
                get
                {
                    return analysisDetermineMeltPeaks;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DisplayedName
            {
                get
                {
                    return analysisDisplayedName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_DynamicTube
            {
                get
                {
                    return analysisDynamicTube;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_FilterData
            {
                get
                {
                    return analysisFilterData;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_FlipSign
            {
                get
                {
                    return analysisFlipSign;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_IfTakeOffSmallerThan
            {
                get
                {
                    return analysisIfTakeOffSmallerThan;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Ignore_First_Cycles
            {
                get
                {
                    return analysisIgnoreFirstCycles;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_InvalidMelt
            {
                get
                {
                    return analysisInvalidMelt;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_InvalidTargetsInSampleLayout
            {
                get
                {
                    return analysisInvalidTargetsInSampleLayout;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_LeftThreshold
            {
                get
                {
                    return analysisLeftThreshold;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_MeltPeakAnalysis
            {
                get
                {
                    return analysisMeltPeakAnalysis;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NoHrmTarget
            {
                get
                {
                    return analysisNoHrmTarget;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Normalization
            {
                get
                {
                    return analysisNormalization;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NormalizedData
            {
                get
                {
                    return analysisNormalizedData;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NoRotorSelected
            {
                get
                {
                    return analysisNoRotorSelected;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NotEnoughFluorescenceAndRunFinished
            {
                get
                {
                    return analysisNotEnoughFluorescenceAndRunFinished;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_NowRawData
            {
                get
                {
                    return analysisNowRawData;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_PeakThreshold
            {
                get
                {
                    return analysisPeakThreshold;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Percent
            {
                get
                {
                    return analysisPercent;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RawData
            {
                get
                {
                    return analysisRawData;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Remove
            {
                get
                {
                    return analysisRemove;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RemoveFourth
            {
                get
                {
                    return analysisRemoveFourth;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RemoveSecond
            {
                get
                {
                    return analysisRemoveSecond;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RemoveThird
            {
                get
                {
                    return analysisRemoveThird;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_RunNotFinished
            {
                get
                {
                    return analysisRunNotFinished;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_SlopeCorrection
            {
                get
                {
                    return analysisSlopeCorrection;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Target
            {
                get
                {
                    return analysisTarget;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Targets
            {
                get
                {
                    return analysisTargets;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Temp
            {
                get
                {
                    return analysisTemp;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_Threshold
            {
                get
                {
                    return analysisThreshold;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_ThresholdCycle
            {
                get
                {
                    return analysisThresholdCycle;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_TmThreshold
            {
                get
                {
                    return analysisTmThreshold;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_TubeSelector
            {
                get
                {
                    return analysisTubeSelector;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Analysis_UseTakeOffCycle
            {
                get
                {
                    return analysisUseTakeOffCycle;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisDetailsViewModel_DisplayName
            {
                get
                {
                    return analysisDetailsViewModelDisplayName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisScreenDrawerViewModel_DisplayName
            {
                get
                {
                    return analysisScreenDrawerViewModelDisplayName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AnalysisViewModel_Analyzing
            {
                get
                {
                    return analysisViewModelAnalyzing;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CommaSeparator
            {
                get
                {
                    return commaSeparator;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CommaSeparator_WithoutSpace
            {
                get
                {
                    return commaSeparatorWithoutSpace;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfidenceLimit_ValueIsRequired
            {
                get
                {
                    return confidenceLimitValueIsRequired;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfidenceLimit_ValueIsTooHigh
            {
                get
                {
                    return confidenceLimitValueIsTooHigh;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfidenceLimit_ValueIsTooLow
            {
                get
                {
                    return confidenceLimitValueIsTooLow;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfidenceLimitExpander_Header
            {
                get
                {
                    return confidenceLimitExpanderHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfidenceLimitExpander_LimitOf
            {
                get
                {
                    return confidenceLimitExpanderLimitOf;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveTypes_HRMData
            {
                get
                {
                    return curveTypesHRMData;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveTypes_HRMDiffData
            {
                get
                {
                    return curveTypesHRMDiffData;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CurveTypes_HRMNormData
            {
                get
                {
                    return curveTypesHRMNormData;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DefaultGenotype_Heterozygous
            {
                get
                {
                    return defaultGenotypeHeterozygous;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DefaultGenotype_Homozygous
            {
                get
                {
                    return defaultGenotypeHomozygous;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DefaultGenotype_None
            {
                get
                {
                    return defaultGenotypeNone;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DefaultGenotype_WildType
            {
                get
                {
                    return defaultGenotypeWildType;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DifferencePlotView_NextGenotype
            {
                get
                {
                    return differencePlotViewNextGenotype;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey DifferencePlotView_PreviousGenotype
            {
                get
                {
                    return differencePlotViewPreviousGenotype;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTable_EmptyGenotypeTable
            {
                get
                {
                    return genotypeTableEmptyGenotypeTable;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTable_NoValidTarget
            {
                get
                {
                    return genotypeTableNoValidTarget;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTable_NoValidTargetName
            {
                get
                {
                    return genotypeTableNoValidTargetName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_ButtonDescription_AddGenotype
            {
                get
                {
                    return genotypeTableViewButtonDescriptionAddGenotype;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_ColorPicker_AvailableColorsHeader_lbl
            {
                get
                {
                    return genotypeTableViewColorPickerAvailableColorsHeaderLbl;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_ColorPicker_StandardColorsHeader_lbl
            {
                get
                {
                    return genotypeTableViewColorPickerStandardColorsHeaderLbl;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_Genotype_ColumnHeader
            {
                get
                {
                    return genotypeTableViewGenotypeColumnHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_Genotypes
            {
                get
                {
                    return genotypeTableViewGenotypes;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_ReferenceTubes_ColumnHeader
            {
                get
                {
                    return genotypeTableViewReferenceTubesColumnHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_Target
            {
                get
                {
                    return genotypeTableViewTarget;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_TubesColetionToString_Format
            {
                get
                {
                    return genotypeTableViewTubesColetionToStringFormat;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableView_TubesColetionToString_FormatWithSampleName
            {
                get
                {
                    return genotypeTableViewTubesColetionToStringFormatWithSampleName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GenotypeTableViewModel_DisplayName
            {
                get
                {
                    return genotypeTableViewModelDisplayName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Cycles
            {
                get
                {
                    return graphSelectorCycles;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_DataType
            {
                get
                {
                    return graphSelectorDataType;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Derivative
            {
                get
                {
                    return graphSelectorDerivative;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_DiffFluorescence
            {
                get
                {
                    return graphSelectorDiffFluorescence;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Fluorescence
            {
                get
                {
                    return graphSelectorFluorescence;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Genotype
            {
                get
                {
                    return graphSelectorGenotype;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Next_Target
            {
                get
                {
                    return graphSelectorNextTarget;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_NoGenotypesDefined_Tooltip
            {
                get
                {
                    return graphSelectorNoGenotypesDefinedTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_NormFluorescence
            {
                get
                {
                    return graphSelectorNormFluorescence;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Previous_Target
            {
                get
                {
                    return graphSelectorPreviousTarget;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_ReplicateMean
            {
                get
                {
                    return graphSelectorReplicateMean;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_SelectTubes
            {
                get
                {
                    return graphSelectorSelectTubes;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Targets
            {
                get
                {
                    return graphSelectorTargets;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Temperature
            {
                get
                {
                    return graphSelectorTemperature;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GraphSelector_Zoom
            {
                get
                {
                    return graphSelectorZoom;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey GroupsTables_SampleGroup_ColHeader
            {
                get
                {
                    return groupsTablesSampleGroupColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey HyphenSeparator
            {
                get
                {
                    return hyphenSeparator;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey HyphenSeparator_WithoutSpace
            {
                get
                {
                    return hyphenSeparatorWithoutSpace;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_EndRegionHasToBeAfterStartRegion
            {
                get
                {
                    return normalizationRegionEndRegionHasToBeAfterStartRegion;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_RegionFromIsOutsideOfTheBounds
            {
                get
                {
                    return normalizationRegionRegionFromIsOutsideOfTheBounds;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_RegionFromShouldBeLowerThanRegionTo
            {
                get
                {
                    return normalizationRegionRegionFromShouldBeLowerThanRegionTo;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_RegionsCanNotOverlap
            {
                get
                {
                    return normalizationRegionRegionsCanNotOverlap;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_RegionsMinimumGapNotMet
            {
                get
                {
                    return normalizationRegionRegionsMinimumGapNotMet;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_RegionToIsOutsideOfTheBounds
            {
                get
                {
                    return normalizationRegionRegionToIsOutsideOfTheBounds;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom
            {
                get
                {
                    return normalizationRegionRegionToShouldBeGreaterThanRegionFrom;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_StartRegionHasToBeBeforeEndRegion
            {
                get
                {
                    return normalizationRegionStartRegionHasToBeBeforeEndRegion;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegion_ValueIsRequired
            {
                get
                {
                    return normalizationRegionValueIsRequired;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegions
            {
                get
                {
                    return normalizationRegions;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegionsEnd
            {
                get
                {
                    return normalizationRegionsEnd;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey NormalizationRegionsStart
            {
                get
                {
                    return normalizationRegionsStart;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_Acquisition_ColHeader
            {
                get
                {
                    return resultsTablesAcquisitionColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_CqMean_ColHeader
            {
                get
                {
                    return resultsTablesCqMeanColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_CqSd_ColHeader
            {
                get
                {
                    return resultsTablesCqSdColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_SampleGroup_ColHeader
            {
                get
                {
                    return resultsTablesSampleGroupColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_SampleName_ColHeader
            {
                get
                {
                    return resultsTablesSampleNameColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_SampleType_ColHeader
            {
                get
                {
                    return resultsTablesSampleTypeColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_Target_ColHeader
            {
                get
                {
                    return resultsTablesTargetColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_Target_ColHeader_ToolTip
            {
                get
                {
                    return resultsTablesTargetColHeaderToolTip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTables_TubeSelections_ColHeader
            {
                get
                {
                    return resultsTablesTubeSelectionsColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesContainerView_GroupsHeader
            {
                get
                {
                    return resultsTablesContainerViewGroupsHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesContainerView_SamplesHeader
            {
                get
                {
                    return resultsTablesContainerViewSamplesHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesContainerView_TubesHeader
            {
                get
                {
                    return resultsTablesContainerViewTubesHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesContainerViewModel_DisplayName
            {
                get
                {
                    return resultsTablesContainerViewModelDisplayName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesGroupView_CqMean_ColHeader_ToolTip
            {
                get
                {
                    return resultsTablesGroupViewCqMeanColHeaderToolTip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesGroupView_CqSd_ColHeader_ToolTip
            {
                get
                {
                    return resultsTablesGroupViewCqSdColHeaderToolTip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesGroupViewModel_DisplayName
            {
                get
                {
                    return resultsTablesGroupViewModelDisplayName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_CqMean_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewCqMeanColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_CqSd_ColHeader_ToolTip
            {
                get
                {
                    return resultsTablesSamplesViewCqSdColHeaderToolTip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_SampleName_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewSampleNameColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_SampleType_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewSampleTypeColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_SelectedState_All_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewSelectedStateAllColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_SelectedState_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewSelectedStateColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_SelectedState_Else_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewSelectedStateElseColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_SelectedState_None_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewSelectedStateNoneColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_StandardDeviation_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesSamplesViewStandardDeviationColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesView_Warning_ToolTip
            {
                get
                {
                    return resultsTablesSamplesViewWarningToolTip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesSamplesViewModel_DisplayName
            {
                get
                {
                    return resultsTablesSamplesViewModelDisplayName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_Acquisition_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewAcquisitionColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_ColorHeader
            {
                get
                {
                    return resultsTablesTubesViewColorHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_Comment_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewCommentColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_Confidence_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewConfidenceColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_Cq_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewCqColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_Cq_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewCqColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_CurveStyle_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewCurveStyleColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_Genotype_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewGenotypeColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_IsSelected_All_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewIsSelectedAllColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_IsSelected_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewIsSelectedColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_IsSelected_Else_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewIsSelectedElseColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_IsSelected_None_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewIsSelectedNoneColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_LineHeader
            {
                get
                {
                    return resultsTablesTubesViewLineHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_MeltPeaks_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewMeltPeaksColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_MeltPeaks_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewMeltPeaksColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_NameHeader
            {
                get
                {
                    return resultsTablesTubesViewNameHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_RightPart_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewRightPartColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_StatusHeader
            {
                get
                {
                    return resultsTablesTubesViewStatusHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_Target_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewTargetColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_TubeColor_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewTubeColorColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_TubeDetails_ColHeader
            {
                get
                {
                    return resultsTablesTubesViewTubeDetailsColHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_TubeHeader
            {
                get
                {
                    return resultsTablesTubesViewTubeHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_TubePosition_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewTubePositionColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_TubeStatus_ColHeader_Tooltip
            {
                get
                {
                    return resultsTablesTubesViewTubeStatusColHeaderTooltip;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesView_TypeHeader
            {
                get
                {
                    return resultsTablesTubesViewTypeHeader;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesTubesViewModel_DisplayName
            {
                get
                {
                    return resultsTablesTubesViewModelDisplayName;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTablesView_WaitingText
            {
                get
                {
                    return resultsTablesViewWaitingText;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultTables_IsSelected_Title
            {
                get
                {
                    return resultTablesIsSelectedTitle;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SlashSeparator
            {
                get
                {
                    return slashSeparator;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Space
            {
                get
                {
                    return space;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey StepMarker_Analysis
            {
                get
                {
                    return stepMarkerAnalysis;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey String
            {
                get
                {
                    return @string;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey String1
            {
                get
                {
                    return string1;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey String2
            {
                get
                {
                    return string2;
                }
            }

            /// <summary>
            /// Gets messagekeys for values in Labels.resx
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey String3
            {
                get
                {
                    return string3;
                }
            }

            static MessageKeys()
            {
                analysisAdjustTakeOffPoints = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_AdjustTakeOffPoints, 10000000);
                analysisAnalysis = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Analysis, 10000001);
                analysisCalculateAutoThreshold = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_CalculateAutoThreshold, 10000002);
                analysisCqCalculation = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_CqCalculation, 10000004);
                analysisCropCycles = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_CropCycles, 10000005);
                analysisCropCyclesSecond = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_CropCyclesSecond, 10000006);
                analysisCropCyclesThird = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_CropCyclesThird, 10000007);
                analysisDataSmoothingDegree = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_DataSmoothingDegree, 10000008);
                analysisDetermineMeltPeaks = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_DetermineMeltPeaks, 10000009);
                analysisDisplayedName = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_DisplayedName, 10000115);
                analysisDynamicTube = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_DynamicTube, 10000010);
                analysisFilterData = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_FilterData, 10000011);
                analysisFlipSign = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_FlipSign, 10000012);
                analysisIfTakeOffSmallerThan = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_IfTakeOffSmallerThan, 10000013);
                analysisIgnoreFirstCycles = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Ignore_First_Cycles, 10000014);
                analysisInvalidMelt = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_InvalidMelt, 10000015);
                analysisInvalidTargetsInSampleLayout = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_InvalidTargetsInSampleLayout, 10000179);
                analysisLeftThreshold = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_LeftThreshold, 10000016);
                analysisMeltPeakAnalysis = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_MeltPeakAnalysis, 10000017);
                analysisNoHrmTarget = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_NoHrmTarget, 10000161);
                analysisNormalization = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Normalization, 10000018);
                analysisNormalizedData = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_NormalizedData, 10000019);
                analysisNoRotorSelected = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_NoRotorSelected, 10000020);
                analysisNotEnoughFluorescenceAndRunFinished = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_NotEnoughFluorescenceAndRunFinished, 10000021);
                analysisNowRawData = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_NowRawData, 10000022);
                analysisPeakThreshold = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_PeakThreshold, 10000023);
                analysisPercent = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Percent, 10000024);
                analysisRawData = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_RawData, 10000025);
                analysisRemove = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Remove, 10000026);
                analysisRemoveFourth = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_RemoveFourth, 10000027);
                analysisRemoveSecond = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_RemoveSecond, 10000028);
                analysisRemoveThird = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_RemoveThird, 10000029);
                analysisRunNotFinished = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_RunNotFinished, 10000116);
                analysisSlopeCorrection = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_SlopeCorrection, 10000030);
                analysisTarget = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Target, 10000031);
                analysisTargets = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Targets, 10000032);
                analysisTemp = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Temp, 10000033);
                analysisThreshold = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_Threshold, 10000034);
                analysisThresholdCycle = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_ThresholdCycle, 10000035);
                analysisTmThreshold = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_TmThreshold, 10000036);
                analysisTubeSelector = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_TubeSelector, 10000037);
                analysisUseTakeOffCycle = new MessageKey(Labels.ResourceManager, ResourceNames.Analysis_UseTakeOffCycle, 10000038);
                analysisDetailsViewModelDisplayName = new MessageKey(Labels.ResourceManager, ResourceNames.AnalysisDetailsViewModel_DisplayName, 10000123);
                analysisScreenDrawerViewModelDisplayName = new MessageKey(Labels.ResourceManager, ResourceNames.AnalysisScreenDrawerViewModel_DisplayName, 10000124);
                analysisViewModelAnalyzing = new MessageKey(Labels.ResourceManager, ResourceNames.AnalysisViewModel_Analyzing, 10000123);
                commaSeparator = new MessageKey(Labels.ResourceManager, ResourceNames.CommaSeparator, 10000117);
                commaSeparatorWithoutSpace = new MessageKey(Labels.ResourceManager, ResourceNames.CommaSeparator_WithoutSpace, 10000118);
                confidenceLimitValueIsRequired = new MessageKey(Labels.ResourceManager, ResourceNames.ConfidenceLimit_ValueIsRequired, 10000167);
                confidenceLimitValueIsTooHigh = new MessageKey(Labels.ResourceManager, ResourceNames.ConfidenceLimit_ValueIsTooHigh, 10000168);
                confidenceLimitValueIsTooLow = new MessageKey(Labels.ResourceManager, ResourceNames.ConfidenceLimit_ValueIsTooLow, 10000169);
                confidenceLimitExpanderHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ConfidenceLimitExpander_Header, 10000165);
                confidenceLimitExpanderLimitOf = new MessageKey(Labels.ResourceManager, ResourceNames.ConfidenceLimitExpander_LimitOf, 10000166);
                curveTypesHRMData = new MessageKey(Labels.ResourceManager, ResourceNames.CurveTypes_HRMData, 10000138);
                curveTypesHRMDiffData = new MessageKey(Labels.ResourceManager, ResourceNames.CurveTypes_HRMDiffData, 10000171);
                curveTypesHRMNormData = new MessageKey(Labels.ResourceManager, ResourceNames.CurveTypes_HRMNormData, 10000003);
                defaultGenotypeHeterozygous = new MessageKey(Labels.ResourceManager, ResourceNames.DefaultGenotype_Heterozygous, 10000135);
                defaultGenotypeHomozygous = new MessageKey(Labels.ResourceManager, ResourceNames.DefaultGenotype_Homozygous, 10000134);
                defaultGenotypeNone = new MessageKey(Labels.ResourceManager, ResourceNames.DefaultGenotype_None, 10000137);
                defaultGenotypeWildType = new MessageKey(Labels.ResourceManager, ResourceNames.DefaultGenotype_WildType, 10000136);
                differencePlotViewNextGenotype = new MessageKey(Labels.ResourceManager, ResourceNames.DifferencePlotView_NextGenotype, 10000175);
                differencePlotViewPreviousGenotype = new MessageKey(Labels.ResourceManager, ResourceNames.DifferencePlotView_PreviousGenotype, 10000176);
                genotypeTableEmptyGenotypeTable = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTable_EmptyGenotypeTable, 10000143);
                genotypeTableNoValidTarget = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTable_NoValidTarget, 10000146);
                genotypeTableNoValidTargetName = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTable_NoValidTargetName, 10000177);
                genotypeTableViewButtonDescriptionAddGenotype = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_ButtonDescription_AddGenotype, 10000140);
                genotypeTableViewColorPickerAvailableColorsHeaderLbl = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_ColorPicker_AvailableColorsHeader_lbl, 10000138);
                genotypeTableViewColorPickerStandardColorsHeaderLbl = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_ColorPicker_StandardColorsHeader_lbl, 10000139);
                genotypeTableViewGenotypeColumnHeader = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_Genotype_ColumnHeader, 10000132);
                genotypeTableViewGenotypes = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_Genotypes, 10000130);
                genotypeTableViewReferenceTubesColumnHeader = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_ReferenceTubes_ColumnHeader, 10000178);
                genotypeTableViewTarget = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_Target, 10000142);
                genotypeTableViewTubesColetionToStringFormat = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_TubesColetionToString_Format, 10000141);
                genotypeTableViewTubesColetionToStringFormatWithSampleName = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableView_TubesColetionToString_FormatWithSampleName, 10000144);
                genotypeTableViewModelDisplayName = new MessageKey(Labels.ResourceManager, ResourceNames.GenotypeTableViewModel_DisplayName, 10000129);
                graphSelectorCycles = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Cycles, 10000039);
                graphSelectorDataType = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_DataType, 10000040);
                graphSelectorDerivative = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Derivative, 10000041);
                graphSelectorDiffFluorescence = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_DiffFluorescence, 10000172);
                graphSelectorFluorescence = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Fluorescence, 10000042);
                graphSelectorGenotype = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Genotype, 10000173);
                graphSelectorNextTarget = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Next_Target, 10000043);
                graphSelectorNoGenotypesDefinedTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_NoGenotypesDefined_Tooltip, 10000174);
                graphSelectorNormFluorescence = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_NormFluorescence, 10000162);
                graphSelectorPreviousTarget = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Previous_Target, 10000044);
                graphSelectorReplicateMean = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_ReplicateMean, 10000045);
                graphSelectorSelectTubes = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_SelectTubes, 10000046);
                graphSelectorTargets = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Targets, 10000047);
                graphSelectorTemperature = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Temperature, 10000048);
                graphSelectorZoom = new MessageKey(Labels.ResourceManager, ResourceNames.GraphSelector_Zoom, 10000049);
                groupsTablesSampleGroupColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.GroupsTables_SampleGroup_ColHeader, 10000125);
                hyphenSeparator = new MessageKey(Labels.ResourceManager, ResourceNames.HyphenSeparator, 10000119);
                hyphenSeparatorWithoutSpace = new MessageKey(Labels.ResourceManager, ResourceNames.HyphenSeparator_WithoutSpace, 10000120);
                normalizationRegionEndRegionHasToBeAfterStartRegion = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_EndRegionHasToBeAfterStartRegion, 10000159);
                normalizationRegionRegionFromIsOutsideOfTheBounds = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_RegionFromIsOutsideOfTheBounds, 10000155);
                normalizationRegionRegionFromShouldBeLowerThanRegionTo = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_RegionFromShouldBeLowerThanRegionTo, 10000150);
                normalizationRegionRegionsCanNotOverlap = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_RegionsCanNotOverlap, 10000153);
                normalizationRegionRegionsMinimumGapNotMet = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_RegionsMinimumGapNotMet, 10000170);
                normalizationRegionRegionToIsOutsideOfTheBounds = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_RegionToIsOutsideOfTheBounds, 10000154);
                normalizationRegionRegionToShouldBeGreaterThanRegionFrom = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_RegionToShouldBeGreaterThanRegionFrom, 10000152);
                normalizationRegionStartRegionHasToBeBeforeEndRegion = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_StartRegionHasToBeBeforeEndRegion, 10000157);
                normalizationRegionValueIsRequired = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegion_ValueIsRequired, 10000156);
                normalizationRegions = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegions, 10000147);
                normalizationRegionsEnd = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegionsEnd, 10000149);
                normalizationRegionsStart = new MessageKey(Labels.ResourceManager, ResourceNames.NormalizationRegionsStart, 10000148);
                resultsTablesAcquisitionColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_Acquisition_ColHeader, 10000099);
                resultsTablesCqMeanColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_CqMean_ColHeader, 10000100);
                resultsTablesCqSdColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_CqSd_ColHeader, 10000101);
                resultsTablesSampleGroupColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_SampleGroup_ColHeader, 10000104);
                resultsTablesSampleNameColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_SampleName_ColHeader, 10000105);
                resultsTablesSampleTypeColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_SampleType_ColHeader, 10000106);
                resultsTablesTargetColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_Target_ColHeader, 10000107);
                resultsTablesTargetColHeaderToolTip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_Target_ColHeader_ToolTip, 10000108);
                resultsTablesTubeSelectionsColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTables_TubeSelections_ColHeader, 10000109);
                resultsTablesContainerViewGroupsHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesContainerView_GroupsHeader, 10000051);
                resultsTablesContainerViewSamplesHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesContainerView_SamplesHeader, 10000052);
                resultsTablesContainerViewTubesHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesContainerView_TubesHeader, 10000053);
                resultsTablesContainerViewModelDisplayName = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesContainerViewModel_DisplayName, 10000125);
                resultsTablesGroupViewCqMeanColHeaderToolTip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesGroupView_CqMean_ColHeader_ToolTip, 10000054);
                resultsTablesGroupViewCqSdColHeaderToolTip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesGroupView_CqSd_ColHeader_ToolTip, 10000055);
                resultsTablesGroupViewModelDisplayName = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesGroupViewModel_DisplayName, 10000126);
                resultsTablesSamplesViewCqMeanColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_CqMean_ColHeader_Tooltip, 10000057);
                resultsTablesSamplesViewCqSdColHeaderToolTip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_CqSd_ColHeader_ToolTip, 10000058);
                resultsTablesSamplesViewSampleNameColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_SampleName_ColHeader_Tooltip, 10000061);
                resultsTablesSamplesViewSampleTypeColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_SampleType_ColHeader_Tooltip, 10000062);
                resultsTablesSamplesViewSelectedStateAllColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_SelectedState_All_ColHeader_Tooltip, 10000063);
                resultsTablesSamplesViewSelectedStateColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_SelectedState_ColHeader_Tooltip, 10000064);
                resultsTablesSamplesViewSelectedStateElseColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_SelectedState_Else_ColHeader_Tooltip, 10000065);
                resultsTablesSamplesViewSelectedStateNoneColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_SelectedState_None_ColHeader_Tooltip, 10000066);
                resultsTablesSamplesViewStandardDeviationColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_StandardDeviation_ColHeader_Tooltip, 10000067);
                resultsTablesSamplesViewWarningToolTip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesView_Warning_ToolTip, 10000069);
                resultsTablesSamplesViewModelDisplayName = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesSamplesViewModel_DisplayName, 10000127);
                resultsTablesTubesViewAcquisitionColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_Acquisition_ColHeader, 10000070);
                resultsTablesTubesViewColorHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_ColorHeader, 10000072);
                resultsTablesTubesViewCommentColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_Comment_ColHeader, 10000073);
                resultsTablesTubesViewConfidenceColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_Confidence_ColHeader, 10000163);
                resultsTablesTubesViewCqColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_Cq_ColHeader, 10000074);
                resultsTablesTubesViewCqColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_Cq_ColHeader_Tooltip, 10000075);
                resultsTablesTubesViewCurveStyleColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_CurveStyle_ColHeader_Tooltip, 10000076);
                resultsTablesTubesViewGenotypeColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_Genotype_ColHeader, 10000164);
                resultsTablesTubesViewIsSelectedAllColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_IsSelected_All_ColHeader_Tooltip, 10000078);
                resultsTablesTubesViewIsSelectedColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_IsSelected_ColHeader_Tooltip, 10000079);
                resultsTablesTubesViewIsSelectedElseColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_IsSelected_Else_ColHeader_Tooltip, 10000080);
                resultsTablesTubesViewIsSelectedNoneColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_IsSelected_None_ColHeader_Tooltip, 10000081);
                resultsTablesTubesViewLineHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_LineHeader, 10000082);
                resultsTablesTubesViewMeltPeaksColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_MeltPeaks_ColHeader, 10000083);
                resultsTablesTubesViewMeltPeaksColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_MeltPeaks_ColHeader_Tooltip, 10000084);
                resultsTablesTubesViewNameHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_NameHeader, 10000085);
                resultsTablesTubesViewRightPartColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_RightPart_ColHeader, 10000086);
                resultsTablesTubesViewStatusHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_StatusHeader, 10000090);
                resultsTablesTubesViewTargetColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_Target_ColHeader, 10000091);
                resultsTablesTubesViewTubeColorColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_TubeColor_ColHeader_Tooltip, 10000092);
                resultsTablesTubesViewTubeDetailsColHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_TubeDetails_ColHeader, 10000093);
                resultsTablesTubesViewTubeHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_TubeHeader, 10000094);
                resultsTablesTubesViewTubePositionColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_TubePosition_ColHeader_Tooltip, 10000095);
                resultsTablesTubesViewTubeStatusColHeaderTooltip = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_TubeStatus_ColHeader_Tooltip, 10000096);
                resultsTablesTubesViewTypeHeader = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesView_TypeHeader, 10000097);
                resultsTablesTubesViewModelDisplayName = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesTubesViewModel_DisplayName, 10000128);
                resultsTablesViewWaitingText = new MessageKey(Labels.ResourceManager, ResourceNames.ResultsTablesView_WaitingText, 10000098);
                resultTablesIsSelectedTitle = new MessageKey(Labels.ResourceManager, ResourceNames.ResultTables_IsSelected_Title, 10000124);
                slashSeparator = new MessageKey(Labels.ResourceManager, ResourceNames.SlashSeparator, 10000121);
                space = new MessageKey(Labels.ResourceManager, ResourceNames.Space, 10000122);
                stepMarkerAnalysis = new MessageKey(Labels.ResourceManager, ResourceNames.StepMarker_Analysis, 10000110);
                @string = new MessageKey(Labels.ResourceManager, ResourceNames.String, 10000111);
                string1 = new MessageKey(Labels.ResourceManager, ResourceNames.String1, 10000112);
                string2 = new MessageKey(Labels.ResourceManager, ResourceNames.String2, 10000113);
                string3 = new MessageKey(Labels.ResourceManager, ResourceNames.String3, 10000114);
            }
        }
    }
}

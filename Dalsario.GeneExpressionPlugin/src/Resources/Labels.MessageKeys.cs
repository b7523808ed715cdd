namespace Dalsario.GeneExpressionPlugin.Resources
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// The fields behind the message keys of <see cref="Labels"/>: the key properties of Labels.cs read them as
    /// <c>NameKey</c>, those of Labels.ResultsTableMessageKeys.Designer.cs under hidden names; neither part declared
    /// them, nor the <c>Initialize</c> that the constructor of Labels.ResultsTableMessageKeys.Designer.cs calls. Each
    /// key names its resource in the Labels resources.
    /// </summary>
    public partial class Labels
    {
        public partial class MessageKeys
        {
            private static readonly MessageKey Analysis_AnalysisKey = new MessageKey(Labels.ResourceManager, "Analysis_Analysis", 0);
            private static readonly MessageKey Analysis_CalculateAutoThresholdKey = new MessageKey(Labels.ResourceManager, "Analysis_CalculateAutoThreshold", 0);
            private static readonly MessageKey Analysis_CalibratorSampleKey = new MessageKey(Labels.ResourceManager, "Analysis_CalibratorSample", 0);
            private static readonly MessageKey Analysis_CompensateCrosstalkKey = new MessageKey(Labels.ResourceManager, "Analysis_CompensateCrosstalk", 0);
            private static readonly MessageKey Analysis_CqCalculationKey = new MessageKey(Labels.ResourceManager, "Analysis_CqCalculation", 0);
            private static readonly MessageKey Analysis_CropCyclesKey = new MessageKey(Labels.ResourceManager, "Analysis_CropCycles", 0);
            private static readonly MessageKey Analysis_CropCyclesSecondKey = new MessageKey(Labels.ResourceManager, "Analysis_CropCyclesSecond", 0);
            private static readonly MessageKey Analysis_CropCyclesThirdKey = new MessageKey(Labels.ResourceManager, "Analysis_CropCyclesThird", 0);
            private static readonly MessageKey Analysis_DataSmoothingDegreeKey = new MessageKey(Labels.ResourceManager, "Analysis_DataSmoothingDegree", 0);
            private static readonly MessageKey Analysis_DetermineMeltPeaksKey = new MessageKey(Labels.ResourceManager, "Analysis_DetermineMeltPeaks", 0);
            private static readonly MessageKey Analysis_DisplayedNameKey = new MessageKey(Labels.ResourceManager, "Analysis_DisplayedName", 0);
            private static readonly MessageKey Analysis_DynamicTubeKey = new MessageKey(Labels.ResourceManager, "Analysis_DynamicTube", 0);
            private static readonly MessageKey Analysis_FilterDataKey = new MessageKey(Labels.ResourceManager, "Analysis_FilterData", 0);
            private static readonly MessageKey Analysis_FlipSignKey = new MessageKey(Labels.ResourceManager, "Analysis_FlipSign", 0);
            private static readonly MessageKey Analysis_GeneExpressionExpanderKey = new MessageKey(Labels.ResourceManager, "Analysis_GeneExpressionExpander", 0);
            private static readonly MessageKey Analysis_IfTakeOffSmallerThanKey = new MessageKey(Labels.ResourceManager, "Analysis_IfTakeOffSmallerThan", 0);
            private static readonly MessageKey Analysis_Ignore_First_CyclesKey = new MessageKey(Labels.ResourceManager, "Analysis_Ignore_First_Cycles", 0);
            private static readonly MessageKey Analysis_InvalidMeltKey = new MessageKey(Labels.ResourceManager, "Analysis_InvalidMelt", 0);
            private static readonly MessageKey Analysis_LeftThresholdKey = new MessageKey(Labels.ResourceManager, "Analysis_LeftThreshold", 0);
            private static readonly MessageKey Analysis_MeltPeakAnalysisKey = new MessageKey(Labels.ResourceManager, "Analysis_MeltPeakAnalysis", 0);
            private static readonly MessageKey Analysis_NormalizationKey = new MessageKey(Labels.ResourceManager, "Analysis_Normalization", 0);
            private static readonly MessageKey Analysis_NormalizedDataKey = new MessageKey(Labels.ResourceManager, "Analysis_NormalizedData", 0);
            private static readonly MessageKey Analysis_NoRotorSelectedKey = new MessageKey(Labels.ResourceManager, "Analysis_NoRotorSelected", 0);
            private static readonly MessageKey Analysis_NotEnoughFluorescenceAndRunFinishedKey = new MessageKey(Labels.ResourceManager, "Analysis_NotEnoughFluorescenceAndRunFinished", 0);
            private static readonly MessageKey Analysis_NowRawDataKey = new MessageKey(Labels.ResourceManager, "Analysis_NowRawData", 0);
            private static readonly MessageKey Analysis_PeakThresholdKey = new MessageKey(Labels.ResourceManager, "Analysis_PeakThreshold", 0);
            private static readonly MessageKey Analysis_PercentKey = new MessageKey(Labels.ResourceManager, "Analysis_Percent", 0);
            private static readonly MessageKey Analysis_RawDataKey = new MessageKey(Labels.ResourceManager, "Analysis_RawData", 0);
            private static readonly MessageKey Analysis_ReferenceGeneKey = new MessageKey(Labels.ResourceManager, "Analysis_ReferenceGene", 0);
            private static readonly MessageKey Analysis_RemoveKey = new MessageKey(Labels.ResourceManager, "Analysis_Remove", 0);
            private static readonly MessageKey Analysis_RemoveFourthKey = new MessageKey(Labels.ResourceManager, "Analysis_RemoveFourth", 0);
            private static readonly MessageKey Analysis_RemoveSecondKey = new MessageKey(Labels.ResourceManager, "Analysis_RemoveSecond", 0);
            private static readonly MessageKey Analysis_RemoveThirdKey = new MessageKey(Labels.ResourceManager, "Analysis_RemoveThird", 0);
            private static readonly MessageKey Analysis_RunNotFinishedKey = new MessageKey(Labels.ResourceManager, "Analysis_RunNotFinished", 0);
            private static readonly MessageKey Analysis_SamplesKey = new MessageKey(Labels.ResourceManager, "Analysis_Samples", 0);
            private static readonly MessageKey Analysis_SlopeCorrectionKey = new MessageKey(Labels.ResourceManager, "Analysis_SlopeCorrection", 0);
            private static readonly MessageKey Analysis_TargetKey = new MessageKey(Labels.ResourceManager, "Analysis_Target", 0);
            private static readonly MessageKey Analysis_TargetsKey = new MessageKey(Labels.ResourceManager, "Analysis_Targets", 0);
            private static readonly MessageKey Analysis_TempKey = new MessageKey(Labels.ResourceManager, "Analysis_Temp", 0);
            private static readonly MessageKey Analysis_ThresholdKey = new MessageKey(Labels.ResourceManager, "Analysis_Threshold", 0);
            private static readonly MessageKey Analysis_ThresholdCycleKey = new MessageKey(Labels.ResourceManager, "Analysis_ThresholdCycle", 0);
            private static readonly MessageKey Analysis_TmThresholdKey = new MessageKey(Labels.ResourceManager, "Analysis_TmThreshold", 0);
            private static readonly MessageKey Analysis_TubeSelectorKey = new MessageKey(Labels.ResourceManager, "Analysis_TubeSelector", 0);
            private static readonly MessageKey Analysis_UseTakeOffCycleKey = new MessageKey(Labels.ResourceManager, "Analysis_UseTakeOffCycle", 0);
            private static readonly MessageKey AnalysisViewModel_AnalyzingKey = new MessageKey(Labels.ResourceManager, "AnalysisViewModel_Analyzing", 0);
            private static readonly MessageKey CommaSeparatorKey = new MessageKey(Labels.ResourceManager, "CommaSeparator", 0);
            private static readonly MessageKey CommaSeparator_WithoutSpaceKey = new MessageKey(Labels.ResourceManager, "CommaSeparator_WithoutSpace", 0);
            private static readonly MessageKey CurveControl_LinearScaleKey = new MessageKey(Labels.ResourceManager, "CurveControl_LinearScale", 0);
            private static readonly MessageKey CurveControl_LnScaleKey = new MessageKey(Labels.ResourceManager, "CurveControl_LnScale", 0);
            private static readonly MessageKey CurveControl_Log10ScaleKey = new MessageKey(Labels.ResourceManager, "CurveControl_Log10Scale", 0);
            private static readonly MessageKey CurveControl_Log2ScaleKey = new MessageKey(Labels.ResourceManager, "CurveControl_Log2Scale", 0);
            private static readonly MessageKey CustomEfficiency_NoEfficiencyDefinedKey = new MessageKey(Labels.ResourceManager, "CustomEfficiency_NoEfficiencyDefined", 0);
            private static readonly MessageKey CustomEfficiencyView_Cancel_btnKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_Cancel_btn", 0);
            private static readonly MessageKey CustomEfficiencyView_DlgTitleKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_DlgTitle", 0);
            private static readonly MessageKey CustomEfficiencyView_EfficiencyKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_Efficiency", 0);
            private static readonly MessageKey CustomEfficiencyView_Efficiency_unitKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_Efficiency_unit", 0);
            private static readonly MessageKey CustomEfficiencyView_EfficiencyColumn_hdrKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_EfficiencyColumn_hdr", 0);
            private static readonly MessageKey CustomEfficiencyView_OK_btnKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_OK_btn", 0);
            private static readonly MessageKey CustomEfficiencyView_TargetColumn_hdrKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_TargetColumn_hdr", 0);
            private static readonly MessageKey CustomEfficiencyView_TargetTypeColumn_hdrKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_TargetTypeColumn_hdr", 0);
            private static readonly MessageKey CustomEfficiencyView_UseSameEfficiencyAllTargetsKey = new MessageKey(Labels.ResourceManager, "CustomEfficiencyView_UseSameEfficiencyAllTargets", 0);
            private static readonly MessageKey Enum_ScaleRepresentation_LinearKey = new MessageKey(Labels.ResourceManager, "Enum_ScaleRepresentation_Linear", 0);
            private static readonly MessageKey Enum_ScaleRepresentation_Logarithmic10Key = new MessageKey(Labels.ResourceManager, "Enum_ScaleRepresentation_Logarithmic10", 0);
            private static readonly MessageKey Enum_ScaleRepresentation_Logarithmic2Key = new MessageKey(Labels.ResourceManager, "Enum_ScaleRepresentation_Logarithmic2", 0);
            private static readonly MessageKey Enum_ScaleRepresentation_LogarithmicEKey = new MessageKey(Labels.ResourceManager, "Enum_ScaleRepresentation_LogarithmicE", 0);
            private static readonly MessageKey Enum_ScaleRepresentation_NoneKey = new MessageKey(Labels.ResourceManager, "Enum_ScaleRepresentation_None", 0);
            private static readonly MessageKey GeneExpressionAnalysisController_GeneExpressionPluginDetailedReportKey = new MessageKey(Labels.ResourceManager, "GeneExpressionAnalysisController_GeneExpressionPluginDetailedReport", 0);
            private static readonly MessageKey GeneExpressionAnalysisController_GeneExpressionPluginShortReportKey = new MessageKey(Labels.ResourceManager, "GeneExpressionAnalysisController_GeneExpressionPluginShortReport", 0);
            private static readonly MessageKey GeneExpressionAnalysisController_GeneExpressionPluginStandardReportKey = new MessageKey(Labels.ResourceManager, "GeneExpressionAnalysisController_GeneExpressionPluginStandardReport", 0);
            private static readonly MessageKey GeneExpressionExpander_Button_DefineEfficiencyKey = new MessageKey(Labels.ResourceManager, "GeneExpressionExpander_Button_DefineEfficiency", 0);
            private static readonly MessageKey GeneExpressionExpander_Checkbox_defaultEfficiencyKey = new MessageKey(Labels.ResourceManager, "GeneExpressionExpander_Checkbox_defaultEfficiency", 0);
            private static readonly MessageKey GeneExpressionExpanderView_DefineRefGeneKey = new MessageKey(Labels.ResourceManager, "GeneExpressionExpanderView_DefineRefGene", 0);
            private static readonly MessageKey GeneExpressionExpanderView_DefineSamplesKey = new MessageKey(Labels.ResourceManager, "GeneExpressionExpanderView_DefineSamples", 0);
            private static readonly MessageKey GeneExpressionPlot__GroupsResults_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot__GroupsResults_Tooltip", 0);
            private static readonly MessageKey GeneExpressionPlot_ContextMenu_CopyImageToClipboard_lblKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_ContextMenu_CopyImageToClipboard_lbl", 0);
            private static readonly MessageKey GeneExpressionPlot_GroupByKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_GroupBy", 0);
            private static readonly MessageKey GeneExpressionPlot_GroupBySamplesKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_GroupBySamples", 0);
            private static readonly MessageKey GeneExpressionPlot_GroupByTargetsKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_GroupByTargets", 0);
            private static readonly MessageKey GeneExpressionPlot_GroupsResultsKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_GroupsResults", 0);
            private static readonly MessageKey GeneExpressionPlot_GroupsResultsByGroupsKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_GroupsResultsByGroups", 0);
            private static readonly MessageKey GeneExpressionPlot_Legend_SampleGroupsKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_Legend_SampleGroups", 0);
            private static readonly MessageKey GeneExpressionPlot_LinearLabelKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_LinearLabel", 0);
            private static readonly MessageKey GeneExpressionPlot_Log10FoldChangeKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_Log10FoldChange", 0);
            private static readonly MessageKey GeneExpressionPlot_Log2FoldChangeKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_Log2FoldChange", 0);
            private static readonly MessageKey GeneExpressionPlot_LogEFoldChangeKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_LogEFoldChange", 0);
            private static readonly MessageKey GeneExpressionPlot_SamplesResultsKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_SamplesResults", 0);
            private static readonly MessageKey GeneExpressionPlot_Tooltip_FormatKey = new MessageKey(Labels.ResourceManager, "GeneExpressionPlot_Tooltip_Format", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_Acquisition_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_Acquisition_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_Cq_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_Cq_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_CqMean_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_CqMean_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_CqMean_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_CqMean_Tooltip", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_CqSD_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_CqSD_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_CqSD_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_CqSD_Tooltip", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_RQ_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_RQ_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_RQ_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_RQ_Tooltip", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_RQMax_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_RQMax_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_RQMax_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_RQMax_Tooltip", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_RQMin_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_RQMin_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_RQMin_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_RQMin_Tooltip", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_SampleName_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_SampleName_ColHeader", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_SelectedState_Tooltip_AllDeselectedKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_SelectedState_Tooltip_AllDeselected", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_SelectedState_Tooltip_AllSelectedKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_SelectedState_Tooltip_AllSelected", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_SelectedState_Tooltip_NotAllSelectedKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_SelectedState_Tooltip_NotAllSelected", 0);
            private static readonly MessageKey GeneExpressionSamplesTable_Target_ColHeaderKey = new MessageKey(Labels.ResourceManager, "GeneExpressionSamplesTable_Target_ColHeader", 0);
            private static readonly MessageKey GeneExpressionTubesTable_CqMean_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionTubesTable_CqMean_Tooltip", 0);
            private static readonly MessageKey GeneExpressionTubesTable_CqSD_TooltipKey = new MessageKey(Labels.ResourceManager, "GeneExpressionTubesTable_CqSD_Tooltip", 0);
            private static readonly MessageKey GraphContainer_GroupByKey = new MessageKey(Labels.ResourceManager, "GraphContainer_GroupBy", 0);
            private static readonly MessageKey GraphContainer_Next_TargetKey = new MessageKey(Labels.ResourceManager, "GraphContainer_Next_Target", 0);
            private static readonly MessageKey GraphContainer_Previous_TargetKey = new MessageKey(Labels.ResourceManager, "GraphContainer_Previous_Target", 0);
            private static readonly MessageKey GraphContainer_TargetsKey = new MessageKey(Labels.ResourceManager, "GraphContainer_Targets", 0);
            private static readonly MessageKey GraphSelector_CyclesKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Cycles", 0);
            private static readonly MessageKey GraphSelector_DataTypeKey = new MessageKey(Labels.ResourceManager, "GraphSelector_DataType", 0);
            private static readonly MessageKey GraphSelector_DerivativeKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Derivative", 0);
            private static readonly MessageKey GraphSelector_FluorescenceKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Fluorescence", 0);
            private static readonly MessageKey GraphSelector_Next_TargetKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Next_Target", 0);
            private static readonly MessageKey GraphSelector_Previous_TargetKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Previous_Target", 0);
            private static readonly MessageKey GraphSelector_ReplicateMeanKey = new MessageKey(Labels.ResourceManager, "GraphSelector_ReplicateMean", 0);
            private static readonly MessageKey GraphSelector_SelectTubesKey = new MessageKey(Labels.ResourceManager, "GraphSelector_SelectTubes", 0);
            private static readonly MessageKey GraphSelector_TargetsKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Targets", 0);
            private static readonly MessageKey GraphSelector_TemperatureKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Temperature", 0);
            private static readonly MessageKey GraphSelector_ZoomKey = new MessageKey(Labels.ResourceManager, "GraphSelector_Zoom", 0);
            private static readonly MessageKey GroupsTableView_ColumnHeader_CqMean_TooltipKey = new MessageKey(Labels.ResourceManager, "GroupsTableView_ColumnHeader_CqMean_Tooltip", 0);
            private static readonly MessageKey GroupsTableView_ColumnHeader_CqSD_TooltipKey = new MessageKey(Labels.ResourceManager, "GroupsTableView_ColumnHeader_CqSD_Tooltip", 0);
            private static readonly MessageKey GroupsTableView_ColumnHeader_RQMean_TooltipKey = new MessageKey(Labels.ResourceManager, "GroupsTableView_ColumnHeader_RQMean_Tooltip", 0);
            private static readonly MessageKey GroupsTableView_ColumnHeader_RQSD_TooltipKey = new MessageKey(Labels.ResourceManager, "GroupsTableView_ColumnHeader_RQSD_Tooltip", 0);
            private static readonly MessageKey HyphenSeparatorKey = new MessageKey(Labels.ResourceManager, "HyphenSeparator", 0);
            private static readonly MessageKey HyphenSeparator_WithoutSpaceKey = new MessageKey(Labels.ResourceManager, "HyphenSeparator_WithoutSpace", 0);
            private static readonly MessageKey ReferenceGenePlot_Tooltip_Format_GroupsKey = new MessageKey(Labels.ResourceManager, "ReferenceGenePlot_Tooltip_Format_Groups", 0);
            private static readonly MessageKey ReferenceGenePlot_Tooltip_Format_SamplesKey = new MessageKey(Labels.ResourceManager, "ReferenceGenePlot_Tooltip_Format_Samples", 0);
            private static readonly MessageKey ReferenceGenePlot_Tooltip_Format_TubesKey = new MessageKey(Labels.ResourceManager, "ReferenceGenePlot_Tooltip_Format_Tubes", 0);
            private static readonly MessageKey ReferenceGenePlot_YAxisLabel_CqMeanKey = new MessageKey(Labels.ResourceManager, "ReferenceGenePlot_YAxisLabel_CqMean", 0);
            private static readonly MessageKey ReferenceGenePlot_YAxisLabel_CqValueKey = new MessageKey(Labels.ResourceManager, "ReferenceGenePlot_YAxisLabel_CqValue", 0);
            private static readonly MessageKey ReferenceGenePlot_YAxisLabel_SampleCqKey = new MessageKey(Labels.ResourceManager, "ReferenceGenePlot_YAxisLabel_SampleCq", 0);
            private static readonly MessageKey ReferenGenePlot_NoRelativeQuantPlotKey = new MessageKey(Labels.ResourceManager, "ReferenGenePlot_NoRelativeQuantPlot", 0);
            private static readonly MessageKey ResultsTables_Acquisition_ColHeaderKey = new MessageKey(Labels.ResourceManager, "ResultsTables_Acquisition_ColHeader", 0);

            private static MessageKey AEAJDHJOOFKKAFBMMEHOCGMKGJPJJOGLKLHD;
            private static MessageKey CHOJNDGBIPFDALIIDADHAOAAOIOILCJKMEJF;
            private static MessageKey GKJBIBANJJGNFKDLNDOGNBNECBBFMODHCIOO;
            private static MessageKey OCNEHHHEEHCFDGEIOGFFFHAAKPOLGOACFCNI;
            private static MessageKey GDJPKMHNDMODFELCNNADNPICFHCCHGLFMAAD;
            private static MessageKey HJLMEAFDNMJCLNNIDKCDLANEDJLBJKFPFBHG;
            private static MessageKey PIFHADFIKIPNNKBDGBPKCGBCEIFPCBKPGIDF;
            private static MessageKey KNPMENBIALMEHOMMGGKNDEMHMKJGPCPFLMGE;
            private static MessageKey MIMBPNKLIAHLNNPAOMDMGHLGOLMHKLLICDEC;
            private static MessageKey HMKAGPGCAKJAMGOHLNIIOMMAEKOIIGNAAMJD;
            private static MessageKey LCFMNKAIJPGGNDCHOBIEKDBBGKCGDLCFLKAG;
            private static MessageKey JFDGAINAFLKBJLCMNLIIMBFCBJPEDGHOHHKJ;
            private static MessageKey EMNMDLOJGLGEKNOJIMPCCNBNAIKOBHCANMGI;
            private static MessageKey MGPAHALEFNADDFHGOFOKIKKEGIOFJBDBLFLI;
            private static MessageKey OAMAFFCGDPEFPOABAGPGEDLMHCICBMNADKLB;
            private static MessageKey GHNEKPEAKDPPLHLKIHHIMJHCLILIMFHMFGGK;
            private static MessageKey NLFBNCBADJEJAEEHLANJKBNNNECHCGIJGFJP;
            private static MessageKey NHPOLGJMJONONECDGMCDGNEOHHFDLGJFJNHI;
            private static MessageKey EDGBFCEODFHJPJEABIEBIKOOLCMPCMCMMLDO;
            private static MessageKey MGPOMPOLIHOEKHOLKPAKLKPMGNECFDPCIJAA;
            private static MessageKey AMKBCKDGAJPEHOMJIFLBKPEGCAMMBLOLOHEK;
            private static MessageKey IHGCBJJLDCBPKHEGPIICODFMHOFNNHFDMDIF;
            private static MessageKey KPKIHIACKDLPKDLLPDLIONJLHNIAFPPOMIAA;
            private static MessageKey DFFOLCNDKNIJMNCEHCKFIBDJBCLGBNDPJEOG;
            private static MessageKey IOPJGGJNHGIOFEOGODMPHHHPCLOJFPNCJEIE;
            private static MessageKey EHLGNBLPJLPINKHLBIPKJDOMCOBDMMBHPELG;
            private static MessageKey OPJOCJLFEJNONIHPMMBLJJHGKJOHBMNNBOCB;
            private static MessageKey KDANANFMMPONDEJCMJPKHBGCBHBFAGIKCFMB;
            private static MessageKey FCLCOKHCLMLMBGIOAJMODACLNHMIGNMAKAHD;
            private static MessageKey KBFBKHNFLPNMFOMNDFIBLACFBMHCMLLGOOIK;
            private static MessageKey PPOCMDCNLDLBLKPFJNEMDHLNEHNFHIOIODOF;
            private static MessageKey MMCMEMBOGPPGKCAGCNMMDIGODBGPAEKFCPOM;
            private static MessageKey CEKGEDKBJPMGEJGCEABJMHFCEOAGHNLBJDPC;
            private static MessageKey JHOOKODPOHFKLFIGAHLNGKBNBILDNJLODNOK;
            private static MessageKey KKHNDCCCCKFCFFDLNNBKJKBFCNJHIABPIMPE;
            private static MessageKey FPADGPGJGPBJBGHANEPDIMPILLFBELBGIBHH;
            private static MessageKey BMIFHAEIJBPPDBKAEIJBFHHEEKJHCBFMNNJB;
            private static MessageKey IMGAGGPIFEFMPOBACBIFFLJGJBINBFAGPGMA;
            private static MessageKey BIDBBPCDJOCBBFLHPHNKBKEMMFHKCGNOPGHI;
            private static MessageKey MCLMCOGDLHAKCJIBMHKBBDPBOIFKBNPJODIF;
            private static MessageKey ONKGOFLINDLMBDOIINJEEJONKLELNEAOLCLC;
            private static MessageKey OLNMBNIPAJHKMHBFBECCFIFPAPOPGJLMEKHO;
            private static MessageKey AMDFALAOILEHCPILKPBHEFCKPGDKCBALJGBP;
            private static MessageKey HOJBIJNHKALFNNIAFCKECBIGCOBJOIPNEGAK;
            private static MessageKey KIFGOFOCLANMLOKFNCOOJECHLFLHCNJDFGNO;
            private static MessageKey PGLLCOPHKOKJIABJDBONPCJIKFOBNLBNPNPA;
            private static MessageKey GCELGBNLMFJGMANMALHGPFHLJGOLOLHCNIHO;
            private static MessageKey CHEFCFFBPNCAGJGDPAEAMKHCHDGDOJENHMHE;
            private static MessageKey HPOIAJJDNEIKNAPLKKOHADMNKEFCMKEIIGHD;
            private static MessageKey JIMJLAJGKKDECGAEDCIKIGIHPCLLCOIKGBPJ;
            private static MessageKey IOBBMGOBPIGKIFAMGBGCJFHIPDFNEKDGNHBG;
            private static MessageKey LNNGOGLAAJIEMEADBGFNEOKNJMMLOCPHMIIB;
            private static MessageKey KHKEDLCCBEOGDDBFLBLKIAEIDHHLLOBCBGMG;
            private static MessageKey JGFOPLLMGDFONJMJCHOCNEBNEMJDHEGFGAHO;
            private static MessageKey PNJECDJOBDJLINCMADLMKBEHIHHPAGENCMLG;
            private static MessageKey OLMKJGMJDIHDAKAMAILKGMPMLGPDCIHJNJGI;
            private static MessageKey BDOJLGAGEAIEPGFHAAENHBKOPNIFCJDHBBAD;
            private static MessageKey EDDHOGGEBJLIFBEOPPNJGHLLLAIDKFEHOHGB;
            private static MessageKey KADDJNOPLDEHELLNABLGGMEPCHJAPMOJLEDE;
            private static MessageKey IOJNLGAGIDLPCFEFINPJOGGKNMJLBHCFIFAH;
            private static MessageKey MIKEPHDKNOMOPKMDGLGLBBFODMNJAFPGOGLO;
            private static MessageKey EMAAALDABGODGHIHLPLMFMFPAAGEJCIFBAEP;
            private static MessageKey KJKAFADKNEBKENBCBHCHJEDHDGAKMHDHGBAC;

            /// <summary>
            /// Creates the keys of Labels.ResultsTableMessageKeys.Designer.cs once, for the static properties before any instance exists.
            /// </summary>
            static MessageKeys()
            {
                Initialize();
            }

            /// <summary>
            /// Creates the keys read by the properties of Labels.ResultsTableMessageKeys.Designer.cs (the ones already created are kept).
            /// </summary>
            private static void Initialize()
            {
                AEAJDHJOOFKKAFBMMEHOCGMKGJPJJOGLKLHD = AEAJDHJOOFKKAFBMMEHOCGMKGJPJJOGLKLHD ?? new MessageKey(Labels.ResourceManager, "ResultsTables_CqMean_ColHeader", 0);
                CHOJNDGBIPFDALIIDADHAOAAOIOILCJKMEJF = CHOJNDGBIPFDALIIDADHAOAAOIOILCJKMEJF ?? new MessageKey(Labels.ResourceManager, "ResultsTables_CqSd_ColHeader", 0);
                GKJBIBANJJGNFKDLNDOGNBNECBBFMODHCIOO = GKJBIBANJJGNFKDLNDOGNBNECBBFMODHCIOO ?? new MessageKey(Labels.ResourceManager, "ResultsTables_RqMean_ColHeader", 0);
                OCNEHHHEEHCFDGEIOGFFFHAAKPOLGOACFCNI = OCNEHHHEEHCFDGEIOGFFFHAAKPOLGOACFCNI ?? new MessageKey(Labels.ResourceManager, "ResultsTables_RqSd_ColHeader", 0);
                GDJPKMHNDMODFELCNNADNPICFHCCHGLFMAAD = GDJPKMHNDMODFELCNNADNPICFHCCHGLFMAAD ?? new MessageKey(Labels.ResourceManager, "ResultsTables_SampleGroup_ColHeader", 0);
                HJLMEAFDNMJCLNNIDKCDLANEDJLBJKFPFBHG = HJLMEAFDNMJCLNNIDKCDLANEDJLBJKFPFBHG ?? new MessageKey(Labels.ResourceManager, "ResultsTables_SampleName_ColHeader", 0);
                PIFHADFIKIPNNKBDGBPKCGBCEIFPCBKPGIDF = PIFHADFIKIPNNKBDGBPKCGBCEIFPCBKPGIDF ?? new MessageKey(Labels.ResourceManager, "ResultsTables_SampleType_ColHeader", 0);
                KNPMENBIALMEHOMMGGKNDEMHMKJGPCPFLMGE = KNPMENBIALMEHOMMGGKNDEMHMKJGPCPFLMGE ?? new MessageKey(Labels.ResourceManager, "ResultsTables_Target_ColHeader", 0);
                MIMBPNKLIAHLNNPAOMDMGHLGOLMHKLLICDEC = MIMBPNKLIAHLNNPAOMDMGHLGOLMHKLLICDEC ?? new MessageKey(Labels.ResourceManager, "ResultsTables_Target_ColHeader_ToolTip", 0);
                HMKAGPGCAKJAMGOHLNIIOMMAEKOIIGNAAMJD = HMKAGPGCAKJAMGOHLNIIOMMAEKOIIGNAAMJD ?? new MessageKey(Labels.ResourceManager, "ResultsTables_TubeSelections_ColHeader", 0);
                LCFMNKAIJPGGNDCHOBIEKDBBGKCGDLCFLKAG = LCFMNKAIJPGGNDCHOBIEKDBBGKCGDLCFLKAG ?? new MessageKey(Labels.ResourceManager, "ResultsTablesContainerView_GroupsHeader", 0);
                JFDGAINAFLKBJLCMNLIIMBFCBJPEDGHOHHKJ = JFDGAINAFLKBJLCMNLIIMBFCBJPEDGHOHHKJ ?? new MessageKey(Labels.ResourceManager, "ResultsTablesContainerView_SamplesHeader", 0);
                EMNMDLOJGLGEKNOJIMPCCNBNAIKOBHCANMGI = EMNMDLOJGLGEKNOJIMPCCNBNAIKOBHCANMGI ?? new MessageKey(Labels.ResourceManager, "ResultsTablesContainerView_TubesHeader", 0);
                MGPAHALEFNADDFHGOFOKIKKEGIOFJBDBLFLI = MGPAHALEFNADDFHGOFOKIKKEGIOFJBDBLFLI ?? new MessageKey(Labels.ResourceManager, "ResultsTablesGroupView_CqMean_ColHeader_ToolTip", 0);
                OAMAFFCGDPEFPOABAGPGEDLMHCICBMNADKLB = OAMAFFCGDPEFPOABAGPGEDLMHCICBMNADKLB ?? new MessageKey(Labels.ResourceManager, "ResultsTablesGroupView_CqSd_ColHeader_ToolTip", 0);
                GHNEKPEAKDPPLHLKIHHIMJHCLILIMFHMFGGK = GHNEKPEAKDPPLHLKIHHIMJHCLILIMFHMFGGK ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_CqMean_ColHeader_Tooltip", 0);
                NLFBNCBADJEJAEEHLANJKBNNNECHCGIJGFJP = NLFBNCBADJEJAEEHLANJKBNNNECHCGIJGFJP ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_CqSd_ColHeader_ToolTip", 0);
                NHPOLGJMJONONECDGMCDGNEOHHFDLGJFJNHI = NHPOLGJMJONONECDGMCDGNEOHHFDLGJFJNHI ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_SampleGroups_ColHeader_Tooltip", 0);
                EDGBFCEODFHJPJEABIEBIKOOLCMPCMCMMLDO = EDGBFCEODFHJPJEABIEBIKOOLCMPCMCMMLDO ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_SampleName_ColHeader_Tooltip", 0);
                MGPOMPOLIHOEKHOLKPAKLKPMGNECFDPCIJAA = MGPOMPOLIHOEKHOLKPAKLKPMGNECFDPCIJAA ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_SampleType_ColHeader_Tooltip", 0);
                AMKBCKDGAJPEHOMJIFLBKPEGCAMMBLOLOHEK = AMKBCKDGAJPEHOMJIFLBKPEGCAMMBLOLOHEK ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_SelectedState_All_ColHeader_Tooltip", 0);
                IHGCBJJLDCBPKHEGPIICODFMHOFNNHFDMDIF = IHGCBJJLDCBPKHEGPIICODFMHOFNNHFDMDIF ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_SelectedState_ColHeader_Tooltip", 0);
                KPKIHIACKDLPKDLLPDLIONJLHNIAFPPOMIAA = KPKIHIACKDLPKDLLPDLIONJLHNIAFPPOMIAA ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_SelectedState_Else_ColHeader_Tooltip", 0);
                DFFOLCNDKNIJMNCEHCKFIBDJBCLGBNDPJEOG = DFFOLCNDKNIJMNCEHCKFIBDJBCLGBNDPJEOG ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_SelectedState_None_ColHeader_Tooltip", 0);
                IOPJGGJNHGIOFEOGODMPHHHPCLOJFPNCJEIE = IOPJGGJNHGIOFEOGODMPHHHPCLOJFPNCJEIE ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_StandardDeviation_ColHeader_Tooltip", 0);
                EHLGNBLPJLPINKHLBIPKJDOMCOBDMMBHPELG = EHLGNBLPJLPINKHLBIPKJDOMCOBDMMBHPELG ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_TargetName_ColHeader_Tooltip", 0);
                OPJOCJLFEJNONIHPMMBLJJHGKJOHBMNNBOCB = OPJOCJLFEJNONIHPMMBLJJHGKJOHBMNNBOCB ?? new MessageKey(Labels.ResourceManager, "ResultsTablesSamplesView_Warning_ToolTip", 0);
                KDANANFMMPONDEJCMJPKHBGCBHBFAGIKCFMB = KDANANFMMPONDEJCMJPKHBGCBHBFAGIKCFMB ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_Acquisition_ColHeader", 0);
                FCLCOKHCLMLMBGIOAJMODACLNHMIGNMAKAHD = FCLCOKHCLMLMBGIOAJMODACLNHMIGNMAKAHD ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_ColorHeader", 0);
                KBFBKHNFLPNMFOMNDFIBLACFBMHCMLLGOOIK = KBFBKHNFLPNMFOMNDFIBLACFBMHCMLLGOOIK ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_Comment_ColHeader", 0);
                PPOCMDCNLDLBLKPFJNEMDHLNEHNFHIOIODOF = PPOCMDCNLDLBLKPFJNEMDHLNEHNFHIOIODOF ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_Cq_ColHeader", 0);
                MMCMEMBOGPPGKCAGCNMMDIGODBGPAEKFCPOM = MMCMEMBOGPPGKCAGCNMMDIGODBGPAEKFCPOM ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_Cq_ColHeader_Tooltip", 0);
                CEKGEDKBJPMGEJGCEABJMHFCEOAGHNLBJDPC = CEKGEDKBJPMGEJGCEABJMHFCEOAGHNLBJDPC ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_CurveStyle_ColHeader_Tooltip", 0);
                JHOOKODPOHFKLFIGAHLNGKBNBILDNJLODNOK = JHOOKODPOHFKLFIGAHLNGKBNBILDNJLODNOK ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_IsSelected_All_ColHeader_Tooltip", 0);
                KKHNDCCCCKFCFFDLNNBKJKBFCNJHIABPIMPE = KKHNDCCCCKFCFFDLNNBKJKBFCNJHIABPIMPE ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_IsSelected_ColHeader_Tooltip", 0);
                FPADGPGJGPBJBGHANEPDIMPILLFBELBGIBHH = FPADGPGJGPBJBGHANEPDIMPILLFBELBGIBHH ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_IsSelected_Else_ColHeader_Tooltip", 0);
                BMIFHAEIJBPPDBKAEIJBFHHEEKJHCBFMNNJB = BMIFHAEIJBPPDBKAEIJBFHHEEKJHCBFMNNJB ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_IsSelected_None_ColHeader_Tooltip", 0);
                IMGAGGPIFEFMPOBACBIFFLJGJBINBFAGPGMA = IMGAGGPIFEFMPOBACBIFFLJGJBINBFAGPGMA ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_LineHeader", 0);
                BIDBBPCDJOCBBFLHPHNKBKEMMFHKCGNOPGHI = BIDBBPCDJOCBBFLHPHNKBKEMMFHKCGNOPGHI ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_MeltPeaks_ColHeader", 0);
                MCLMCOGDLHAKCJIBMHKBBDPBOIFKBNPJODIF = MCLMCOGDLHAKCJIBMHKBBDPBOIFKBNPJODIF ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_MeltPeaks_ColHeader_Tooltip", 0);
                ONKGOFLINDLMBDOIINJEEJONKLELNEAOLCLC = ONKGOFLINDLMBDOIINJEEJONKLELNEAOLCLC ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_NameHeader", 0);
                OLNMBNIPAJHKMHBFBECCFIFPAPOPGJLMEKHO = OLNMBNIPAJHKMHBFBECCFIFPAPOPGJLMEKHO ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_RightPart_ColHeader", 0);
                AMDFALAOILEHCPILKPBHEFCKPGDKCBALJGBP = AMDFALAOILEHCPILKPBHEFCKPGDKCBALJGBP ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_SampleType_ColHeader_Tooltip", 0);
                HOJBIJNHKALFNNIAFCKECBIGCOBJOIPNEGAK = HOJBIJNHKALFNNIAFCKECBIGCOBJOIPNEGAK ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_StatusHeader", 0);
                KIFGOFOCLANMLOKFNCOOJECHLFLHCNJDFGNO = KIFGOFOCLANMLOKFNCOOJECHLFLHCNJDFGNO ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_Target_ColHeader", 0);
                PGLLCOPHKOKJIABJDBONPCJIKFOBNLBNPNPA = PGLLCOPHKOKJIABJDBONPCJIKFOBNLBNPNPA ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_TubeColor_ColHeader_Tooltip", 0);
                GCELGBNLMFJGMANMALHGPFHLJGOLOLHCNIHO = GCELGBNLMFJGMANMALHGPFHLJGOLOLHCNIHO ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_TubeDetails_ColHeader", 0);
                CHEFCFFBPNCAGJGDPAEAMKHCHDGDOJENHMHE = CHEFCFFBPNCAGJGDPAEAMKHCHDGDOJENHMHE ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_TubeHeader", 0);
                HPOIAJJDNEIKNAPLKKOHADMNKEFCMKEIIGHD = HPOIAJJDNEIKNAPLKKOHADMNKEFCMKEIIGHD ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_TubePosition_ColHeader_Tooltip", 0);
                JIMJLAJGKKDECGAEDCIKIGIHPCLLCOIKGBPJ = JIMJLAJGKKDECGAEDCIKIGIHPCLLCOIKGBPJ ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_TubeStatus_ColHeader_Tooltip", 0);
                IOBBMGOBPIGKIFAMGBGCJFHIPDFNEKDGNHBG = IOBBMGOBPIGKIFAMGBGCJFHIPDFNEKDGNHBG ?? new MessageKey(Labels.ResourceManager, "ResultsTablesTubesView_TypeHeader", 0);
                LNNGOGLAAJIEMEADBGFNEOKNJMMLOCPHMIIB = LNNGOGLAAJIEMEADBGFNEOKNJMMLOCPHMIIB ?? new MessageKey(Labels.ResourceManager, "ResultsTablesView_WaitingText", 0);
                KHKEDLCCBEOGDDBFLBLKIAEIDHHLLOBCBGMG = KHKEDLCCBEOGDDBFLBLKIAEIDHHLLOBCBGMG ?? new MessageKey(Labels.ResourceManager, "ResultTables_IsSelected_Title", 0);
                JGFOPLLMGDFONJMJCHOCNEBNEMJDHEGFGAHO = JGFOPLLMGDFONJMJCHOCNEBNEMJDHEGFGAHO ?? new MessageKey(Labels.ResourceManager, "SlashSeparator", 0);
                PNJECDJOBDJLINCMADLMKBEHIHHPAGENCMLG = PNJECDJOBDJLINCMADLMKBEHIHHPAGENCMLG ?? new MessageKey(Labels.ResourceManager, "Space", 0);
                OLMKJGMJDIHDAKAMAILKGMPMLGPDCIHJNJGI = OLMKJGMJDIHDAKAMAILKGMPMLGPDCIHJNJGI ?? new MessageKey(Labels.ResourceManager, "StepMarker_Analysis", 0);
                BDOJLGAGEAIEPGFHAAENHBKOPNIFCJDHBBAD = BDOJLGAGEAIEPGFHAAENHBKOPNIFCJDHBBAD ?? new MessageKey(Labels.ResourceManager, "String", 0);
                EDDHOGGEBJLIFBEOPPNJGHLLLAIDKFEHOHGB = EDDHOGGEBJLIFBEOPPNJGHLLLAIDKFEHOHGB ?? new MessageKey(Labels.ResourceManager, "String1", 0);
                KADDJNOPLDEHELLNABLGGMEPCHJAPMOJLEDE = KADDJNOPLDEHELLNABLGGMEPCHJAPMOJLEDE ?? new MessageKey(Labels.ResourceManager, "String2", 0);
                IOJNLGAGIDLPCFEFINPJOGGKNMJLBHCFIFAH = IOJNLGAGIDLPCFEFINPJOGGKNMJLBHCFIFAH ?? new MessageKey(Labels.ResourceManager, "String3", 0);
                MIKEPHDKNOMOPKMDGLGLBBFODMNJAFPGOGLO = MIKEPHDKNOMOPKMDGLGLBBFODMNJAFPGOGLO ?? new MessageKey(Labels.ResourceManager, "TubeSampleGroupEnum_Groups", 0);
                EMAAALDABGODGHIHLPLMFMFPAAGEJCIFBAEP = EMAAALDABGODGHIHLPLMFMFPAAGEJCIFBAEP ?? new MessageKey(Labels.ResourceManager, "TubeSampleGroupEnum_Samples", 0);
                KJKAFADKNEBKENBCBHCHJEDHDGAKMHDHGBAC = KJKAFADKNEBKENBCBHCHJEDHDGAKMHDHGBAC ?? new MessageKey(Labels.ResourceManager, "TubeSampleGroupEnum_Tubes", 0);
            }
        }
    }
}

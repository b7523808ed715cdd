namespace Dalsario.HRMPlugin.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SubReportTranslation {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static object resourceManLock;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public SubReportTranslation() {
        }
        
        public static object InternalSyncObject {
            get {
                if (global::System.Object.ReferenceEquals(resourceManLock, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref resourceManLock, new object(), null);
                }
                return resourceManLock;
            }
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    lock (global::Dalsario.HRMPlugin.Resources.SubReportTranslation.InternalSyncObject) {
                        if (object.ReferenceEquals(resourceMan, null)) {
                            global::System.Threading.Interlocked.Exchange(ref resourceMan, new global::System.Resources.ResourceManager("Dalsario.HRMPlugin.Resources.SubReportTranslation", typeof(SubReportTranslation).Assembly));
                        }
                    }
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string TranslateIgnorefirstCycles {
            get {
                return ResourceManager.GetString("TranslateIgnorefirstCycles", resourceCulture);
            }
        }
        
        public static string TranslationAcquisition {
            get {
                return ResourceManager.GetString("TranslationAcquisition", resourceCulture);
            }
        }
        
        public static string TranslationAcquistion {
            get {
                return ResourceManager.GetString("TranslationAcquistion", resourceCulture);
            }
        }
        
        public static string TranslationAdjustTakeOffPoints {
            get {
                return ResourceManager.GetString("TranslationAdjustTakeOffPoints", resourceCulture);
            }
        }
        
        public static string TranslationAnalysisSettings {
            get {
                return ResourceManager.GetString("TranslationAnalysisSettings", resourceCulture);
            }
        }
        
        public static string TranslationB {
            get {
                return ResourceManager.GetString("TranslationB", resourceCulture);
            }
        }
        
        public static string TranslationComment {
            get {
                return ResourceManager.GetString("TranslationComment", resourceCulture);
            }
        }
        
        public static string TranslationConfidence {
            get {
                return ResourceManager.GetString("TranslationConfidence", resourceCulture);
            }
        }
        
        public static string TranslationConfidenceLimitResults {
            get {
                return ResourceManager.GetString("TranslationConfidenceLimitResults", resourceCulture);
            }
        }
        
        public static string TranslationCq {
            get {
                return ResourceManager.GetString("TranslationCq", resourceCulture);
            }
        }
        
        public static string TranslationCqCalculation {
            get {
                return ResourceManager.GetString("TranslationCqCalculation", resourceCulture);
            }
        }
        
        public static string TranslationCqMean {
            get {
                return ResourceManager.GetString("TranslationCqMean", resourceCulture);
            }
        }
        
        public static string TranslationCqSD {
            get {
                return ResourceManager.GetString("TranslationCqSD", resourceCulture);
            }
        }
        
        public static string TranslationCropCycles {
            get {
                return ResourceManager.GetString("TranslationCropCycles", resourceCulture);
            }
        }
        
        public static string TranslationDetailedReport {
            get {
                return ResourceManager.GetString("TranslationDetailedReport", resourceCulture);
            }
        }
        
        public static string TranslationDetermineMeltPeaks {
            get {
                return ResourceManager.GetString("TranslationDetermineMeltPeaks", resourceCulture);
            }
        }
        
        public static string TranslationDigitalFilter {
            get {
                return ResourceManager.GetString("TranslationDigitalFilter", resourceCulture);
            }
        }
        
        public static string TranslationDynamicTube {
            get {
                return ResourceManager.GetString("TranslationDynamicTube", resourceCulture);
            }
        }
        
        public static string TranslationEfficiency {
            get {
                return ResourceManager.GetString("TranslationEfficiency", resourceCulture);
            }
        }
        
        public static string TranslationFilterData {
            get {
                return ResourceManager.GetString("TranslationFilterData", resourceCulture);
            }
        }
        
        public static string TranslationFlagOverview {
            get {
                return ResourceManager.GetString("TranslationFlagOverview", resourceCulture);
            }
        }
        
        public static string TranslationFrom {
            get {
                return ResourceManager.GetString("TranslationFrom", resourceCulture);
            }
        }
        
        public static string TranslationGenotype {
            get {
                return ResourceManager.GetString("TranslationGenotype", resourceCulture);
            }
        }
        
        public static string TranslationGenotypesNameResults {
            get {
                return ResourceManager.GetString("TranslationGenotypesNameResults", resourceCulture);
            }
        }
        
        public static string TranslationGenotypesResults {
            get {
                return ResourceManager.GetString("TranslationGenotypesResults", resourceCulture);
            }
        }
        
        public static string TranslationGenotypesTargetResults {
            get {
                return ResourceManager.GetString("TranslationGenotypesTargetResults", resourceCulture);
            }
        }
        
        public static string TranslationGroupsResults {
            get {
                return ResourceManager.GetString("TranslationGroupsResults", resourceCulture);
            }
        }
        
        public static string TranslationGroupsResultsName {
            get {
                return ResourceManager.GetString("TranslationGroupsResultsName", resourceCulture);
            }
        }
        
        public static string TranslationHRMDiffPlot {
            get {
                return ResourceManager.GetString("TranslationHRMDiffPlot", resourceCulture);
            }
        }
        
        public static string TranslationHRMNormPlot {
            get {
                return ResourceManager.GetString("TranslationHRMNormPlot", resourceCulture);
            }
        }
        
        public static string TranslationHRMPlot {
            get {
                return ResourceManager.GetString("TranslationHRMPlot", resourceCulture);
            }
        }
        
        public static string TranslationHrmPlotEndRegion {
            get {
                return ResourceManager.GetString("TranslationHrmPlotEndRegion", resourceCulture);
            }
        }
        
        public static string TranslationHrmPlotStartRegion {
            get {
                return ResourceManager.GetString("TranslationHrmPlotStartRegion", resourceCulture);
            }
        }
        
        public static string TranslationHrmPlotTarget {
            get {
                return ResourceManager.GetString("TranslationHrmPlotTarget", resourceCulture);
            }
        }
        
        public static string TranslationIgnoreFirst {
            get {
                return ResourceManager.GetString("TranslationIgnoreFirst", resourceCulture);
            }
        }
        
        public static string TranslationIgnoreFirstCycles {
            get {
                return ResourceManager.GetString("TranslationIgnoreFirstCycles", resourceCulture);
            }
        }
        
        public static string TranslationLeftThreshold {
            get {
                return ResourceManager.GetString("TranslationLeftThreshold", resourceCulture);
            }
        }
        
        public static string TranslationM {
            get {
                return ResourceManager.GetString("TranslationM", resourceCulture);
            }
        }
        
        public static string TranslationMeltCurvePlot {
            get {
                return ResourceManager.GetString("TranslationMeltCurvePlot", resourceCulture);
            }
        }
        
        public static string TranslationMeltPeakAnalysis {
            get {
                return ResourceManager.GetString("TranslationMeltPeakAnalysis", resourceCulture);
            }
        }
        
        public static string TranslationMeltPeakCurvePlot {
            get {
                return ResourceManager.GetString("TranslationMeltPeakCurvePlot", resourceCulture);
            }
        }
        
        public static string TranslationMeltTemperature {
            get {
                return ResourceManager.GetString("TranslationMeltTemperature", resourceCulture);
            }
        }
        
        public static string TranslationNoiseSlopeCorrection {
            get {
                return ResourceManager.GetString("TranslationNoiseSlopeCorrection", resourceCulture);
            }
        }
        
        public static string TranslationNormalisationMethod {
            get {
                return ResourceManager.GetString("TranslationNormalisationMethod", resourceCulture);
            }
        }
        
        public static string TranslationNormalization {
            get {
                return ResourceManager.GetString("TranslationNormalization", resourceCulture);
            }
        }
        
        public static string TranslationNormalizedAmplificationPlot {
            get {
                return ResourceManager.GetString("TranslationNormalizedAmplificationPlot", resourceCulture);
            }
        }
        
        public static string TranslationNormRegion {
            get {
                return ResourceManager.GetString("TranslationNormRegion", resourceCulture);
            }
        }
        
        public static string TranslationNoTemplateControlThreshold {
            get {
                return ResourceManager.GetString("TranslationNoTemplateControlThreshold", resourceCulture);
            }
        }
        
        public static string TranslationPeakThreshold {
            get {
                return ResourceManager.GetString("TranslationPeakThreshold", resourceCulture);
            }
        }
        
        public static string TranslationR2Value {
            get {
                return ResourceManager.GetString("TranslationR2Value", resourceCulture);
            }
        }
        
        public static string TranslationRawAmplificationPlot {
            get {
                return ResourceManager.GetString("TranslationRawAmplificationPlot", resourceCulture);
            }
        }
        
        public static string TranslationReactionEfficiency {
            get {
                return ResourceManager.GetString("TranslationReactionEfficiency", resourceCulture);
            }
        }
        
        public static string TranslationReactionEfficiencyThreshold {
            get {
                return ResourceManager.GetString("TranslationReactionEfficiencyThreshold", resourceCulture);
            }
        }
        
        public static string TranslationReferenceTubes {
            get {
                return ResourceManager.GetString("TranslationReferenceTubes", resourceCulture);
            }
        }
        
        public static string TranslationResultTable {
            get {
                return ResourceManager.GetString("TranslationResultTable", resourceCulture);
            }
        }
        
        public static string TranslationRValue {
            get {
                return ResourceManager.GetString("TranslationRValue", resourceCulture);
            }
        }
        
        public static string TranslationSampleCq {
            get {
                return ResourceManager.GetString("TranslationSampleCq", resourceCulture);
            }
        }
        
        public static string TranslationSampleGroup {
            get {
                return ResourceManager.GetString("TranslationSampleGroup", resourceCulture);
            }
        }
        
        public static string TranslationSampleGroups {
            get {
                return ResourceManager.GetString("TranslationSampleGroups", resourceCulture);
            }
        }
        
        public static string TranslationSampleName {
            get {
                return ResourceManager.GetString("TranslationSampleName", resourceCulture);
            }
        }
        
        public static string TranslationSamplePage {
            get {
                return ResourceManager.GetString("TranslationSamplePage", resourceCulture);
            }
        }
        
        public static string TranslationSamplesResults {
            get {
                return ResourceManager.GetString("TranslationSamplesResults", resourceCulture);
            }
        }
        
        public static string TranslationSampleType {
            get {
                return ResourceManager.GetString("TranslationSampleType", resourceCulture);
            }
        }
        
        public static string TranslationShortReport {
            get {
                return ResourceManager.GetString("TranslationShortReport", resourceCulture);
            }
        }
        
        public static string TranslationStandardCurve1 {
            get {
                return ResourceManager.GetString("TranslationStandardCurve1", resourceCulture);
            }
        }
        
        public static string TranslationStandardCurve2 {
            get {
                return ResourceManager.GetString("TranslationStandardCurve2", resourceCulture);
            }
        }
        
        public static string TranslationStandardCurveImported {
            get {
                return ResourceManager.GetString("TranslationStandardCurveImported", resourceCulture);
            }
        }
        
        public static string TranslationStandardReport {
            get {
                return ResourceManager.GetString("TranslationStandardReport", resourceCulture);
            }
        }
        
        public static string TranslationTakeoff {
            get {
                return ResourceManager.GetString("TranslationTakeoff", resourceCulture);
            }
        }
        
        public static string TranslationTarget {
            get {
                return ResourceManager.GetString("TranslationTarget", resourceCulture);
            }
        }
        
        public static string TranslationThreshold {
            get {
                return ResourceManager.GetString("TranslationThreshold", resourceCulture);
            }
        }
        
        public static string TranslationTmThreshold {
            get {
                return ResourceManager.GetString("TranslationTmThreshold", resourceCulture);
            }
        }
        
        public static string TranslationTube {
            get {
                return ResourceManager.GetString("TranslationTube", resourceCulture);
            }
        }
        
        public static string TranslationTubeResults {
            get {
                return ResourceManager.GetString("TranslationTubeResults", resourceCulture);
            }
        }
        
        public static string TranslationTubesResults {
            get {
                return ResourceManager.GetString("TranslationTubesResults", resourceCulture);
            }
        }

		public class ResourceNames
		{
			public const string TranslateIgnorefirstCycles = "TranslateIgnorefirstCycles";
			public const string TranslationAcquisition = "TranslationAcquisition";
			public const string TranslationAcquistion = "TranslationAcquistion";
			public const string TranslationAdjustTakeOffPoints = "TranslationAdjustTakeOffPoints";
			public const string TranslationAnalysisSettings = "TranslationAnalysisSettings";
			public const string TranslationB = "TranslationB";
			public const string TranslationComment = "TranslationComment";
			public const string TranslationConfidence = "TranslationConfidence";
			public const string TranslationConfidenceLimitResults = "TranslationConfidenceLimitResults";
			public const string TranslationCq = "TranslationCq";
			public const string TranslationCqCalculation = "TranslationCqCalculation";
			public const string TranslationCqMean = "TranslationCqMean";
			public const string TranslationCqSD = "TranslationCqSD";
			public const string TranslationCropCycles = "TranslationCropCycles";
			public const string TranslationDetailedReport = "TranslationDetailedReport";
			public const string TranslationDetermineMeltPeaks = "TranslationDetermineMeltPeaks";
			public const string TranslationDigitalFilter = "TranslationDigitalFilter";
			public const string TranslationDynamicTube = "TranslationDynamicTube";
			public const string TranslationEfficiency = "TranslationEfficiency";
			public const string TranslationFilterData = "TranslationFilterData";
			public const string TranslationFlagOverview = "TranslationFlagOverview";
			public const string TranslationFrom = "TranslationFrom";
			public const string TranslationGenotype = "TranslationGenotype";
			public const string TranslationGenotypesNameResults = "TranslationGenotypesNameResults";
			public const string TranslationGenotypesResults = "TranslationGenotypesResults";
			public const string TranslationGenotypesTargetResults = "TranslationGenotypesTargetResults";
			public const string TranslationGroupsResults = "TranslationGroupsResults";
			public const string TranslationGroupsResultsName = "TranslationGroupsResultsName";
			public const string TranslationHRMDiffPlot = "TranslationHRMDiffPlot";
			public const string TranslationHRMNormPlot = "TranslationHRMNormPlot";
			public const string TranslationHRMPlot = "TranslationHRMPlot";
			public const string TranslationHrmPlotEndRegion = "TranslationHrmPlotEndRegion";
			public const string TranslationHrmPlotStartRegion = "TranslationHrmPlotStartRegion";
			public const string TranslationHrmPlotTarget = "TranslationHrmPlotTarget";
			public const string TranslationIgnoreFirst = "TranslationIgnoreFirst";
			public const string TranslationIgnoreFirstCycles = "TranslationIgnoreFirstCycles";
			public const string TranslationLeftThreshold = "TranslationLeftThreshold";
			public const string TranslationM = "TranslationM";
			public const string TranslationMeltCurvePlot = "TranslationMeltCurvePlot";
			public const string TranslationMeltPeakAnalysis = "TranslationMeltPeakAnalysis";
			public const string TranslationMeltPeakCurvePlot = "TranslationMeltPeakCurvePlot";
			public const string TranslationMeltTemperature = "TranslationMeltTemperature";
			public const string TranslationNoiseSlopeCorrection = "TranslationNoiseSlopeCorrection";
			public const string TranslationNormalisationMethod = "TranslationNormalisationMethod";
			public const string TranslationNormalization = "TranslationNormalization";
			public const string TranslationNormalizedAmplificationPlot = "TranslationNormalizedAmplificationPlot";
			public const string TranslationNormRegion = "TranslationNormRegion";
			public const string TranslationNoTemplateControlThreshold = "TranslationNoTemplateControlThreshold";
			public const string TranslationPeakThreshold = "TranslationPeakThreshold";
			public const string TranslationR2Value = "TranslationR2Value";
			public const string TranslationRawAmplificationPlot = "TranslationRawAmplificationPlot";
			public const string TranslationReactionEfficiency = "TranslationReactionEfficiency";
			public const string TranslationReactionEfficiencyThreshold = "TranslationReactionEfficiencyThreshold";
			public const string TranslationReferenceTubes = "TranslationReferenceTubes";
			public const string TranslationResultTable = "TranslationResultTable";
			public const string TranslationRValue = "TranslationRValue";
			public const string TranslationSampleCq = "TranslationSampleCq";
			public const string TranslationSampleGroup = "TranslationSampleGroup";
			public const string TranslationSampleGroups = "TranslationSampleGroups";
			public const string TranslationSampleName = "TranslationSampleName";
			public const string TranslationSamplePage = "TranslationSamplePage";
			public const string TranslationSamplesResults = "TranslationSamplesResults";
			public const string TranslationSampleType = "TranslationSampleType";
			public const string TranslationShortReport = "TranslationShortReport";
			public const string TranslationStandardCurve1 = "TranslationStandardCurve1";
			public const string TranslationStandardCurve2 = "TranslationStandardCurve2";
			public const string TranslationStandardCurveImported = "TranslationStandardCurveImported";
			public const string TranslationStandardReport = "TranslationStandardReport";
			public const string TranslationTakeoff = "TranslationTakeoff";
			public const string TranslationTarget = "TranslationTarget";
			public const string TranslationThreshold = "TranslationThreshold";
			public const string TranslationTmThreshold = "TranslationTmThreshold";
			public const string TranslationTube = "TranslationTube";
			public const string TranslationTubeResults = "TranslationTubeResults";
			public const string TranslationTubesResults = "TranslationTubesResults";
		}

		public class MessageKeys
		{

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translateIgnorefirstCycles;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationAcquisition;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationAcquistion;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationAdjustTakeOffPoints;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationAnalysisSettings;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationB;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationComment;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationConfidence;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationConfidenceLimitResults;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationCq;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationCqCalculation;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationCqMean;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationCqSD;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationCropCycles;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationDetailedReport;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationDetermineMeltPeaks;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationDigitalFilter;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationDynamicTube;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationEfficiency;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationFilterData;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationFlagOverview;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationFrom;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationGenotype;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationGenotypesNameResults;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationGenotypesResults;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationGenotypesTargetResults;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationGroupsResults;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationGroupsResultsName;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationHRMDiffPlot;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationHRMNormPlot;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationHRMPlot;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationHrmPlotEndRegion;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationHrmPlotStartRegion;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationHrmPlotTarget;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationIgnoreFirst;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationIgnoreFirstCycles;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationLeftThreshold;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationM;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationMeltCurvePlot;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationMeltPeakAnalysis;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationMeltPeakCurvePlot;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationMeltTemperature;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationNoiseSlopeCorrection;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationNormalisationMethod;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationNormalization;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationNormalizedAmplificationPlot;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationNormRegion;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationNoTemplateControlThreshold;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationPeakThreshold;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationR2Value;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationRawAmplificationPlot;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationReactionEfficiency;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationReactionEfficiencyThreshold;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationReferenceTubes;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationResultTable;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationRValue;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationSampleCq;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationSampleGroup;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationSampleGroups;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationSampleName;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationSamplePage;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationSamplesResults;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationSampleType;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationShortReport;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationStandardCurve1;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationStandardCurve2;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationStandardCurveImported;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationStandardReport;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationTakeoff;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationTarget;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationThreshold;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationTmThreshold;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationTube;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationTubeResults;

			private static Ralsatra.ApplicationFramework.Internationalization.MessageKey translationTubesResults;

			static MessageKeys()
			{
				translateIgnorefirstCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslateIgnorefirstCycles, 20024043);
				translationAcquisition = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationAcquisition, 20024034);
				translationAcquistion = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationAcquistion, 20024032);
				translationAdjustTakeOffPoints = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationAdjustTakeOffPoints, 20024044);
				translationAnalysisSettings = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationAnalysisSettings, 20024000);
				translationB = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationB, 20024001);
				translationComment = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationComment, 20024071);
				translationConfidence = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationConfidence, 20024070);
				translationConfidenceLimitResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationConfidenceLimitResults, 20024074);
				translationCq = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationCq, 20024033);
				translationCqCalculation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationCqCalculation, 20024053);
				translationCqMean = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationCqMean, 20024035);
				translationCqSD = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationCqSD, 20024036);
				translationCropCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationCropCycles, 20024049);
				translationDetailedReport = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationDetailedReport, 20024002);
				translationDetermineMeltPeaks = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationDetermineMeltPeaks, 20024050);
				translationDigitalFilter = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationDigitalFilter, 20024003);
				translationDynamicTube = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationDynamicTube, 20024048);
				translationEfficiency = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationEfficiency, 20024037);
				translationFilterData = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationFilterData, 20024051);
				translationFlagOverview = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationFlagOverview, 20024004);
				translationFrom = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationFrom, 20024080);
				translationGenotype = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationGenotype, 20024069);
				translationGenotypesNameResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationGenotypesNameResults, 20024062);
				translationGenotypesResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationGenotypesResults, 20024060);
				translationGenotypesTargetResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationGenotypesTargetResults, 20024061);
				translationGroupsResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationGroupsResults, 20024057);
				translationGroupsResultsName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationGroupsResultsName, 20024058);
				translationHRMDiffPlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationHRMDiffPlot, 20024078);
				translationHRMNormPlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationHRMNormPlot, 20024077);
				translationHRMPlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationHRMPlot, 20024076);
				translationHrmPlotEndRegion = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationHrmPlotEndRegion, 20024067);
				translationHrmPlotStartRegion = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationHrmPlotStartRegion, 20024066);
				translationHrmPlotTarget = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationHrmPlotTarget, 20024065);
				translationIgnoreFirst = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationIgnoreFirst, 20024005);
				translationIgnoreFirstCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationIgnoreFirstCycles, 20024045);
				translationLeftThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationLeftThreshold, 20024006);
				translationM = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationM, 20024007);
				translationMeltCurvePlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationMeltCurvePlot, 20024055);
				translationMeltPeakAnalysis = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationMeltPeakAnalysis, 20024054);
				translationMeltPeakCurvePlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationMeltPeakCurvePlot, 20024056);
				translationMeltTemperature = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationMeltTemperature, 20024038);
				translationNoiseSlopeCorrection = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationNoiseSlopeCorrection, 20024009);
				translationNormalisationMethod = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationNormalisationMethod, 20024010);
				translationNormalization = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationNormalization, 20024052);
				translationNormalizedAmplificationPlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationNormalizedAmplificationPlot, 20024011);
				translationNormRegion = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationNormRegion, 20024068);
				translationNoTemplateControlThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationNoTemplateControlThreshold, 20024012);
				translationPeakThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationPeakThreshold, 20024046);
				translationR2Value = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationR2Value, 20024013);
				translationRawAmplificationPlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationRawAmplificationPlot, 20024014);
				translationReactionEfficiency = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationReactionEfficiency, 20024015);
				translationReactionEfficiencyThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationReactionEfficiencyThreshold, 20024016);
				translationReferenceTubes = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationReferenceTubes, 20024079);
				translationResultTable = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationResultTable, 20024017);
				translationRValue = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationRValue, 20024018);
				translationSampleCq = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationSampleCq, 20024059);
				translationSampleGroup = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationSampleGroup, 20024030);
				translationSampleGroups = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationSampleGroups, 20024008);
				translationSampleName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationSampleName, 20024029);
				translationSamplePage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationSamplePage, 20024019);
				translationSamplesResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationSamplesResults, 20024040);
				translationSampleType = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationSampleType, 20024031);
				translationShortReport = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationShortReport, 20024020);
				translationStandardCurve1 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationStandardCurve1, 20024021);
				translationStandardCurve2 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationStandardCurve2, 20024022);
				translationStandardCurveImported = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationStandardCurveImported, 20024023);
				translationStandardReport = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationStandardReport, 20024024);
				translationTakeoff = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationTakeoff, 20024041);
				translationTarget = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationTarget, 20024026);
				translationThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationThreshold, 20024025);
				translationTmThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationTmThreshold, 20024047);
				translationTube = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationTube, 20024028);
				translationTubeResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationTubeResults, 20024027);
				translationTubesResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, ResourceNames.TranslationTubesResults, 20024042);
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslateIgnorefirstCycles {
				get {
					return MessageKeys.translateIgnorefirstCycles;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAcquisition {
				get {
					return MessageKeys.translationAcquisition;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAcquistion {
				get {
					return MessageKeys.translationAcquistion;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAdjustTakeOffPoints {
				get {
					return MessageKeys.translationAdjustTakeOffPoints;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAnalysisSettings {
				get {
					return MessageKeys.translationAnalysisSettings;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationB {
				get {
					return MessageKeys.translationB;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationComment {
				get {
					return MessageKeys.translationComment;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationConfidence {
				get {
					return MessageKeys.translationConfidence;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationConfidenceLimitResults {
				get {
					return MessageKeys.translationConfidenceLimitResults;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCq {
				get {
					return MessageKeys.translationCq;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCqCalculation {
				get {
					return MessageKeys.translationCqCalculation;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCqMean {
				get {
					return MessageKeys.translationCqMean;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCqSD {
				get {
					return MessageKeys.translationCqSD;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCropCycles {
				get {
					return MessageKeys.translationCropCycles;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDetailedReport {
				get {
					return MessageKeys.translationDetailedReport;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDetermineMeltPeaks {
				get {
					return MessageKeys.translationDetermineMeltPeaks;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDigitalFilter {
				get {
					return MessageKeys.translationDigitalFilter;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDynamicTube {
				get {
					return MessageKeys.translationDynamicTube;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationEfficiency {
				get {
					return MessageKeys.translationEfficiency;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationFilterData {
				get {
					return MessageKeys.translationFilterData;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationFlagOverview {
				get {
					return MessageKeys.translationFlagOverview;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationFrom {
				get {
					return MessageKeys.translationFrom;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationGenotype {
				get {
					return MessageKeys.translationGenotype;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationGenotypesNameResults {
				get {
					return MessageKeys.translationGenotypesNameResults;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationGenotypesResults {
				get {
					return MessageKeys.translationGenotypesResults;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationGenotypesTargetResults {
				get {
					return MessageKeys.translationGenotypesTargetResults;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationGroupsResults {
				get {
					return MessageKeys.translationGroupsResults;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationGroupsResultsName {
				get {
					return MessageKeys.translationGroupsResultsName;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationHRMDiffPlot {
				get {
					return MessageKeys.translationHRMDiffPlot;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationHRMNormPlot {
				get {
					return MessageKeys.translationHRMNormPlot;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationHRMPlot {
				get {
					return MessageKeys.translationHRMPlot;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationHrmPlotEndRegion {
				get {
					return MessageKeys.translationHrmPlotEndRegion;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationHrmPlotStartRegion {
				get {
					return MessageKeys.translationHrmPlotStartRegion;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationHrmPlotTarget {
				get {
					return MessageKeys.translationHrmPlotTarget;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationIgnoreFirst {
				get {
					return MessageKeys.translationIgnoreFirst;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationIgnoreFirstCycles {
				get {
					return MessageKeys.translationIgnoreFirstCycles;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationLeftThreshold {
				get {
					return MessageKeys.translationLeftThreshold;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationM {
				get {
					return MessageKeys.translationM;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltCurvePlot {
				get {
					return MessageKeys.translationMeltCurvePlot;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltPeakAnalysis {
				get {
					return MessageKeys.translationMeltPeakAnalysis;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltPeakCurvePlot {
				get {
					return MessageKeys.translationMeltPeakCurvePlot;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltTemperature {
				get {
					return MessageKeys.translationMeltTemperature;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNoiseSlopeCorrection {
				get {
					return MessageKeys.translationNoiseSlopeCorrection;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNormalisationMethod {
				get {
					return MessageKeys.translationNormalisationMethod;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNormalization {
				get {
					return MessageKeys.translationNormalization;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNormalizedAmplificationPlot {
				get {
					return MessageKeys.translationNormalizedAmplificationPlot;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNormRegion {
				get {
					return MessageKeys.translationNormRegion;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNoTemplateControlThreshold {
				get {
					return MessageKeys.translationNoTemplateControlThreshold;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationPeakThreshold {
				get {
					return MessageKeys.translationPeakThreshold;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationR2Value {
				get {
					return MessageKeys.translationR2Value;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationRawAmplificationPlot {
				get {
					return MessageKeys.translationRawAmplificationPlot;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationReactionEfficiency {
				get {
					return MessageKeys.translationReactionEfficiency;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationReactionEfficiencyThreshold {
				get {
					return MessageKeys.translationReactionEfficiencyThreshold;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationReferenceTubes {
				get {
					return MessageKeys.translationReferenceTubes;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationResultTable {
				get {
					return MessageKeys.translationResultTable;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationRValue {
				get {
					return MessageKeys.translationRValue;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleCq {
				get {
					return MessageKeys.translationSampleCq;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleGroup {
				get {
					return MessageKeys.translationSampleGroup;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleGroups {
				get {
					return MessageKeys.translationSampleGroups;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleName {
				get {
					return MessageKeys.translationSampleName;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSamplePage {
				get {
					return MessageKeys.translationSamplePage;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSamplesResults {
				get {
					return MessageKeys.translationSamplesResults;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleType {
				get {
					return MessageKeys.translationSampleType;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationShortReport {
				get {
					return MessageKeys.translationShortReport;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardCurve1 {
				get {
					return MessageKeys.translationStandardCurve1;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardCurve2 {
				get {
					return MessageKeys.translationStandardCurve2;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardCurveImported {
				get {
					return MessageKeys.translationStandardCurveImported;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardReport {
				get {
					return MessageKeys.translationStandardReport;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTakeoff {
				get {
					return MessageKeys.translationTakeoff;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTarget {
				get {
					return MessageKeys.translationTarget;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationThreshold {
				get {
					return MessageKeys.translationThreshold;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTmThreshold {
				get {
					return MessageKeys.translationTmThreshold;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTube {
				get {
					return MessageKeys.translationTube;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResults {
				get {
					return MessageKeys.translationTubeResults;
				}
			}

			public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubesResults {
				get {
					return MessageKeys.translationTubesResults;
				}
			}
		}
	}
}

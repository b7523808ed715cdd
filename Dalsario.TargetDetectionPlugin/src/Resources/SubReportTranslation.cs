/*
 * Looks up named strings from one embedded resource set and offers them three ways: string
 * properties that fetch the text on every read, constant key names, and MessageKey objects that
 * are built once. All three share a single ResourceManager. The outer class creates it on first
 * use, under a lock on a lock object that is itself created lazily. The string properties pass the
 * static Culture value to each lookup, so changing Culture changes what every later read returns.
 * The MessageKeys objects receive only the manager. The three name lists must stay in step, and
 * each key literal must match an entry name in the resource set.
 */
namespace Dalsario.TargetDetectionPlugin.Resources {
    using System.Reflection;

    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these members by default when only user
    /// code is debugged, so stepping into a string property will not stop in the getters. The class
    /// holds only static state: the manager, its lock object and the culture are shared by every
    /// caller in the app domain.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SubReportTranslation {
        
        /// <summary>
        /// Null until the ResourceManager getter first runs. After that it holds the one manager
        /// that every string property and every MessageKeys entry uses. Nothing here resets it, so
        /// the base name and assembly used at first creation stay in force for the life of the app
        /// domain.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// Lock object that guards creation of the manager. It is created lazily by
        /// InternalSyncObject, not by a field initializer, and once set it is never replaced. That
        /// keeps Monitor.Enter and Monitor.Exit in the ResourceManager getter working on the same
        /// instance.
        /// </summary>
        private static object _internalSyncObject;

        /// <summary>
        /// Culture passed to every GetString call in the outer class. It is null by default, and
        /// then ResourceManager uses the calling thread's CurrentUICulture, so two threads with
        /// different UI cultures can get different text for the same property. Once set, it
        /// overrides the thread culture for all threads together.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        /// Every member is static, so an instance carries no state of its own, and creating one
        /// changes nothing about how lookups behave or which culture they use.
        /// </summary>
        public SubReportTranslation() {}

        /// <summary>
        /// Returns the one lock object shared by all callers. Only the ResourceManager getter uses
        /// it here. Any outside code that also locks on it would wait on, and be waited on by, the
        /// first creation of the manager, because both hold the same monitor.
        /// </summary>
        public static object InternalSyncObject {get {
                                                              // The unlocked null check is only a fast path that
                                                              // skips allocation once the field is set. The
                                                              // CompareExchange below decides which object is
                                                              // stored when several threads arrive together.
                                                              if (object.ReferenceEquals(_internalSyncObject, null))
                                                              {
                                                                  // CompareExchange stores the new object only if the
                                                                  // field is still null. Example: threads A and B both
                                                                  // see null and each allocate an object. A's exchange
                                                                  // finds null and stores A's object. B's exchange
                                                                  // finds A's object and stores nothing, so B's
                                                                  // allocation is simply dropped.
                                                                  global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                                                              }
                                                              // Reads the field again instead of returning the
                                                              // object allocated above. A thread that lost the
                                                              // race therefore returns the winner's object, and
                                                              // every caller locks on the same instance.
                                                              return _internalSyncObject;
                                                          }}

        /// <summary>
        /// EditorBrowsable Advanced lets code editors hide this member from completion lists unless
        /// advanced members are shown; it stays public and callable. The getter creates the manager
        /// on first read using double-checked locking and returns that same instance on every later
        /// read. The first string property read or the MessageKeys static constructor, whichever
        /// runs first, triggers creation.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {get {
                                      // First check without the lock, so reads after creation pay
                                      // no locking cost. Most calls end here and go straight to
                                      // the return at the bottom.
                                      if (object.ReferenceEquals(_resourceManager, null))
                                      {
                                          // Monitor.Enter serialises creation across threads.
                                          // InternalSyncObject is evaluated before Enter runs, so
                                          // the lock object exists before anything tries to lock
                                          // on it, even on the very first call.
                                          global::System.Threading.Monitor.Enter(InternalSyncObject);
                                          // The try/finally makes Monitor.Exit run even if the
                                          // ResourceManager constructor throws, so other threads
                                          // waiting here are not blocked forever. After such a
                                          // failure the field is still null, and the next read of
                                          // this property tries again.
                                          try
                                          {
                                              // Second check inside the lock. A thread that waited
                                              // while another thread created the manager finds the
                                              // field set and skips construction, so only one
                                              // manager is ever stored.
                                              if (object.ReferenceEquals(_resourceManager, null))
                                              {
                                                  // The base name must equal the manifest name of the
                                                  // embedded resources in this class's assembly. The
                                                  // ResourceManager constructor does not open that
                                                  // stream, so a wrong name shows up only on the first
                                                  // GetString, as a MissingManifestResourceException
                                                  // when no usable resources are found.
                                                  // Interlocked.Exchange publishes the reference with
                                                  // a full fence, so threads on the unlocked fast path
                                                  // do not see a half-built object.
                                                  global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Dalsario.TargetDetectionPlugin.Resources.SubReportTranslation", typeof(Dalsario.TargetDetectionPlugin.Resources.SubReportTranslation).Assembly));
                                              }
                                          }
                                          finally
                                          {
                                              // Exit must receive the same object as Enter.
                                              // InternalSyncObject returns the stored field, which
                                              // never changes once set, so both calls get the same
                                              // instance.
                                              global::System.Threading.Monitor.Exit(InternalSyncObject);
                                          }
                                      }
                                      // Returns the shared field rather than a local. Every
                                      // caller, including the MessageKeys static constructor,
                                      // therefore works with the same manager and its cached
                                      // resource sets.
                                      return _resourceManager;
                                  }}

        /// <summary>
        ///   Override the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        ///   </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {get {return _resourceCulture;}
                                                                        // Setting this affects only the outer-class string
                                                                        // properties, which read _resourceCulture on each
                                                                        // call; setting null goes back to each thread's
                                                                        // CurrentUICulture. Example: with fr-FR set,
                                                                        // TranslationCq looks in fr-FR, then fr, then the
                                                                        // neutral resources, and returns the first match. No
                                                                        // lock guards the field, so a read racing with a
                                                                        // write may use either culture.
                                                                        set {_resourceCulture = value;}}

        /// <summary>
        /// Each string property does a fresh GetString using a key spelled like the property
        /// itself. Nothing is cached here beyond what ResourceManager keeps per culture, so a
        /// change to Culture shows up on the next read. GetString returns null when no resource set
        /// in the fallback chain holds the key, so callers that format or concatenate the result
        /// should allow for null.
        /// </summary>
        public static string CrosstalkCompensationCalculatedCyclerNameSerialNumber {get {return ResourceManager.GetString("CrosstalkCompensationCalculatedCyclerNameSerialNumber", _resourceCulture);}}

        /// <summary>
        /// The key is a string literal, not a reference to the property name. Renaming the property
        /// alone keeps the old key and the same text. Changing the literal without renaming the
        /// resource entry makes the property return null.
        /// </summary>
        public static string CrosstalkCompensationCalculatedUsingExperiment {get {return ResourceManager.GetString("CrosstalkCompensationCalculatedUsingExperiment", _resourceCulture);}}

        /// <summary>
        /// Every property reads the same two shared fields. ResourceManager is documented as safe
        /// for concurrent use, so concurrent reads of these properties from several threads need no
        /// extra locking.
        /// </summary>
        public static string CrosstalkCompensationFactorsName {get {return ResourceManager.GetString("CrosstalkCompensationFactorsName", _resourceCulture);}}

        public static string CrosstalkCompensationSavedBy {get {return ResourceManager.GetString("CrosstalkCompensationSavedBy", _resourceCulture);}}

        /// <summary>
        /// A caller that stores the returned string keeps the text of whatever culture was in
        /// effect at that moment. Re-read the property after changing Culture to get the new
        /// language.
        /// </summary>
        public static string CrosstalkCompensationSavedOn {get {return ResourceManager.GetString("CrosstalkCompensationSavedOn", _resourceCulture);}}

        /// <summary>
        /// The key keeps this property's own spelling, including a prefix that differs from the
        /// Translation prefix on its neighbours. The resource entry must use exactly this spelling,
        /// because ResourceManager matches names case-sensitively unless IgnoreCase is set on the
        /// manager.
        /// </summary>
        public static string TranslateIgnorefirstCycles {get {return ResourceManager.GetString("TranslateIgnorefirstCycles", _resourceCulture);}}

        public static string TranslationAdjustTakeOffPoints {get {return ResourceManager.GetString("TranslationAdjustTakeOffPoints", _resourceCulture);}}

        /// <summary>
        /// As with every property here, the culture argument is the raw field, not the Culture
        /// getter. The result is the same, because the getter only returns that field.
        /// </summary>
        public static string TranslationAnalysisSettings {get {return ResourceManager.GetString("TranslationAnalysisSettings", _resourceCulture);}}

        public static string TranslationAssay {get {return ResourceManager.GetString("TranslationAssay", _resourceCulture);}}

        public static string TranslationAssayGrouping {get {return ResourceManager.GetString("TranslationAssayGrouping", _resourceCulture);}}

        public static string TranslationAssayResult {get {return ResourceManager.GetString("TranslationAssayResult", _resourceCulture);}}

        public static string TranslationAssayRules {get {return ResourceManager.GetString("TranslationAssayRules", _resourceCulture);}}

        public static string TranslationAssayRuleSampleType {get {return ResourceManager.GetString("TranslationAssayRuleSampleType", _resourceCulture);}}

        public static string TranslationCompensateBasedOn {get {return ResourceManager.GetString("TranslationCompensateBasedOn", _resourceCulture);}}

        public static string TranslationCompensationLimitIsSet {get {return ResourceManager.GetString("TranslationCompensationLimitIsSet", _resourceCulture);}}

        /// <summary>
        /// Short keys are looked up the same way as long ones. The length of the key has no effect
        /// beyond matching the resource entry name exactly.
        /// </summary>
        public static string TranslationCq {get {return ResourceManager.GetString("TranslationCq", _resourceCulture);}}

        public static string TranslationCqCalculation {get {return ResourceManager.GetString("TranslationCqCalculation", _resourceCulture);}}

        public static string TranslationCropCycles {get {return ResourceManager.GetString("TranslationCropCycles", _resourceCulture);}}

        public static string TranslationCrosstalk {get {return ResourceManager.GetString("TranslationCrosstalk", _resourceCulture);}}

        public static string TranslationCrosstalkSettings {get {return ResourceManager.GetString("TranslationCrosstalkSettings", _resourceCulture);}}

        public static string TranslationDetailedReport {get {return ResourceManager.GetString("TranslationDetailedReport", _resourceCulture);}}

        public static string TranslationDetermineMeltPeaks {get {return ResourceManager.GetString("TranslationDetermineMeltPeaks", _resourceCulture);}}

        public static string TranslationDigitalFilter {get {return ResourceManager.GetString("TranslationDigitalFilter", _resourceCulture);}}

        public static string TranslationDynamicTube {get {return ResourceManager.GetString("TranslationDynamicTube", _resourceCulture);}}

        public static string TranslationFilterData {get {return ResourceManager.GetString("TranslationFilterData", _resourceCulture);}}

        public static string TranslationLeftThreshold {get {return ResourceManager.GetString("TranslationLeftThreshold", _resourceCulture);}}

        public static string TranslationMeltCurvePlot {get {return ResourceManager.GetString("TranslationMeltCurvePlot", _resourceCulture);}}

        public static string TranslationMeltPeakAnalysis {get {return ResourceManager.GetString("TranslationMeltPeakAnalysis", _resourceCulture);}}

        public static string TranslationMeltPeakCurvePlot {get {return ResourceManager.GetString("TranslationMeltPeakCurvePlot", _resourceCulture);}}

        public static string TranslationMeltTemperature {get {return ResourceManager.GetString("TranslationMeltTemperature", _resourceCulture);}}

        public static string TranslationNoiseSlopeCorrection {get {return ResourceManager.GetString("TranslationNoiseSlopeCorrection", _resourceCulture);}}

        public static string TranslationNormalisationMethod {get {return ResourceManager.GetString("TranslationNormalisationMethod", _resourceCulture);}}

        /// <summary>
        /// This key and TranslationNormalisationMethod above differ in more than a suffix,
        /// including their spelling. Each resolves against its own resource entry, and either can
        /// be missing without affecting the other.
        /// </summary>
        public static string TranslationNormalization {get {return ResourceManager.GetString("TranslationNormalization", _resourceCulture);}}

        public static string TranslationNormalizedAmplificationPlot {get {return ResourceManager.GetString("TranslationNormalizedAmplificationPlot", _resourceCulture);}}

        public static string TranslationNoTemplateControlThreshold {get {return ResourceManager.GetString("TranslationNoTemplateControlThreshold", _resourceCulture);}}

        public static string TranslationPeakThreshold {get {return ResourceManager.GetString("TranslationPeakThreshold", _resourceCulture);}}

        public static string TranslationRawAmplificationPlot {get {return ResourceManager.GetString("TranslationRawAmplificationPlot", _resourceCulture);}}

        public static string TranslationReactionEfficiency {get {return ResourceManager.GetString("TranslationReactionEfficiency", _resourceCulture);}}

        public static string TranslationReactionEfficiencyThreshold {get {return ResourceManager.GetString("TranslationReactionEfficiencyThreshold", _resourceCulture);}}

        public static string TranslationResult {get {return ResourceManager.GetString("TranslationResult", _resourceCulture);}}

        public static string TranslationResultSummary {get {return ResourceManager.GetString("TranslationResultSummary", _resourceCulture);}}

        public static string TranslationResultTable {get {return ResourceManager.GetString("TranslationResultTable", _resourceCulture);}}

        public static string TranslationRValue {get {return ResourceManager.GetString("TranslationRValue", _resourceCulture);}}

        public static string TranslationSampleGroup {get {return ResourceManager.GetString("TranslationSampleGroup", _resourceCulture);}}

        public static string TranslationSampleName {get {return ResourceManager.GetString("TranslationSampleName", _resourceCulture);}}

        public static string TranslationSamplePage {get {return ResourceManager.GetString("TranslationSamplePage", _resourceCulture);}}

        public static string TranslationSamplesResults {get {return ResourceManager.GetString("TranslationSamplesResults", _resourceCulture);}}

        public static string TranslationSampleType {get {return ResourceManager.GetString("TranslationSampleType", _resourceCulture);}}

        public static string TranslationShortReport {get {return ResourceManager.GetString("TranslationShortReport", _resourceCulture);}}

        /// <summary>
        /// The two numbered keys are separate entries, each resolved through the culture fallback
        /// chain on its own. A culture can supply one of them translated while the other falls back
        /// to the neutral text.
        /// </summary>
        public static string TranslationStandardCurve1 {get {return ResourceManager.GetString("TranslationStandardCurve1", _resourceCulture);}}

        public static string TranslationStandardCurve2 {get {return ResourceManager.GetString("TranslationStandardCurve2", _resourceCulture);}}

        public static string TranslationStandardCurveImported {get {return ResourceManager.GetString("TranslationStandardCurveImported", _resourceCulture);}}

        public static string TranslationStandardReport {get {return ResourceManager.GetString("TranslationStandardReport", _resourceCulture);}}

        /// <summary>
        /// The lookup key and the property name must match a resource entry exactly. Keys that
        /// differ only in letter case, such as this one and one spelled with a different capital,
        /// would count as different entries under the default case-sensitive matching.
        /// </summary>
        public static string TranslationTakeoff {get {return ResourceManager.GetString("TranslationTakeoff", _resourceCulture);}}

        public static string TranslationTarget {get {return ResourceManager.GetString("TranslationTarget", _resourceCulture);}}

        public static string TranslationTargetRuleFlag {get {return ResourceManager.GetString("TranslationTargetRuleFlag", _resourceCulture);}}

        public static string TranslationTargetRuleName {get {return ResourceManager.GetString("TranslationTargetRuleName", _resourceCulture);}}

        public static string TranslationTargetRuleRule {get {return ResourceManager.GetString("TranslationTargetRuleRule", _resourceCulture);}}

        public static string TranslationTargetRules {get {return ResourceManager.GetString("TranslationTargetRules", _resourceCulture);}}

        public static string TranslationTargetRuleSampleType {get {return ResourceManager.GetString("TranslationTargetRuleSampleType", _resourceCulture);}}

        public static string TranslationTargetRuleValues {get {return ResourceManager.GetString("TranslationTargetRuleValues", _resourceCulture);}}

        public static string TranslationThreshold {get {return ResourceManager.GetString("TranslationThreshold", _resourceCulture);}}

        public static string TranslationTmThreshold {get {return ResourceManager.GetString("TranslationTmThreshold", _resourceCulture);}}

        public static string TranslationTube {get {return ResourceManager.GetString("TranslationTube", _resourceCulture);}}

        public static string TranslationTubeResults {get {return ResourceManager.GetString("TranslationTubeResults", _resourceCulture);}}

        /// <summary>
        /// Keys that share a prefix, like this group, are independent entries. Nothing here ties
        /// their values together or checks that they are translated together.
        /// </summary>
        public static string TranslationTubeResultsAssay {get {return ResourceManager.GetString("TranslationTubeResultsAssay", _resourceCulture);}}

        public static string TranslationTubeResultsAssayResult {get {return ResourceManager.GetString("TranslationTubeResultsAssayResult", _resourceCulture);}}

        public static string TranslationTubeResultsCq {get {return ResourceManager.GetString("TranslationTubeResultsCq", _resourceCulture);}}

        public static string TranslationTubeResultsEff {get {return ResourceManager.GetString("TranslationTubeResultsEff", _resourceCulture);}}

        public static string TranslationTubeResultsName {get {return ResourceManager.GetString("TranslationTubeResultsName", _resourceCulture);}}

        public static string TranslationTubeResultsSampleGroup {get {return ResourceManager.GetString("TranslationTubeResultsSampleGroup", _resourceCulture);}}

        public static string TranslationTubeResultsSampleType {get {return ResourceManager.GetString("TranslationTubeResultsSampleType", _resourceCulture);}}

        public static string TranslationTubeResultsTakeoff {get {return ResourceManager.GetString("TranslationTubeResultsTakeoff", _resourceCulture);}}

        public static string TranslationTubeResultsTarget {get {return ResourceManager.GetString("TranslationTubeResultsTarget", _resourceCulture);}}

        public static string TranslationTubeResultsTargetFlags {get {return ResourceManager.GetString("TranslationTubeResultsTargetFlags", _resourceCulture);}}

        public static string TranslationTubeResultsTm {get {return ResourceManager.GetString("TranslationTubeResultsTm", _resourceCulture);}}

        public static string TranslationTubeResultsTube {get {return ResourceManager.GetString("TranslationTubeResultsTube", _resourceCulture);}}

        public static string TranslationTubesResults {get {return ResourceManager.GetString("TranslationTubesResults", _resourceCulture);}}

        /// <summary>
        /// The last of the 79 string properties. The same names appear in the same order in the
        /// ResourceNames constants and in the MessageKeys fields, getters and constructor lines
        /// below, so an added key needs an entry in each of those lists.
        /// </summary>
        public static string TranslationUsedTemplates {get {return ResourceManager.GetString("TranslationUsedTemplates", _resourceCulture);}}

        /// <summary>
        /// Compile-time constants holding the same key strings the properties above pass to
        /// GetString, for code that looks up by name, for example
        /// ResourceManager.GetString(ResourceNames.TranslationCq, culture). C# copies const values
        /// into every assembly that uses them, so a changed value reaches other assemblies only
        /// after they are rebuilt.
        /// </summary>
        public class ResourceNames {
            
            /// <summary>
            /// Each value equals its member name character for character. A value that drifted from
            /// its name would still compile but would point at a different resource entry, or at
            /// none, making lookups by it return null.
            /// </summary>
            public const string CrosstalkCompensationCalculatedCyclerNameSerialNumber = "CrosstalkCompensationCalculatedCyclerNameSerialNumber";

            public const string CrosstalkCompensationCalculatedUsingExperiment = "CrosstalkCompensationCalculatedUsingExperiment";

            public const string CrosstalkCompensationFactorsName = "CrosstalkCompensationFactorsName";

            public const string CrosstalkCompensationSavedBy = "CrosstalkCompensationSavedBy";

            public const string CrosstalkCompensationSavedOn = "CrosstalkCompensationSavedOn";

            /// <summary>
            /// Keeps the same unusual prefix as the matching property and MessageKeys member, so
            /// all three still name one resource entry.
            /// </summary>
            public const string TranslateIgnorefirstCycles = "TranslateIgnorefirstCycles";

            public const string TranslationAdjustTakeOffPoints = "TranslationAdjustTakeOffPoints";

            public const string TranslationAnalysisSettings = "TranslationAnalysisSettings";

            public const string TranslationAssay = "TranslationAssay";

            public const string TranslationAssayGrouping = "TranslationAssayGrouping";

            public const string TranslationAssayResult = "TranslationAssayResult";

            public const string TranslationAssayRules = "TranslationAssayRules";

            public const string TranslationAssayRuleSampleType = "TranslationAssayRuleSampleType";

            public const string TranslationCompensateBasedOn = "TranslationCompensateBasedOn";

            public const string TranslationCompensationLimitIsSet = "TranslationCompensationLimitIsSet";

            public const string TranslationCq = "TranslationCq";

            public const string TranslationCqCalculation = "TranslationCqCalculation";

            public const string TranslationCropCycles = "TranslationCropCycles";

            public const string TranslationCrosstalk = "TranslationCrosstalk";

            public const string TranslationCrosstalkSettings = "TranslationCrosstalkSettings";

            public const string TranslationDetailedReport = "TranslationDetailedReport";

            public const string TranslationDetermineMeltPeaks = "TranslationDetermineMeltPeaks";

            public const string TranslationDigitalFilter = "TranslationDigitalFilter";

            public const string TranslationDynamicTube = "TranslationDynamicTube";

            public const string TranslationFilterData = "TranslationFilterData";

            /// <summary>
            /// The constants are plain strings with no link to the resource file at compile time. A
            /// mistyped value is found only when a lookup with it returns null.
            /// </summary>
            public const string TranslationLeftThreshold = "TranslationLeftThreshold";

            public const string TranslationMeltCurvePlot = "TranslationMeltCurvePlot";

            public const string TranslationMeltPeakAnalysis = "TranslationMeltPeakAnalysis";

            public const string TranslationMeltPeakCurvePlot = "TranslationMeltPeakCurvePlot";

            public const string TranslationMeltTemperature = "TranslationMeltTemperature";

            public const string TranslationNoiseSlopeCorrection = "TranslationNoiseSlopeCorrection";

            public const string TranslationNormalisationMethod = "TranslationNormalisationMethod";

            public const string TranslationNormalization = "TranslationNormalization";

            public const string TranslationNormalizedAmplificationPlot = "TranslationNormalizedAmplificationPlot";

            public const string TranslationNoTemplateControlThreshold = "TranslationNoTemplateControlThreshold";

            public const string TranslationPeakThreshold = "TranslationPeakThreshold";

            public const string TranslationRawAmplificationPlot = "TranslationRawAmplificationPlot";

            public const string TranslationReactionEfficiency = "TranslationReactionEfficiency";

            public const string TranslationReactionEfficiencyThreshold = "TranslationReactionEfficiencyThreshold";

            /// <summary>
            /// This constant is a prefix of several other keys below, but ResourceManager matches
            /// whole names only, so it never picks up those longer entries.
            /// </summary>
            public const string TranslationResult = "TranslationResult";

            public const string TranslationResultSummary = "TranslationResultSummary";

            public const string TranslationResultTable = "TranslationResultTable";

            public const string TranslationRValue = "TranslationRValue";

            public const string TranslationSampleGroup = "TranslationSampleGroup";

            public const string TranslationSampleName = "TranslationSampleName";

            public const string TranslationSamplePage = "TranslationSamplePage";

            public const string TranslationSamplesResults = "TranslationSamplesResults";

            public const string TranslationSampleType = "TranslationSampleType";

            public const string TranslationShortReport = "TranslationShortReport";

            /// <summary>
            /// Like the numbered properties, the two numbered constants name two distinct entries;
            /// swapping them swaps which text a caller gets.
            /// </summary>
            public const string TranslationStandardCurve1 = "TranslationStandardCurve1";

            public const string TranslationStandardCurve2 = "TranslationStandardCurve2";

            public const string TranslationStandardCurveImported = "TranslationStandardCurveImported";

            public const string TranslationStandardReport = "TranslationStandardReport";

            public const string TranslationTakeoff = "TranslationTakeoff";

            public const string TranslationTarget = "TranslationTarget";

            public const string TranslationTargetRuleFlag = "TranslationTargetRuleFlag";

            public const string TranslationTargetRuleName = "TranslationTargetRuleName";

            public const string TranslationTargetRuleRule = "TranslationTargetRuleRule";

            public const string TranslationTargetRules = "TranslationTargetRules";

            public const string TranslationTargetRuleSampleType = "TranslationTargetRuleSampleType";

            public const string TranslationTargetRuleValues = "TranslationTargetRuleValues";

            public const string TranslationThreshold = "TranslationThreshold";

            public const string TranslationTmThreshold = "TranslationTmThreshold";

            public const string TranslationTube = "TranslationTube";

            /// <summary>
            /// The TubeResults group continues with longer names. Each constant is used on its own,
            /// and none is built by concatenating a shorter one.
            /// </summary>
            public const string TranslationTubeResults = "TranslationTubeResults";

            public const string TranslationTubeResultsAssay = "TranslationTubeResultsAssay";

            public const string TranslationTubeResultsAssayResult = "TranslationTubeResultsAssayResult";

            public const string TranslationTubeResultsCq = "TranslationTubeResultsCq";

            public const string TranslationTubeResultsEff = "TranslationTubeResultsEff";

            public const string TranslationTubeResultsName = "TranslationTubeResultsName";

            public const string TranslationTubeResultsSampleGroup = "TranslationTubeResultsSampleGroup";

            public const string TranslationTubeResultsSampleType = "TranslationTubeResultsSampleType";

            public const string TranslationTubeResultsTakeoff = "TranslationTubeResultsTakeoff";

            public const string TranslationTubeResultsTarget = "TranslationTubeResultsTarget";

            public const string TranslationTubeResultsTargetFlags = "TranslationTubeResultsTargetFlags";

            public const string TranslationTubeResultsTm = "TranslationTubeResultsTm";

            public const string TranslationTubeResultsTube = "TranslationTubeResultsTube";

            public const string TranslationTubesResults = "TranslationTubesResults";

            /// <summary>
            /// The last constant. The list here has the same 79 names as the string properties
            /// above.
            /// </summary>
            public const string TranslationUsedTemplates = "TranslationUsedTemplates";
            /// <summary>
            /// Instances hold nothing; the constants are reached through the type name.
            /// </summary>
            public ResourceNames() {}
        }

        /// <summary>
        /// Wraps each key in a MessageKey bound to the shared manager. All 79 objects are built
        /// together the first time any static member of this class is read, and after that each
        /// getter just returns its stored object. Unlike the string properties, none of these
        /// members passes Culture.
        /// </summary>
        public class MessageKeys {
            
            /// <summary>
            /// Set once in the static constructor and afterwards read only through its getter. No
            /// other code in this class assigns it again.
            /// </summary>
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkCompensationCalculatedCyclerNameSerialNumber;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkCompensationCalculatedUsingExperiment;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkCompensationFactorsName;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkCompensationSavedBy;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkCompensationSavedOn;

            /// <summary>
            /// Named after the same unusual key spelling; the field name and the key literal it
            /// receives differ only in the first letter's case and the leading underscore.
            /// </summary>
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translateIgnorefirstCycles;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationAdjustTakeOffPoints;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationAnalysisSettings;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationAssay;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationAssayGrouping;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationAssayResult;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationAssayRules;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationAssayRuleSampleType;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationCompensateBasedOn;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationCompensationLimitIsSet;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationCq;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationCqCalculation;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationCropCycles;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationCrosstalk;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationCrosstalkSettings;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationDetailedReport;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationDetermineMeltPeaks;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationDigitalFilter;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationDynamicTube;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationFilterData;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationLeftThreshold;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationMeltCurvePlot;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationMeltPeakAnalysis;

            /// <summary>
            /// Each field has the type MessageKey and follows the same pattern: a private static
            /// slot filled by one constructor line and exposed by one read-only property.
            /// </summary>
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationMeltPeakCurvePlot;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationMeltTemperature;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationNoiseSlopeCorrection;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationNormalisationMethod;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationNormalization;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationNormalizedAmplificationPlot;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationNoTemplateControlThreshold;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationPeakThreshold;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationRawAmplificationPlot;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationReactionEfficiency;

            /// <summary>
            /// The fields are not readonly, but only the static constructor writes them, so their
            /// values stay fixed after type initialisation in the shown code.
            /// </summary>
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationReactionEfficiencyThreshold;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationResult;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationResultSummary;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationResultTable;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationRValue;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationSampleGroup;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationSampleName;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationSamplePage;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationSamplesResults;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationSampleType;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationShortReport;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationStandardCurve1;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationStandardCurve2;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationStandardCurveImported;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationStandardReport;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTakeoff;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTarget;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTargetRuleFlag;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTargetRuleName;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTargetRuleRule;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTargetRules;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTargetRuleSampleType;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTargetRuleValues;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationThreshold;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTmThreshold;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTube;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResults;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsAssay;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsAssayResult;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsCq;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsEff;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsName;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsSampleGroup;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsSampleType;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsTakeoff;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsTarget;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsTargetFlags;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsTm;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubeResultsTube;

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationTubesResults;

            /// <summary>
            /// The last field. The list holds 79 fields, one per key in ResourceNames.
            /// </summary>
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _translationUsedTemplates;

            /// <summary>
            /// After type initialisation each getter returns a non-null object, because every field
            /// is set from a new expression. If the static constructor throws, every later access
            /// to any MessageKeys member fails with TypeInitializationException for the life of the
            /// app domain.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkCompensationCalculatedCyclerNameSerialNumber {get {return _crosstalkCompensationCalculatedCyclerNameSerialNumber;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkCompensationCalculatedUsingExperiment {get {return _crosstalkCompensationCalculatedUsingExperiment;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkCompensationFactorsName {get {return _crosstalkCompensationFactorsName;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkCompensationSavedBy {get {return _crosstalkCompensationSavedBy;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkCompensationSavedOn {get {return _crosstalkCompensationSavedOn;}}

            /// <summary>
            /// Returns the object built with the unusual key spelling; the getter name matches that
            /// key exactly.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslateIgnorefirstCycles {get {return _translateIgnorefirstCycles;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAdjustTakeOffPoints {get {return _translationAdjustTakeOffPoints;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAnalysisSettings {get {return _translationAnalysisSettings;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAssay {get {return _translationAssay;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAssayGrouping {get {return _translationAssayGrouping;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAssayResult {get {return _translationAssayResult;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAssayRules {get {return _translationAssayRules;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationAssayRuleSampleType {get {return _translationAssayRuleSampleType;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCompensateBasedOn {get {return _translationCompensateBasedOn;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCompensationLimitIsSet {get {return _translationCompensationLimitIsSet;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCq {get {return _translationCq;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCqCalculation {get {return _translationCqCalculation;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCropCycles {get {return _translationCropCycles;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCrosstalk {get {return _translationCrosstalk;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationCrosstalkSettings {get {return _translationCrosstalkSettings;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDetailedReport {get {return _translationDetailedReport;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDetermineMeltPeaks {get {return _translationDetermineMeltPeaks;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDigitalFilter {get {return _translationDigitalFilter;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationDynamicTube {get {return _translationDynamicTube;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationFilterData {get {return _translationFilterData;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationLeftThreshold {get {return _translationLeftThreshold;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltCurvePlot {get {return _translationMeltCurvePlot;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltPeakAnalysis {get {return _translationMeltPeakAnalysis;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltPeakCurvePlot {get {return _translationMeltPeakCurvePlot;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationMeltTemperature {get {return _translationMeltTemperature;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNoiseSlopeCorrection {get {return _translationNoiseSlopeCorrection;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNormalisationMethod {get {return _translationNormalisationMethod;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNormalization {get {return _translationNormalization;}}

            /// <summary>
            /// Every getter has no side effects: it returns the field without a lookup, so calling
            /// it repeatedly always yields the same object reference.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNormalizedAmplificationPlot {get {return _translationNormalizedAmplificationPlot;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationNoTemplateControlThreshold {get {return _translationNoTemplateControlThreshold;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationPeakThreshold {get {return _translationPeakThreshold;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationRawAmplificationPlot {get {return _translationRawAmplificationPlot;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationReactionEfficiency {get {return _translationReactionEfficiency;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationReactionEfficiencyThreshold {get {return _translationReactionEfficiencyThreshold;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationResult {get {return _translationResult;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationResultSummary {get {return _translationResultSummary;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationResultTable {get {return _translationResultTable;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationRValue {get {return _translationRValue;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleGroup {get {return _translationSampleGroup;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleName {get {return _translationSampleName;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSamplePage {get {return _translationSamplePage;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSamplesResults {get {return _translationSamplesResults;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationSampleType {get {return _translationSampleType;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationShortReport {get {return _translationShortReport;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardCurve1 {get {return _translationStandardCurve1;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardCurve2 {get {return _translationStandardCurve2;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardCurveImported {get {return _translationStandardCurveImported;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationStandardReport {get {return _translationStandardReport;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTakeoff {get {return _translationTakeoff;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTarget {get {return _translationTarget;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTargetRuleFlag {get {return _translationTargetRuleFlag;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTargetRuleName {get {return _translationTargetRuleName;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTargetRuleRule {get {return _translationTargetRuleRule;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTargetRules {get {return _translationTargetRules;}}

            /// <summary>
            /// Nearby getters share prefixes but return separate objects, one per field, each built
            /// with its own key and number.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTargetRuleSampleType {get {return _translationTargetRuleSampleType;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTargetRuleValues {get {return _translationTargetRuleValues;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationThreshold {get {return _translationThreshold;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTmThreshold {get {return _translationTmThreshold;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTube {get {return _translationTube;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResults {get {return _translationTubeResults;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsAssay {get {return _translationTubeResultsAssay;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsAssayResult {get {return _translationTubeResultsAssayResult;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsCq {get {return _translationTubeResultsCq;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsEff {get {return _translationTubeResultsEff;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsName {get {return _translationTubeResultsName;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsSampleGroup {get {return _translationTubeResultsSampleGroup;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsSampleType {get {return _translationTubeResultsSampleType;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsTakeoff {get {return _translationTubeResultsTakeoff;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsTarget {get {return _translationTubeResultsTarget;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsTargetFlags {get {return _translationTubeResultsTargetFlags;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsTm {get {return _translationTubeResultsTm;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubeResultsTube {get {return _translationTubeResultsTube;}}

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationTubesResults {get {return _translationTubesResults;}}

            /// <summary>
            /// The last getter. Each of the 79 fields has exactly one getter and none has a setter,
            /// so outside code cannot replace the objects.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TranslationUsedTemplates {get {return _translationUsedTemplates;}}

            /// <summary>
            /// Instances add nothing; all members are static and reached through the type name.
            /// </summary>
            public MessageKeys() {}

            /// <summary>
            /// Runs once, before the first read of any static member or the first instance of
            /// MessageKeys, and reads SubReportTranslation.ResourceManager on every line. The first
            /// read creates the manager and the rest get the same instance. No culture is passed,
            /// so nothing here ties these objects to the Culture property.
            /// </summary>
            static MessageKeys()
            {
                // Arguments are the shared manager, the key string (identical to the ResourceNames
                // constant), and a number. All numbers in this constructor are distinct and do not
                // follow the alphabetical order of the names. For example, this line gets
                // 20173071, while the lines just after the Crosstalk group fall back to 20173032
                // and 20173000.
                _crosstalkCompensationCalculatedCyclerNameSerialNumber = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "CrosstalkCompensationCalculatedCyclerNameSerialNumber", 20173071);
                _crosstalkCompensationCalculatedUsingExperiment = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "CrosstalkCompensationCalculatedUsingExperiment", 20173072);
                _crosstalkCompensationFactorsName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "CrosstalkCompensationFactorsName", 20173073);
                _crosstalkCompensationSavedBy = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "CrosstalkCompensationSavedBy", 20173074);
                _crosstalkCompensationSavedOn = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "CrosstalkCompensationSavedOn", 20173075);
                // The key literal repeats the spelling of
                // ResourceNames.TranslateIgnorefirstCycles. They are separate literals, so editing
                // one does not update the other, and the two can disagree without any compiler
                // error.
                _translateIgnorefirstCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslateIgnorefirstCycles", 20173032);
                _translationAdjustTakeOffPoints = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationAdjustTakeOffPoints", 20173033);
                // The smallest number used in this block. The values run up to 20173079, and no
                // line here uses 20173004, so the 79 entries fill 79 of those 80 values.
                _translationAnalysisSettings = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationAnalysisSettings", 20173000);
                _translationAssay = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationAssay", 20173045);
                _translationAssayGrouping = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationAssayGrouping", 20173069);
                _translationAssayResult = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationAssayResult", 20173046);
                _translationAssayRules = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationAssayRules", 20173047);
                _translationAssayRuleSampleType = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationAssayRuleSampleType", 20173070);
                _translationCompensateBasedOn = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationCompensateBasedOn", 20173076);
                _translationCompensationLimitIsSet = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationCompensationLimitIsSet", 20173077);
                _translationCq = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationCq", 20173020);
                _translationCqCalculation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationCqCalculation", 20173036);
                _translationCropCycles = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationCropCycles", 20173037);
                // The Crosstalk lines use the highest numbers in the block, 20173078 and 20173079.
                // Their position in the list follows the names, not the numbers.
                _translationCrosstalk = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationCrosstalk", 20173078);
                _translationCrosstalkSettings = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationCrosstalkSettings", 20173079);
                _translationDetailedReport = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationDetailedReport", 20173001);
                _translationDetermineMeltPeaks = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationDetermineMeltPeaks", 20173038);
                _translationDigitalFilter = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationDigitalFilter", 20173002);
                _translationDynamicTube = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationDynamicTube", 20173039);
                _translationFilterData = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationFilterData", 20173040);
                _translationLeftThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationLeftThreshold", 20173003);
                _translationMeltCurvePlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationMeltCurvePlot", 20173043);
                _translationMeltPeakAnalysis = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationMeltPeakAnalysis", 20173041);
                _translationMeltPeakCurvePlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationMeltPeakCurvePlot", 20173044);
                _translationMeltTemperature = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationMeltTemperature", 20173026);
                _translationNoiseSlopeCorrection = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationNoiseSlopeCorrection", 20173005);
                _translationNormalisationMethod = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationNormalisationMethod", 20173006);
                _translationNormalization = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationNormalization", 20173042);
                _translationNormalizedAmplificationPlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationNormalizedAmplificationPlot", 20173007);
                _translationNoTemplateControlThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationNoTemplateControlThreshold", 20173008);
                _translationPeakThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationPeakThreshold", 20173034);
                _translationRawAmplificationPlot = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationRawAmplificationPlot", 20173009);
                _translationReactionEfficiency = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationReactionEfficiency", 20173010);
                _translationReactionEfficiencyThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationReactionEfficiencyThreshold", 20173011);
                // Keys with a shared prefix get unrelated numbers here: TranslationResult has
                // 20173048 and TranslationResultTable two lines down has 20173012.
                _translationResult = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationResult", 20173048);
                _translationResultSummary = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationResultSummary", 20173049);
                _translationResultTable = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationResultTable", 20173012);
                _translationRValue = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationRValue", 20173013);
                _translationSampleGroup = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationSampleGroup", 20173021);
                _translationSampleName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationSampleName", 20173022);
                _translationSamplePage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationSamplePage", 20173014);
                _translationSamplesResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationSamplesResults", 20173027);
                _translationSampleType = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationSampleType", 20173023);
                _translationShortReport = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationShortReport", 20173015);
                // The numbered curve keys take consecutive numbers, 20173028 and 20173029, each on
                // its own line with its own key literal.
                _translationStandardCurve1 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationStandardCurve1", 20173028);
                _translationStandardCurve2 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationStandardCurve2", 20173029);
                _translationStandardCurveImported = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationStandardCurveImported", 20173016);
                _translationStandardReport = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationStandardReport", 20173017);
                _translationTakeoff = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTakeoff", 20173030);
                _translationTarget = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTarget", 20173019);
                _translationTargetRuleFlag = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTargetRuleFlag", 20173050);
                _translationTargetRuleName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTargetRuleName", 20173051);
                _translationTargetRuleRule = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTargetRuleRule", 20173052);
                _translationTargetRules = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTargetRules", 20173053);
                _translationTargetRuleSampleType = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTargetRuleSampleType", 20173054);
                _translationTargetRuleValues = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTargetRuleValues", 20173055);
                _translationThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationThreshold", 20173018);
                _translationTmThreshold = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTmThreshold", 20173035);
                _translationTube = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTube", 20173024);
                _translationTubeResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResults", 20173025);
                // The TubeResults keys from Assay to Tube take consecutive numbers, 20173056
                // through 20173067, in the same order as their names.
                _translationTubeResultsAssay = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsAssay", 20173056);
                _translationTubeResultsAssayResult = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsAssayResult", 20173057);
                _translationTubeResultsCq = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsCq", 20173058);
                _translationTubeResultsEff = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsEff", 20173059);
                _translationTubeResultsName = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsName", 20173060);
                _translationTubeResultsSampleGroup = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsSampleGroup", 20173061);
                _translationTubeResultsSampleType = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsSampleType", 20173062);
                _translationTubeResultsTakeoff = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsTakeoff", 20173063);
                _translationTubeResultsTarget = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsTarget", 20173064);
                _translationTubeResultsTargetFlags = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsTargetFlags", 20173065);
                _translationTubeResultsTm = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsTm", 20173066);
                _translationTubeResultsTube = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubeResultsTube", 20173067);
                _translationTubesResults = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationTubesResults", 20173031);
                // The last assignment. Every field declared above is set by exactly one line in
                // this block. A field added without a line here would leave its getter returning
                // null, and a duplicate line would overwrite the earlier object.
                _translationUsedTemplates = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(SubReportTranslation.ResourceManager, "TranslationUsedTemplates", 20173068);
            }
        }
    }
}

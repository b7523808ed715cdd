namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class Labels {
        /// <summary>
        /// Null until the first read of ResourceManager. After that it is written once, inside the
        /// lock, and never cleared.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        private static object _internalSyncObject;
        /// <summary>
        /// Null by default. ResourceManager.GetString with a null culture uses the calling thread's
        /// CurrentUICulture, so until Culture is set each thread gets texts in its own UI language.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Lazily created lock object for building the ResourceManager. It is public, so any other
        /// code that locks on this object contends with that one-time creation and with every other
        /// user of it.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    // Several threads can reach this line together, and each creates a candidate
                    // object. CompareExchange stores a candidate only while the field is still
                    // null, so exactly one is kept and the rest are dropped unused. No lock is
                    // needed here because this object is the thing later locks use.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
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
                // This first check, outside the lock, keeps every lookup after the first free of
                // locking. Only the threads that arrive before creation finishes contend for the
                // lock.
                if (object.ReferenceEquals(resourceMan, null)) {
                    lock (InternalSyncObject) {
                        // Guard in case a context switch happens between the null check and the assignment.
                        if (object.ReferenceEquals(resourceMan, null)) {
                            // The base name must equal the manifest name of the embedded
                            // .resources file, which is this namespace plus "Labels". If the .resx
                            // is moved or the namespace is renamed without updating this string,
                            // the constructor still succeeds. The failure appears only at the
                            // first lookup, when GetString throws MissingManifestResourceException
                            // because no neutral-culture resources are found. Satellite assemblies
                            // for other cultures are located relative to typeof(Labels).Assembly,
                            // so they must ship next to that assembly.
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Labels", typeof(Labels).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref resourceMan, temp);
                        }
                    }
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns only what was last assigned. A null result means lookups follow
                // CurrentUICulture; it does not mean lookups are disabled.
                return resourceCulture;
            }
            set {
                // This value is static and has no synchronisation. Setting it switches the
                // language for every later lookup through these string properties on every thread
                // in the process. Setting null returns to each thread's CurrentUICulture. Strings
                // that were already read are not updated, so anything displaying them must look
                // them up again to show the new language.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target channels are the same!.
        /// </summary>
        public static string AddCompensationButton_PairAreSame_Tooltip {
            get {
                // GetString walks the culture fallback chain down to the neutral resources. If the
                // key is found nowhere it returns null rather than throwing, so a removed or
                // misspelt key shows up as a null text. Name matching is case-sensitive, so this
                // literal must match the .resx entry character for character.
                return ResourceManager.GetString("AddCompensationButton_PairAreSame_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add compensation.
        /// </summary>
        public static string AddCompensationButton_Tooltip {
            get {
                return ResourceManager.GetString("AddCompensationButton_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({1} nm).
        /// </summary>
        public static string ChannelWavelengthInfoConverter_Format {
            get {
                // The value is a composite format string. {0} is the channel text and {1} is a
                // number followed by "nm". A translation must keep both placeholders and may
                // reorder them. A translation that adds {2} would make String.Format throw
                // FormatException when it is called with two arguments. Example: the arguments
                // "Green" and 510 give "Green (510 nm)".
                return ResourceManager.GetString("ChannelWavelengthInfoConverter_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically.
        /// </summary>
        public static string CompensationLimit_Automatically {
            get {
                return ResourceManager.GetString("CompensationLimit_Automatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on selected crosstalk reference(s).
        /// </summary>
        public static string CompensationLimit_BasedOnNTC {
            get {
                return ResourceManager.GetString("CompensationLimit_BasedOnNTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({1}).
        /// </summary>
        public static string CrosstalkChannel_Name_Format {
            get {
                // The value is a composite format string with two placeholders, {0} and {1}, which
                // a translation must keep. Example: the arguments "A" and "B" give "A (B)".
                // Literal braces in a translation would have to be doubled as {{ and }}, or
                // formatting throws.
                return ResourceManager.GetString("CrosstalkChannel_Name_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstalk settings can only be selected before starting a run!.
        /// </summary>
        public static string CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip {
            get {
                return ResourceManager.GetString("CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply compensation settings .
        /// </summary>
        public static string CrosstalkExpanderView_CompensateCrosstalk {
            get {
                return ResourceManager.GetString("CrosstalkExpanderView_CompensateCrosstalk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstalk settings are not configured properly!.
        /// </summary>
        public static string CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip {
            get {
                return ResourceManager.GetString("CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No settings defined.
        ///Click Settings button to define crosstalk settings!.
        /// </summary>
        public static string CrosstalkExpanderView_DefineSettings_Tooltip {
            get {
                // The resource value spans two lines. The line break is part of the stored string,
                // so the tooltip shows it as written and translations carry their own break.
                return ResourceManager.GetString("CrosstalkExpanderView_DefineSettings_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compensation.
        /// </summary>
        public static string CrosstalkExpanderView_Header {
            get {
                return ResourceManager.GetString("CrosstalkExpanderView_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please define crosstalk settings to compensate!.
        /// </summary>
        public static string CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip {
            get {
                return ResourceManager.GetString("CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Factors....
        /// </summary>
        public static string CrosstalkExpanderView_SaveFactors_btn {
            get {
                return ResourceManager.GetString("CrosstalkExpanderView_SaveFactors_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string CrosstalkExpanderView_Settings {
            get {
                return ResourceManager.GetString("CrosstalkExpanderView_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color control tubes.
        /// </summary>
        public static string CrosstalkReference_ColorControlTubesference1 {
            get {
                // The resource name is spelled exactly
                // "CrosstalkReference_ColorControlTubesference1". This property, the ResourceNames
                // constant, the MessageKeys entry and the .resx entry all use that spelling.
                // Renaming any one of them alone makes this lookup return null.
                return ResourceManager.GetString("CrosstalkReference_ColorControlTubesference1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic crosstalk reference.
        /// </summary>
        public static string CrosstalkReference_DynamicCrosstalkReference {
            get {
                return ResourceManager.GetString("CrosstalkReference_DynamicCrosstalkReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstalk compensation based on all tubes.
        /// </summary>
        public static string CrosstalkSettingData_CompensatedBasedOn_AllTubes {
            get {
                return ResourceManager.GetString("CrosstalkSettingData_CompensatedBasedOn_AllTubes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstalk compensation based on selected tubes.
        /// </summary>
        public static string CrosstalkSettingData_CompensatedBasedOn_SelectedTubes {
            get {
                return ResourceManager.GetString("CrosstalkSettingData_CompensatedBasedOn_SelectedTubes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results are restricted to the range [0%; 100%] based on the largest absolute value.
        /// </summary>
        public static string CrosstalkSettingData_CompensationLimit_Automatically {
            get {
                // The value contains no {n} placeholders. The square brackets and percent signs
                // are plain text, and a composite format string would pass them through without
                // escaping.
                return ResourceManager.GetString("CrosstalkSettingData_CompensationLimit_Automatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results are restricted to the range [bestNTC; worstNTC], where bestNTC is the smallest negative value and worstNTC is the largest positive value determined from: Observation Level : &quot;Crosstalk Reference&quot;, Constant : &quot;Crosstalk nonspecific detection kind: Best&quot; Analysis Method : &quot;CalculateDisplayAmplificationsFromEndPoints&quot;.
        /// </summary>
        public static string CrosstalkSettingData_CompensationLimit_BasedOnNTCs {
            get {
                // "[bestNTC; worstNTC]" uses square brackets, so it is literal text and not a
                // format placeholder. The three quoted names appear as &quot; in the summary only
                // because of XML escaping; the stored value contains ordinary double quotes.
                return ResourceManager.GetString("CrosstalkSettingData_CompensationLimit_BasedOnNTCs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add crosstalk.
        /// </summary>
        public static string CrosstalkSettingsView_AddCompensation_btn {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_AddCompensation_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affected (spectral) channel:.
        /// </summary>
        public static string CrosstalkSettingsView_Affected_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_Affected_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically:.
        /// </summary>
        public static string CrosstalkSettingsView_Automatically_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_Automatically_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on selected crosstalk reference:.
        /// </summary>
        public static string CrosstalkSettingsView_BasedOnNTC_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_BasedOnNTC_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string CrosstalkSettingsView_Cancel_btn {
            get {
                // The English text matches LoadCompensationFactorsView_Cancel_btn and
                // SaveCoefficientFactorsDialogView_Cancel_btn, but each view has its own key.
                // Translating one of them leaves the other two unchanged. Merging them would
                // remove two keys that the other classes in this file also reference.
                return ResourceManager.GetString("CrosstalkSettingsView_Cancel_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color control tubes:.
        /// </summary>
        public static string CrosstalkSettingsView_ColorControlTubes_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_ColorControlTubes_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origin&lt;LineBreak /&gt;increased (decreased) by.
        /// </summary>
        public static string CrosstalkSettingsView_Compensation_col {
            // The value holds the literal text "<LineBreak />", written as &lt; and &gt; above
            // only because that comment is XML. Assigned directly to a WPF Text property, the tag
            // appears as visible characters. A line break appears only where the string is parsed
            // as XAML inline content. Translations have to keep the tag exactly as written.
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_Compensation_col", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compensation factors loaded.
        /// </summary>
        public static string CrosstalkSettingsView_CompensationFactorsLoaded_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_CompensationFactorsLoaded_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstalk.
        /// </summary>
        public static string CrosstalkSettingsView_Crosstalk_ColName_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_Crosstalk_ColName_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove crosstalk.
        /// </summary>
        public static string CrosstalkSettingsView_Crosstalk_ColRemove_tooltip {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_Crosstalk_ColRemove_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstalk limit:.
        /// </summary>
        public static string CrosstalkSettingsView_CrosstalkLimit_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_CrosstalkLimit_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstalk reference:.
        /// </summary>
        public static string CrosstalkSettingsView_CrosstalkReferences_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_CrosstalkReferences_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Settings.
        /// </summary>
        public static string CrosstalkSettingsView_DefineSettings {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_DefineSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No suitable analysis method defined for entire cycling stage results.
        /// </summary>
        public static string CrossTalkSettingsView_DifferentCyclingStep_Tooltip {
            get {
                // This key uses "CrossTalk" with a capital T, unlike most of its neighbours.
                // Because GetString matches names case-sensitively, the .resx entry must use this
                // exact casing.
                return ResourceManager.GetString("CrossTalkSettingsView_DifferentCyclingStep_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic crosstalk reference:.
        /// </summary>
        public static string CrosstalkSettingsView_DynamicCrosstalkReference_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_DynamicCrosstalkReference_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Factors....
        /// </summary>
        public static string CrosstalkSettingsView_LoadFactors_btn {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_LoadFactors_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No suitable analysis method defined for cycle selector.
        /// </summary>
        public static string CrosstalkSettingsView_MultipleAcquisitions_Tooltip {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_MultipleAcquisitions_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more selected tubes do not fulfill crosstalk evaluation criteria.
        /// </summary>
        public static string CrosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origin:.
        /// </summary>
        public static string CrosstalkSettingsView_Origin_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_Origin_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The target channels must not be the same!.
        /// </summary>
        public static string CrossTalkSettingsView_SameChannelSelected_Tooltip {
            get {
                // The key is spelled "CrossTalk" with a capital T. Its casing has to match the
                // .resx entry exactly, or the lookup returns null.
                return ResourceManager.GetString("CrossTalkSettingsView_SameChannelSelected_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Name.
        /// </summary>
        public static string CrosstalkSettingsView_SampleName_col {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_SampleName_col", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Type.
        /// </summary>
        public static string CrosstalkSettingsView_SampleType_col {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_SampleType_col", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Settings....
        /// </summary>
        public static string CrosstalkSettingsView_SaveSettings_btn {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_SaveSettings_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select channels:.
        /// </summary>
        public static string CrosstalkSettingsView_SelectChannels_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_SelectChannels_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select methods:.
        /// </summary>
        public static string CrosstalkSettingsView_SelectMethods_lbl {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_SelectMethods_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tube.
        /// </summary>
        public static string CrosstalkSettingsView_Tube_col {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_Tube_col", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unload Factors....
        /// </summary>
        public static string CrosstalkSettingsView_UnloadFactors_btn {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_UnloadFactors_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unload Compensation Factors.
        /// </summary>
        public static string CrosstalkSettingsView_UnloadFactors_hdr {
            get {
                return ResourceManager.GetString("CrosstalkSettingsView_UnloadFactors_hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Crosstalk Reference Tube.
        /// </summary>
        public static string CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader {
            get {
                return ResourceManager.GetString("CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply global defaults or previously selected target detection plugin settings to crosstalk settings before changing them.
        /// </summary>
        public static string CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip {
            get {
                return ResourceManager.GetString("CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Template Calibration (NTC) Tubes.
        /// </summary>
        public static string CrosstalkSettingsViewModel_NTCTubeSelectorHeader {
            get {
                return ResourceManager.GetString("CrosstalkSettingsViewModel_NTCTubeSelectorHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to -.
        /// </summary>
        public static string EmptySymbol {
            get {
                // A single hyphen, looked up like any other text so that each culture can supply
                // its own symbol for an empty value. If the key is absent, the result is null, not
                // an empty string.
                return ResourceManager.GetString("EmptySymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string LoadCompensationFactorsView_Cancel_btn {
            get {
                // This key is separate from the other two "Cancel" entries, so its translation can
                // differ from theirs.
                return ResourceManager.GetString("LoadCompensationFactorsView_Cancel_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compensation factors:.
        /// </summary>
        public static string LoadCompensationFactorsView_CompensationFactors_lbl {
            get {
                return ResourceManager.GetString("LoadCompensationFactorsView_CompensationFactors_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load.
        /// </summary>
        public static string LoadCompensationFactorsView_Load_btn {
            get {
                return ResourceManager.GetString("LoadCompensationFactorsView_Load_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Compensation Factors.
        /// </summary>
        public static string LoadCompensationFactorsView_LoadCompensationFactors_lbl {
            get {
                return ResourceManager.GetString("LoadCompensationFactorsView_LoadCompensationFactors_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compensation&lt;LineBreak /&gt;Name.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_AvailableCompensations_col {
            get {
                // The value contains the literal "<LineBreak />" tag, the same as
                // CrosstalkSettingsView_Compensation_col. The same rule applies: the tag must
                // survive translation unchanged, and it renders as a break only where the text is
                // parsed as XAML.
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_AvailableCompensations_col", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculated using experiment for.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_Cancel_btn {
            get {
                // This key is separate from the other two "Cancel" entries and has its own number,
                // 10000049, in MessageKeys.
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_Cancel_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coefficient Factors Details:.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coefficient Factors Name:.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_CoefficientFactorsName_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_CoefficientFactorsName_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coefficient Factors Saved On:.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cycler Name: SerialName:.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_CyclerNameSerialName_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_CyclerNameSerialName_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of Coefficient Factors Sets in use.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_NamesInUse_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_NamesInUse_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_Save_btn {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_Save_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Compensation Factors.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_SaveCompensationFactors_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_SaveCompensationFactors_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User:.
        /// </summary>
        public static string SaveCoefficientFactorsDialogView_User_lbl {
            get {
                return ResourceManager.GetString("SaveCoefficientFactorsDialogView_User_lbl", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each constant equals the resource name it is named after. Because these are const, their
        /// values are copied into every assembly that uses them at compile time. Changing a value
        /// here has no effect on such code until that code is rebuilt. Being constants, they can
        /// also appear in attribute arguments and switch labels, where the Labels properties
        /// cannot.
        /// </summary>
        public class ResourceNames
        {
            /// <summary>
            /// These values must stay identical to the literals passed to GetString above and to
            /// the names given to MessageKeys. Nothing checks at compile time that the three agree.
            /// </summary>
            public const string AddCompensationButton_PairAreSame_Tooltip = "AddCompensationButton_PairAreSame_Tooltip";
            public const string AddCompensationButton_Tooltip = "AddCompensationButton_Tooltip";
            public const string ChannelWavelengthInfoConverter_Format = "ChannelWavelengthInfoConverter_Format";
            public const string CompensationLimit_Automatically = "CompensationLimit_Automatically";
            public const string CompensationLimit_BasedOnNTC = "CompensationLimit_BasedOnNTC";
            public const string CrosstalkChannel_Name_Format = "CrosstalkChannel_Name_Format";
            public const string CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip = "CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip";
            public const string CrosstalkExpanderView_CompensateCrosstalk = "CrosstalkExpanderView_CompensateCrosstalk";
            public const string CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip = "CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip";
            public const string CrosstalkExpanderView_DefineSettings_Tooltip = "CrosstalkExpanderView_DefineSettings_Tooltip";
            public const string CrosstalkExpanderView_Header = "CrosstalkExpanderView_Header";
            public const string CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip = "CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip";
            public const string CrosstalkExpanderView_SaveFactors_btn = "CrosstalkExpanderView_SaveFactors_btn";
            public const string CrosstalkExpanderView_Settings = "CrosstalkExpanderView_Settings";
            /// <summary>
            /// This constant keeps the exact spelling of the resource name, "Tubesference1"
            /// included, because it is compared against the .resx entry as written.
            /// </summary>
            public const string CrosstalkReference_ColorControlTubesference1 = "CrosstalkReference_ColorControlTubesference1";
            public const string CrosstalkReference_DynamicCrosstalkReference = "CrosstalkReference_DynamicCrosstalkReference";
            public const string CrosstalkSettingData_CompensatedBasedOn_AllTubes = "CrosstalkSettingData_CompensatedBasedOn_AllTubes";
            public const string CrosstalkSettingData_CompensatedBasedOn_SelectedTubes = "CrosstalkSettingData_CompensatedBasedOn_SelectedTubes";
            public const string CrosstalkSettingData_CompensationLimit_Automatically = "CrosstalkSettingData_CompensationLimit_Automatically";
            public const string CrosstalkSettingData_CompensationLimit_BasedOnNTCs = "CrosstalkSettingData_CompensationLimit_BasedOnNTCs";
            public const string CrosstalkSettingsView_AddCompensation_btn = "CrosstalkSettingsView_AddCompensation_btn";
            public const string CrosstalkSettingsView_Affected_lbl = "CrosstalkSettingsView_Affected_lbl";
            public const string CrosstalkSettingsView_Automatically_lbl = "CrosstalkSettingsView_Automatically_lbl";
            public const string CrosstalkSettingsView_BasedOnNTC_lbl = "CrosstalkSettingsView_BasedOnNTC_lbl";
            public const string CrosstalkSettingsView_Cancel_btn = "CrosstalkSettingsView_Cancel_btn";
            public const string CrosstalkSettingsView_ColorControlTubes_lbl = "CrosstalkSettingsView_ColorControlTubes_lbl";
            public const string CrosstalkSettingsView_Compensation_col = "CrosstalkSettingsView_Compensation_col";
            public const string CrosstalkSettingsView_CompensationFactorsLoaded_lbl = "CrosstalkSettingsView_CompensationFactorsLoaded_lbl";
            public const string CrosstalkSettingsView_Crosstalk_ColName_lbl = "CrosstalkSettingsView_Crosstalk_ColName_lbl";
            public const string CrosstalkSettingsView_Crosstalk_ColRemove_tooltip = "CrosstalkSettingsView_Crosstalk_ColRemove_tooltip";
            public const string CrosstalkSettingsView_CrosstalkLimit_lbl = "CrosstalkSettingsView_CrosstalkLimit_lbl";
            public const string CrosstalkSettingsView_CrosstalkReferences_lbl = "CrosstalkSettingsView_CrosstalkReferences_lbl";
            public const string CrosstalkSettingsView_DefineSettings = "CrosstalkSettingsView_DefineSettings";
            /// <summary>
            /// The value has "CrossTalk" with a capital T, matching the resource name exactly.
            /// </summary>
            public const string CrossTalkSettingsView_DifferentCyclingStep_Tooltip = "CrossTalkSettingsView_DifferentCyclingStep_Tooltip";
            public const string CrosstalkSettingsView_DynamicCrosstalkReference_lbl = "CrosstalkSettingsView_DynamicCrosstalkReference_lbl";
            public const string CrosstalkSettingsView_LoadFactors_btn = "CrosstalkSettingsView_LoadFactors_btn";
            public const string CrosstalkSettingsView_MultipleAcquisitions_Tooltip = "CrosstalkSettingsView_MultipleAcquisitions_Tooltip";
            public const string CrosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip = "CrosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip";
            public const string CrosstalkSettingsView_Origin_lbl = "CrosstalkSettingsView_Origin_lbl";
            /// <summary>
            /// The value has "CrossTalk" with a capital T, matching the resource name exactly.
            /// </summary>
            public const string CrossTalkSettingsView_SameChannelSelected_Tooltip = "CrossTalkSettingsView_SameChannelSelected_Tooltip";
            public const string CrosstalkSettingsView_SampleName_col = "CrosstalkSettingsView_SampleName_col";
            public const string CrosstalkSettingsView_SampleType_col = "CrosstalkSettingsView_SampleType_col";
            public const string CrosstalkSettingsView_SaveSettings_btn = "CrosstalkSettingsView_SaveSettings_btn";
            public const string CrosstalkSettingsView_SelectChannels_lbl = "CrosstalkSettingsView_SelectChannels_lbl";
            public const string CrosstalkSettingsView_SelectMethods_lbl = "CrosstalkSettingsView_SelectMethods_lbl";
            public const string CrosstalkSettingsView_Tube_col = "CrosstalkSettingsView_Tube_col";
            public const string CrosstalkSettingsView_UnloadFactors_btn = "CrosstalkSettingsView_UnloadFactors_btn";
            public const string CrosstalkSettingsView_UnloadFactors_hdr = "CrosstalkSettingsView_UnloadFactors_hdr";
            public const string CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader = "CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader";
            public const string CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip = "CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip";
            public const string CrosstalkSettingsViewModel_NTCTubeSelectorHeader = "CrosstalkSettingsViewModel_NTCTubeSelectorHeader";
            public const string EmptySymbol = "EmptySymbol";
            public const string LoadCompensationFactorsView_Cancel_btn = "LoadCompensationFactorsView_Cancel_btn";
            public const string LoadCompensationFactorsView_CompensationFactors_lbl = "LoadCompensationFactorsView_CompensationFactors_lbl";
            public const string LoadCompensationFactorsView_Load_btn = "LoadCompensationFactorsView_Load_btn";
            public const string LoadCompensationFactorsView_LoadCompensationFactors_lbl = "LoadCompensationFactorsView_LoadCompensationFactors_lbl";
            public const string SaveCoefficientFactorsDialogView_AvailableCompensations_col = "SaveCoefficientFactorsDialogView_AvailableCompensations_col";
            public const string SaveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl = "SaveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl";
            public const string SaveCoefficientFactorsDialogView_Cancel_btn = "SaveCoefficientFactorsDialogView_Cancel_btn";
            public const string SaveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl = "SaveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl";
            public const string SaveCoefficientFactorsDialogView_CoefficientFactorsName_lbl = "SaveCoefficientFactorsDialogView_CoefficientFactorsName_lbl";
            public const string SaveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl = "SaveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl";
            public const string SaveCoefficientFactorsDialogView_CyclerNameSerialName_lbl = "SaveCoefficientFactorsDialogView_CyclerNameSerialName_lbl";
            public const string SaveCoefficientFactorsDialogView_NamesInUse_lbl = "SaveCoefficientFactorsDialogView_NamesInUse_lbl";
            public const string SaveCoefficientFactorsDialogView_Save_btn = "SaveCoefficientFactorsDialogView_Save_btn";
            public const string SaveCoefficientFactorsDialogView_SaveCompensationFactors_lbl = "SaveCoefficientFactorsDialogView_SaveCompensationFactors_lbl";
            public const string SaveCoefficientFactorsDialogView_User_lbl = "SaveCoefficientFactorsDialogView_User_lbl";
        }
        
        /// <summary>
        /// Holds one MessageKey per resource. All of them are built together in the static
        /// constructor and only read afterwards. The class declares an explicit static constructor,
        /// so the runtime runs it at the first access to a member of this class and not at some
        /// earlier point.
        /// </summary>
        public class MessageKeys
        {
            /// <summary>
            /// These fields are assigned only in the static constructor. Every getter returns the
            /// instance created there, so callers share one object per key.
            /// </summary>
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _addCompensationButton_PairAreSame_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _addCompensationButton_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _channelWavelengthInfoConverter_Format;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _compensationLimit_Automatically;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _compensationLimit_BasedOnNTC;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkChannel_Name_Format;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_CompensateCrosstalk;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_CrosstalkSettingInvalid_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_DefineSettings_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_Header;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_SaveFactors_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkExpanderView_Settings;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkReference_ColorControlTubesference1;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkReference_DynamicCrosstalkReference;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingData_CompensatedBasedOn_AllTubes;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingData_CompensatedBasedOn_SelectedTubes;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingData_CompensationLimit_Automatically;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingData_CompensationLimit_BasedOnNTCs;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_AddCompensation_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Affected_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Automatically_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_BasedOnNTC_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Cancel_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_ColorControlTubes_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Compensation_col;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_CompensationFactorsLoaded_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Crosstalk_ColName_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Crosstalk_ColRemove_tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_CrosstalkLimit_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_CrosstalkReferences_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_DefineSettings;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crossTalkSettingsView_DifferentCyclingStep_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_DynamicCrosstalkReference_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_LoadFactors_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_MultipleAcquisitions_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Origin_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crossTalkSettingsView_SameChannelSelected_Tooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_SampleName_col;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_SampleType_col;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_SaveSettings_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_SelectChannels_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_SelectMethods_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_Tube_col;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_UnloadFactors_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_UnloadFactors_hdr;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsViewModel_EmptyTubeSelectorTooltip;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsViewModel_NTCTubeSelectorHeader;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _emptySymbol;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _loadCompensationFactorsView_Cancel_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _loadCompensationFactorsView_CompensationFactors_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _loadCompensationFactorsView_Load_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _loadCompensationFactorsView_LoadCompensationFactors_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_AvailableCompensations_col;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_Cancel_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_CoefficientFactorsName_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_CyclerNameSerialName_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_NamesInUse_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_Save_btn;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_SaveCompensationFactors_lbl;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _saveCoefficientFactorsDialogView_User_lbl;

            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Target channels are the same!.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AddCompensationButton_PairAreSame_Tooltip {
                get {
                    // Returns the same instance on every call. It is non-null whenever the static
                    // constructor has completed.
                    return _addCompensationButton_PairAreSame_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Add compensation.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AddCompensationButton_Tooltip {
                get {
                    return _addCompensationButton_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to {0} ({1} nm).
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ChannelWavelengthInfoConverter_Format {
                get {
                    // The key wraps the "{0} ({1} nm)" format string, so the same two-placeholder
                    // rule applies to anything formatted from it.
                    return _channelWavelengthInfoConverter_Format;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Automatically.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CompensationLimit_Automatically {
                get {
                    return _compensationLimit_Automatically;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Based on selected crosstalk reference(s).
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CompensationLimit_BasedOnNTC {
                get {
                    return _compensationLimit_BasedOnNTC;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to {0} ({1}).
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkChannel_Name_Format {
                get {
                    return _crosstalkChannel_Name_Format;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Crosstalk settings can only be selected before starting a run!.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip {
                get {
                    return _crosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Apply compensation settings .
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_CompensateCrosstalk {
                get {
                    return _crosstalkExpanderView_CompensateCrosstalk;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Crosstalk settings are not configured properly!.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip {
                get {
                    return _crosstalkExpanderView_CrosstalkSettingInvalid_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to No settings defined.
            ///Click Settings button to define crosstalk settings!.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_DefineSettings_Tooltip {
                get {
                    return _crosstalkExpanderView_DefineSettings_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Compensation.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_Header {
                get {
                    return _crosstalkExpanderView_Header;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Please define crosstalk settings to compensate!.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip {
                get {
                    return _crosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Save Factors....
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_SaveFactors_btn {
                get {
                    return _crosstalkExpanderView_SaveFactors_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Settings.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkExpanderView_Settings {
                get {
                    return _crosstalkExpanderView_Settings;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Color control tubes.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkReference_ColorControlTubesference1 {
                get {
                    // This key carries the same "Tubesference1" spelling as the resource name it
                    // wraps.
                    return _crosstalkReference_ColorControlTubesference1;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Dynamic crosstalk reference.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkReference_DynamicCrosstalkReference {
                get {
                    return _crosstalkReference_DynamicCrosstalkReference;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Crosstalk compensation based on all tubes.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingData_CompensatedBasedOn_AllTubes {
                get {
                    return _crosstalkSettingData_CompensatedBasedOn_AllTubes;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Crosstalk compensation based on selected tubes.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingData_CompensatedBasedOn_SelectedTubes {
                get {
                    return _crosstalkSettingData_CompensatedBasedOn_SelectedTubes;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Results are restricted to the range [0%; 100%] based on the largest absolute value.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingData_CompensationLimit_Automatically {
                get {
                    return _crosstalkSettingData_CompensationLimit_Automatically;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Results are restricted to the range [bestNTC; worstNTC], where bestNTC is the smallest negative value and worstNTC is the largest positive value determined from: Observation Level : &quot;Crosstalk Reference&quot;, Constant : &quot;Crosstalk nonspecific detection kind: Best&quot; Analysis Method : &quot;CalculateDisplayAmplificationsFromEndPoints&quot;.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingData_CompensationLimit_BasedOnNTCs {
                get {
                    return _crosstalkSettingData_CompensationLimit_BasedOnNTCs;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Add crosstalk.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_AddCompensation_btn {
                get {
                    return _crosstalkSettingsView_AddCompensation_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Affected (spectral) channel:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Affected_lbl {
                get {
                    return _crosstalkSettingsView_Affected_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Automatically:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Automatically_lbl {
                get {
                    return _crosstalkSettingsView_Automatically_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Based on selected crosstalk reference:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_BasedOnNTC_lbl {
                get {
                    return _crosstalkSettingsView_BasedOnNTC_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Cancel.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Cancel_btn {
                get {
                    return _crosstalkSettingsView_Cancel_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Color control tubes:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_ColorControlTubes_lbl {
                get {
                    return _crosstalkSettingsView_ColorControlTubes_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Origin&lt;LineBreak /&gt;increased (decreased) by.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Compensation_col {
                get {
                    // The wrapped text contains the literal "<LineBreak />" tag, just as the
                    // string property does.
                    return _crosstalkSettingsView_Compensation_col;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Compensation factors loaded.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_CompensationFactorsLoaded_lbl {
                get {
                    return _crosstalkSettingsView_CompensationFactorsLoaded_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Crosstalk.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Crosstalk_ColName_lbl {
                get {
                    return _crosstalkSettingsView_Crosstalk_ColName_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Remove crosstalk.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Crosstalk_ColRemove_tooltip {
                get {
                    return _crosstalkSettingsView_Crosstalk_ColRemove_tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Crosstalk limit:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_CrosstalkLimit_lbl {
                get {
                    return _crosstalkSettingsView_CrosstalkLimit_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Crosstalk reference:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_CrosstalkReferences_lbl {
                get {
                    return _crosstalkSettingsView_CrosstalkReferences_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Define Settings.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_DefineSettings {
                get {
                    return _crosstalkSettingsView_DefineSettings;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to No suitable analysis method defined for entire cycling stage results.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrossTalkSettingsView_DifferentCyclingStep_Tooltip {
                get {
                    // The name "CrossTalk", with a capital T, must match the resource name
                    // exactly.
                    return _crossTalkSettingsView_DifferentCyclingStep_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Dynamic crosstalk reference:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_DynamicCrosstalkReference_lbl {
                get {
                    return _crosstalkSettingsView_DynamicCrosstalkReference_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Load Factors....
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_LoadFactors_btn {
                get {
                    return _crosstalkSettingsView_LoadFactors_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to No suitable analysis method defined for cycle selector.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_MultipleAcquisitions_Tooltip {
                get {
                    return _crosstalkSettingsView_MultipleAcquisitions_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to One or more selected tubes do not fulfill crosstalk evaluation criteria.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip {
                get {
                    return _crosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Origin:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Origin_lbl {
                get {
                    return _crosstalkSettingsView_Origin_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to The target channels must not be the same!.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrossTalkSettingsView_SameChannelSelected_Tooltip {
                get {
                    return _crossTalkSettingsView_SameChannelSelected_Tooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Sample Name.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_SampleName_col {
                get {
                    return _crosstalkSettingsView_SampleName_col;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Sample Type.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_SampleType_col {
                get {
                    return _crosstalkSettingsView_SampleType_col;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Save Settings....
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_SaveSettings_btn {
                get {
                    return _crosstalkSettingsView_SaveSettings_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Select channels:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_SelectChannels_lbl {
                get {
                    return _crosstalkSettingsView_SelectChannels_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Select methods:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_SelectMethods_lbl {
                get {
                    return _crosstalkSettingsView_SelectMethods_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Tube.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_Tube_col {
                get {
                    return _crosstalkSettingsView_Tube_col;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Unload Factors....
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_UnloadFactors_btn {
                get {
                    return _crosstalkSettingsView_UnloadFactors_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Unload Compensation Factors.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_UnloadFactors_hdr {
                get {
                    return _crosstalkSettingsView_UnloadFactors_hdr;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Dynamic Crosstalk Reference Tube.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader {
                get {
                    return _crosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Apply global defaults or previously selected target detection plugin settings to crosstalk settings before changing them.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip {
                get {
                    return _crosstalkSettingsViewModel_EmptyTubeSelectorTooltip;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to No Template Calibration (NTC) Tubes.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsViewModel_NTCTubeSelectorHeader {
                get {
                    return _crosstalkSettingsViewModel_NTCTubeSelectorHeader;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to -.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey EmptySymbol {
                get {
                    // This key wraps the single-character empty-value symbol. It has number
                    // 10000065, not one from the start of the sequence.
                    return _emptySymbol;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Cancel.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadCompensationFactorsView_Cancel_btn {
                get {
                    return _loadCompensationFactorsView_Cancel_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Compensation factors:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadCompensationFactorsView_CompensationFactors_lbl {
                get {
                    return _loadCompensationFactorsView_CompensationFactors_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Load.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadCompensationFactorsView_Load_btn {
                get {
                    return _loadCompensationFactorsView_Load_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Load Compensation Factors.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadCompensationFactorsView_LoadCompensationFactors_lbl {
                get {
                    return _loadCompensationFactorsView_LoadCompensationFactors_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Compensation&lt;LineBreak /&gt;Name.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_AvailableCompensations_col {
                get {
                    return _saveCoefficientFactorsDialogView_AvailableCompensations_col;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Calculated using experiment for.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Cancel.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_Cancel_btn {
                get {
                    return _saveCoefficientFactorsDialogView_Cancel_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Coefficient Factors Details:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Coefficient Factors Name:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_CoefficientFactorsName_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_CoefficientFactorsName_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Coefficient Factors Saved On:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Cycler Name: SerialName:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_CyclerNameSerialName_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_CyclerNameSerialName_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Name of Coefficient Factors Sets in use.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_NamesInUse_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_NamesInUse_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Save.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_Save_btn {
                get {
                    return _saveCoefficientFactorsDialogView_Save_btn;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to Save Compensation Factors.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_SaveCompensationFactors_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_SaveCompensationFactors_lbl;
                }
            }
            
            /// <summary>
            ///   Looks up a localized resource of type Ralsatra.ApplicationFramework.Internationalization.MessageKey similar to User:.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SaveCoefficientFactorsDialogView_User_lbl {
                get {
                    return _saveCoefficientFactorsDialogView_User_lbl;
                }
            }
            
            /// <summary>
            /// Runs exactly once, at the first read of any MessageKeys member. The runtime lets
            /// only one thread execute it while other threads wait. Each MessageKey combines the
            /// shared Labels.ResourceManager, the resource name and a number. This constructor
            /// reads Labels.ResourceManager, so the first message key access also creates the
            /// shared manager if no plain string lookup has done so yet. If any one of these
            /// constructor calls throws, the class stays uninitialised and every later access to
            /// any MessageKeys member throws TypeInitializationException. One bad entry therefore
            /// disables all keys, not only its own.
            /// </summary>
            static MessageKeys() {
                // The numbers run from 10000000 to 10000067 and do not follow the alphabetical
                // order of the names. Each number belongs to its key, not to its line, so
                // reordering these lines changes nothing. Changing a number, or giving two keys
                // the same one, changes the identity this class attaches to the text. 10000012
                // does not appear in this list. A new key needs a number not used here, for
                // example 10000068, which is above every number shown.
                _addCompensationButton_PairAreSame_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "AddCompensationButton_PairAreSame_Tooltip", 10000000);
                _addCompensationButton_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "AddCompensationButton_Tooltip", 10000001);
                // This entry has number 10000064 although it sits between 10000001 and 10000002.
                // The later numbers (10000057 to 10000067) are scattered through this list, so a
                // number says nothing about where its line sits.
                _channelWavelengthInfoConverter_Format = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "ChannelWavelengthInfoConverter_Format", 10000064);
                _compensationLimit_Automatically = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CompensationLimit_Automatically", 10000002);
                _compensationLimit_BasedOnNTC = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CompensationLimit_BasedOnNTC", 10000003);
                _crosstalkChannel_Name_Format = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkChannel_Name_Format", 10000004);
                // This entry has number 10000063, one of the high numbers placed among the
                // low-numbered CrosstalkExpanderView entries 10000005 to 10000011.
                _crosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_CanNotApplyCrosstalkSetting_Tooltip", 10000063);
                _crosstalkExpanderView_CompensateCrosstalk = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_CompensateCrosstalk", 10000005);
                _crosstalkExpanderView_CrosstalkSettingInvalid_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_CrosstalkSettingInvalid_Tooltip", 10000006);
                _crosstalkExpanderView_DefineSettings_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_DefineSettings_Tooltip", 10000007);
                _crosstalkExpanderView_Header = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_Header", 10000008);
                _crosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_NoCrosstalkSettingDefined_Tooltip", 10000009);
                _crosstalkExpanderView_SaveFactors_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_SaveFactors_btn", 10000010);
                _crosstalkExpanderView_Settings = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkExpanderView_Settings", 10000011);
                // The two CrosstalkReference keys use 10000066 and 10000067, the highest numbers
                // in this list. The name string keeps its exact spelling.
                _crosstalkReference_ColorControlTubesference1 = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkReference_ColorControlTubesference1", 10000066);
                _crosstalkReference_DynamicCrosstalkReference = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkReference_DynamicCrosstalkReference", 10000067);
                // The CrosstalkSettingData keys take the consecutive run 10000013 to 10000016. The
                // CrosstalkSettingsViewModel keys further down take 10000017 to 10000019.
                _crosstalkSettingData_CompensatedBasedOn_AllTubes = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingData_CompensatedBasedOn_AllTubes", 10000013);
                _crosstalkSettingData_CompensatedBasedOn_SelectedTubes = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingData_CompensatedBasedOn_SelectedTubes", 10000014);
                _crosstalkSettingData_CompensationLimit_Automatically = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingData_CompensationLimit_Automatically", 10000015);
                _crosstalkSettingData_CompensationLimit_BasedOnNTCs = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingData_CompensationLimit_BasedOnNTCs", 10000016);
                // The three button texts of this view have the run 10000037 to 10000039 (add,
                // cancel, save settings), separate from the label numbers 10000020 to 10000036
                // around them.
                _crosstalkSettingsView_AddCompensation_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_AddCompensation_btn", 10000037);
                _crosstalkSettingsView_Affected_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Affected_lbl", 10000020);
                _crosstalkSettingsView_Automatically_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Automatically_lbl", 10000021);
                _crosstalkSettingsView_BasedOnNTC_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_BasedOnNTC_lbl", 10000022);
                _crosstalkSettingsView_Cancel_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Cancel_btn", 10000038);
                _crosstalkSettingsView_ColorControlTubes_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_ColorControlTubes_lbl", 10000023);
                _crosstalkSettingsView_Compensation_col = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Compensation_col", 10000058);
                _crosstalkSettingsView_CompensationFactorsLoaded_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_CompensationFactorsLoaded_lbl", 10000057);
                _crosstalkSettingsView_Crosstalk_ColName_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Crosstalk_ColName_lbl", 10000026);
                _crosstalkSettingsView_Crosstalk_ColRemove_tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Crosstalk_ColRemove_tooltip", 10000027);
                _crosstalkSettingsView_CrosstalkLimit_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_CrosstalkLimit_lbl", 10000024);
                _crosstalkSettingsView_CrosstalkReferences_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_CrosstalkReferences_lbl", 10000025);
                _crosstalkSettingsView_DefineSettings = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_DefineSettings", 10000028);
                // The name here has a capital T in "CrossTalk" and must stay identical to the
                // string used by the Labels property and the ResourceNames constant.
                _crossTalkSettingsView_DifferentCyclingStep_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrossTalkSettingsView_DifferentCyclingStep_Tooltip", 10000061);
                _crosstalkSettingsView_DynamicCrosstalkReference_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_DynamicCrosstalkReference_lbl", 10000029);
                // The factor buttons and header have 10000053, 10000054 and 10000059. The
                // loaded-factors label and compensation column further up have 10000057 and
                // 10000058.
                _crosstalkSettingsView_LoadFactors_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_LoadFactors_btn", 10000053);
                _crosstalkSettingsView_MultipleAcquisitions_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_MultipleAcquisitions_Tooltip", 10000060);
                _crosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_NotAllSelectedTubesAreValid_Tooltip", 10000030);
                _crosstalkSettingsView_Origin_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Origin_lbl", 10000031);
                _crossTalkSettingsView_SameChannelSelected_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrossTalkSettingsView_SameChannelSelected_Tooltip", 10000062);
                _crosstalkSettingsView_SampleName_col = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_SampleName_col", 10000032);
                _crosstalkSettingsView_SampleType_col = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_SampleType_col", 10000033);
                _crosstalkSettingsView_SaveSettings_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_SaveSettings_btn", 10000039);
                _crosstalkSettingsView_SelectChannels_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_SelectChannels_lbl", 10000034);
                _crosstalkSettingsView_SelectMethods_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_SelectMethods_lbl", 10000035);
                _crosstalkSettingsView_Tube_col = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_Tube_col", 10000036);
                _crosstalkSettingsView_UnloadFactors_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_UnloadFactors_btn", 10000054);
                _crosstalkSettingsView_UnloadFactors_hdr = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsView_UnloadFactors_hdr", 10000059);
                // The view-model texts have 10000017 to 10000019, even though they appear near the
                // end of the alphabetical list.
                _crosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader", 10000017);
                _crosstalkSettingsViewModel_EmptyTubeSelectorTooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip", 10000018);
                _crosstalkSettingsViewModel_NTCTubeSelectorHeader = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "CrosstalkSettingsViewModel_NTCTubeSelectorHeader", 10000019);
                // The number 10000065 belongs to this key alone. Reusing it for a new entry would
                // give two texts the same number in this class.
                _emptySymbol = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "EmptySymbol", 10000065);
                // The LoadCompensationFactorsView keys use 10000051, 10000052, 10000055 and
                // 10000056. The two factor buttons of CrosstalkSettingsView take 10000053 and
                // 10000054 in between.
                _loadCompensationFactorsView_Cancel_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "LoadCompensationFactorsView_Cancel_btn", 10000055);
                _loadCompensationFactorsView_CompensationFactors_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "LoadCompensationFactorsView_CompensationFactors_lbl", 10000051);
                _loadCompensationFactorsView_Load_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "LoadCompensationFactorsView_Load_btn", 10000056);
                _loadCompensationFactorsView_LoadCompensationFactors_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "LoadCompensationFactorsView_LoadCompensationFactors_lbl", 10000052);
                // The SaveCoefficientFactorsDialogView keys together occupy 10000040 to 10000050,
                // one number each, with none shared.
                _saveCoefficientFactorsDialogView_AvailableCompensations_col = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_AvailableCompensations_col", 10000040);
                _saveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_CalculatedUsingExperiment_lbl", 10000041);
                _saveCoefficientFactorsDialogView_Cancel_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_Cancel_btn", 10000049);
                _saveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_CoefficientFactorsDetails_lbl", 10000043);
                _saveCoefficientFactorsDialogView_CoefficientFactorsName_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_CoefficientFactorsName_lbl", 10000044);
                _saveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_CoefficientFactorsSavedOn_lbl", 10000046);
                _saveCoefficientFactorsDialogView_CyclerNameSerialName_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_CyclerNameSerialName_lbl", 10000042);
                _saveCoefficientFactorsDialogView_NamesInUse_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_NamesInUse_lbl", 10000045);
                _saveCoefficientFactorsDialogView_Save_btn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_Save_btn", 10000050);
                _saveCoefficientFactorsDialogView_SaveCompensationFactors_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_SaveCompensationFactors_lbl", 10000047);
                _saveCoefficientFactorsDialogView_User_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, "SaveCoefficientFactorsDialogView_User_lbl", 10000048);
            }
        }
    }
}

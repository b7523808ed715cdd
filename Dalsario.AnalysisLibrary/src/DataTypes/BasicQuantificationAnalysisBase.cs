/*
 * Holds the per-Target settings and results of a quantification analysis: fluorescence and left
 * thresholds with read-only flags, normalization and melt settings, Cq values, melt peaks, and
 * tube, group and sample result collections. Most properties notify through the inherited
 * OnPropertyChanged when their whole value is replaced by a different instance. The Set methods
 * instead change one target's entry in place, honour a read-only flag where one exists, skip
 * values equal to the current one, and then raise the notification themselves. Selection-update
 * events from group and sample result items are forwarded to overridable before and after hooks,
 * and the handlers move whenever those collections are replaced. Cloning is delegated to inherited
 * Clone methods and cast back to this type.
 */
namespace Dalsario.AnalysisLibrary.DataTypes
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using Compatibility;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using PluginInterface.Interfaces;

    /// <summary>
    /// Represents BasicQuantificationAnalysis.
    /// </summary>
    [Serializable]
    [Template]
    public abstract partial class BasicQuantificationAnalysisBase : Analysis
    {
        /// <summary>
        /// Property Name
        /// </summary>
        private string name;

        /// <summary>
        /// Property IsAnalysisValid
        /// </summary>
        private bool isAnalysisValid;

        #region Normalization
        /// <summary>
        /// Property NormalizationSettings
        /// </summary>
        private SerializableDictionary<Target, NormalizationSettings> normalizationSettings;

        /// <summary>
        /// Property FluorescenceThreshold
        /// </summary>
        private SerializableDictionary<Target, double?> fluorescenceThreshold;

        /// <summary>
        /// Storage for Fluorescence Threshold FixedValue [Locked flag]
        /// </summary>
        private SerializableDictionary<Target, bool> isFluorescenceThresholdReadOnly;
        #endregion

        #region Quant Results
        /// <summary>
        /// Property LeftThreshold
        /// </summary>
        private SerializableDictionary<Target, double?> leftThreshold;

        /// <summary>
        /// Property IsLeftThresholdAutoDefaultSetting
        /// </summary>
        private SerializableDictionary<Target, bool> isLeftThresholdReadOnly;

        /// <summary>
        /// Property CQValues
        /// </summary>
        private SerializableDictionary<int, SerializableDictionary<Target, double>> cQValues;

        /// <summary>
        /// Property ChannelTubesResults
        /// </summary>
        private ObservableCollection<TubeResults> analysisTubeResults;

        /// <summary>
        /// Property AnalysisGroupResults
        /// </summary>
        private ObservableCollection<GroupResults> analysisGroupResults;

        /// <summary>
        /// Property AnalysisSampleResults
        /// </summary>
        private ObservableCollection<SampleResults> analysisSampleResults;
        #endregion

        #region Melt Settings
        /// <summary>
        /// Property MeltPeaks
        /// </summary>
        private SerializableDictionary<Target, SerializableDictionary<Tube, ObservableCollection<double>>> meltPeaks;

        /// <summary>
        /// Property NormalizedQuantificationResults
        /// </summary>
        private ObservableCollection<INormalizedTube> normalizedQuantificationResults;

        /// <summary>
        /// Property IsGroupResultsAggregated
        /// </summary>
        private bool isAnalysisGroupResultsAggregated;

        /// <summary>
        /// Property IsAnalysisSampleResultsAggregated
        /// </summary>
        private bool isAnalysisSampleResultsAggregated;

        /// <summary>
        /// Property MeltSettings
        /// </summary>
        private SerializableDictionary<Target, MeltSettings> meltSettings;
        #endregion

        /// <summary>
        /// Property NormalizedMeltResults
        /// </summary>
        private ObservableCollection<INormalizedTube> normalizedMeltResults;

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicQuantificationAnalysisBase"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "RV: Added justification to suppress warning.")]
        protected BasicQuantificationAnalysisBase()
        {
            // A new analysis starts out valid, and only a caller assigning IsAnalysisValid changes
            // that.
            this.isAnalysisValid = true;
            // Every Target-keyed dictionary starts empty, so the Set methods below do nothing for
            // a target until a caller adds that target's key. SetLeftThreshold and
            // SetFluorescenceThreshold also need a matching key in the read-only dictionary.
            this.normalizationSettings =
                new SerializableDictionary<Target, NormalizationSettings>();
            this.fluorescenceThreshold =
                new SerializableDictionary<Target, double?>();
            this.isFluorescenceThresholdReadOnly =
                new SerializableDictionary<Target, bool>();
            this.leftThreshold =
                new SerializableDictionary<Target, double?>();
            this.isLeftThresholdReadOnly =
                new SerializableDictionary<Target, bool>();
            // These three collections are assigned through the virtual property setters rather
            // than the fields, which is why the constructor carries the CA2214 suppression: a
            // derived override runs before the derived constructor body. In the group and sample
            // setters the backing field is still null, so nothing is unhooked, nothing is hooked
            // on the empty new collection, and a change notification is raised.
            this.AnalysisTubeResults = new ObservableCollection<TubeResults>();
            this.AnalysisGroupResults = new ObservableCollection<GroupResults>();
            this.AnalysisSampleResults = new ObservableCollection<SampleResults>();
            // The dictionaries and normalizedQuantificationResults are written to their fields
            // directly, so no notification is raised for them during construction.
            this.meltPeaks = new SerializableDictionary<Target, SerializableDictionary<Tube, ObservableCollection<double>>>();
            this.meltSettings = new SerializableDictionary<Target, MeltSettings>();
            this.normalizedQuantificationResults = new ObservableCollection<INormalizedTube>();
            // NormalizedMeltResults is assigned through its virtual setter, unlike
            // normalizedQuantificationResults just above, so an override of that property also
            // runs here.
            this.NormalizedMeltResults = new ObservableCollection<INormalizedTube>();
            // Name starts as an empty string rather than null.
            this.name = string.Empty;
        }
        
        /// <summary>
        /// Gets the normalized quantification results.
        /// </summary>
        /// <value>The normalized quantification results.</value>
        [XmlIgnore]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ObservableCollection<INormalizedTube> NormalizedQuantificationResults
        {
            // Marked XmlIgnore, so this collection is left out of XML serialization. Adding or
            // removing items inside the collection never passes through this setter.
            get
            {
                return this.normalizedQuantificationResults;
            }
            set
            {
                // This is a reference comparison, as in every collection and dictionary setter of
                // this class. Assigning the same instance raises nothing, while a different
                // instance with equal contents still raises a notification.
                if (this.normalizedQuantificationResults != value)
                {
                    this.normalizedQuantificationResults = value;
                    this.OnPropertyChanged("NormalizedQuantificationResults");
                }
            }
        }

        /// <summary>
        /// Gets the normalized melt results.
        /// </summary>
        /// <value>The normalized melt results.</value>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual ObservableCollection<INormalizedTube> NormalizedMeltResults
        {
            // Like NormalizedQuantificationResults, this collection is left out of XML
            // serialization and hidden from designer serialization.
            get
            {
                return this.normalizedMeltResults;
            }

            set
            {
                if (this.normalizedMeltResults != value)
                {
                    this.normalizedMeltResults = value;
                    this.OnPropertyChanged("NormalizedMeltResults");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [Template]
        public override string Name
        {
            get
            {
                return this.name;
            }

            // Unlike the other setters, Name stores any value, including null, and raises no
            // property-change notification, so bound views are not told of a rename.
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets or sets the CQs.
        /// </summary>
        /// <value>The CQs.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public override SerializableDictionary<int, SerializableDictionary<Target, double>> CQValues
        {
            // The constructor never assigns cQValues, so this returns null until a caller sets it.
            // Outer keys are ints, and each maps to a per-Target dictionary of doubles.
            get { return this.cQValues; }
            set
            {
                if (this.cQValues != value)
                {
                    this.cQValues = value;
                    this.OnPropertyChanged("CQValues");
                }
            }
        }

        /// <summary>
        /// Gets or sets the NormalizationSettings.
        /// </summary>
        /// <value>
        /// The <see cref="SerializableDictionary{TKey,TValue}"/>.
        /// </value>
        [Template]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual SerializableDictionary<Target, NormalizationSettings> NormalizationSettings
        {
            // Only replacing the whole dictionary notifies. Changing an entry in place raises
            // nothing unless the caller raises it, as the Set methods below do for their
            // dictionaries.
            get
            {
                return this.normalizationSettings;
            }

            set
            {
                if (this.normalizationSettings != value)
                {
                    this.normalizationSettings = value;
                    this.OnPropertyChanged("NormalizationSettings");
                }
            }
        }

        /// <summary>
        /// Gets or sets Melt settings.
        /// </summary>
        /// <value>
        /// The <see cref="SerializableDictionary{TKey,TValue}"/>.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        [Template]
        public virtual SerializableDictionary<Target, MeltSettings> MeltSettings
        {
            // The values are MeltSettings objects that the three melt Set methods modify in place.
            // Those methods raise the "MeltSettings" notification themselves because this setter
            // is not involved.
            get
            {
                return this.meltSettings;
            }

            set
            {
                if (this.meltSettings != value)
                {
                    this.meltSettings = value;
                    this.OnPropertyChanged("MeltSettings");
                }
            }
        }

        /// <summary>
        /// Gets or sets fluorescence thresholds dictionary ( the instrument does support multiple
        /// fluorescence threshold.
        /// </summary>
        /// <value>
        /// The <see cref="SerializableDictionary{TKey,TValue}"/>(index, threshold).
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [Template]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual SerializableDictionary<Target, double?> FluorescenceThreshold
        {
            // Holds one nullable threshold per Target. A key with a null value is distinct from a
            // missing key: SetFluorescenceThreshold updates the first and ignores the second.
            get
            {
                return this.fluorescenceThreshold;
            }

            set
            {
                if (this.fluorescenceThreshold != value)
                {
                    this.fluorescenceThreshold = value;
                    this.OnPropertyChanged("FluorescenceThreshold");
                }
            }
        }

        /// <summary>
        /// Gets or sets Fluorescence Threshold Read Only (not editable) option.
        /// </summary>
        /// <value>
        /// The <see cref="SerializableDictionary{TKey,TValue}"/>(index, threshold).
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [Template]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual SerializableDictionary<Target, bool> IsFluorescenceThresholdReadOnly
        {
            // SetFluorescenceThreshold reads this flag and leaves the threshold untouched when it
            // is true. Writing to FluorescenceThreshold directly or through its setter bypasses
            // the flag.
            get
            {
                return this.isFluorescenceThresholdReadOnly;
            }

            set
            {
                if (this.isFluorescenceThresholdReadOnly != value)
                {
                    this.isFluorescenceThresholdReadOnly = value;
                    this.OnPropertyChanged("IsFluorescenceThresholdReadOnly");
                }
            }
        }

        /// <summary>
        /// Gets or sets threshold cycle values (left threshold lines) per channel.
        /// </summary>
        /// <value>
        /// The <see cref="SerializableDictionary{TKey,TValue}"/>(index, threshold).
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        [Template]
        public virtual SerializableDictionary<Target, double?> LeftThreshold
        {
            // Per-Target nullable values, normally updated one at a time by SetLeftThreshold,
            // which respects IsLeftThresholdReadOnly.
            get
            {
                return this.leftThreshold;
            }

            set
            {
                if (this.leftThreshold != value)
                {
                    this.leftThreshold = value;
                    this.OnPropertyChanged("LeftThreshold");
                }
            }
        }

        /// <summary>
        /// Gets or sets threshold cycle options (whether fixed value or auto) per channel.
        /// </summary>
        /// <value>
        /// The <see cref="SerializableDictionary{TKey,TValue}"/>(index, readOnly).
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [Template]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual SerializableDictionary<Target, bool> IsLeftThresholdReadOnly
        {
            // A true entry blocks SetLeftThreshold for that target. This dictionary needs a key
            // for every target of LeftThreshold that callers pass to SetLeftThreshold.
            get
            {
                return this.isLeftThresholdReadOnly;
            }

            set
            {
                if (this.isLeftThresholdReadOnly != value)
                {
                    this.isLeftThresholdReadOnly = value;
                    this.OnPropertyChanged("IsLeftThresholdReadOnly");
                }
            }
        }

        /// <summary>
        /// Gets or sets quantification results per tube.
        /// </summary>
        /// <value>The channel tubes results.</value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ObservableCollection<TubeResults> AnalysisTubeResults
        {
            // Unlike the group and sample result setters, this one attaches no event handlers to
            // the tube results.
            get
            {
                return this.analysisTubeResults;
            }
            set
            {
                if (this.analysisTubeResults != value)
                {
                    this.analysisTubeResults = value;
                    this.OnPropertyChanged("AnalysisTubeResults");
                }
            }
        }

        /// <summary>
        /// Gets or sets group quantification results.
        /// </summary>
        /// <value>The analysis group results.</value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ObservableCollection<GroupResults> AnalysisGroupResults
        {
            get
            {
                return this.analysisGroupResults;
            }
            // Handlers move from the old collection's items to the new one's, so a replaced
            // collection stops forwarding selection events to this analysis. Only items present at
            // the moment of assignment are wired; items added to the collection afterwards get no
            // handlers from this setter.
            set
            {
                if (this.analysisGroupResults != value)
                {
                    if (this.analysisGroupResults != null)
                    {
                        // Unhooking first means an item that sits in both the old and the new
                        // collection ends with one subscription rather than two, so it does not
                        // fire the hooks twice.
                        foreach (GroupResults gr in this.analysisGroupResults)
                        {
                            gr.BeforeUpdateTubesSelectedState -= this.BeforeUpdateTubesSelectedState;
                            gr.AfterUpdateTubesSelectedState -= this.AfterUpdateTubesSelectedState;
                        }
                    }

                    this.analysisGroupResults = value;

                    if (this.analysisGroupResults != null)
                    {
                        foreach (GroupResults gr in this.analysisGroupResults)
                        {
                            // The method group resolves to the private (object, EventArgs)
                            // overloads, which forward to the parameterless virtual hooks.
                            gr.BeforeUpdateTubesSelectedState += this.BeforeUpdateTubesSelectedState;
                            gr.AfterUpdateTubesSelectedState += this.AfterUpdateTubesSelectedState;
                        }
                    }

                    this.OnPropertyChanged("AnalysisGroupResults");
                }
            }
        }

        /// <summary>
        /// Gets or sets sample quantification results.
        /// </summary>
        /// <value>The analysis sample results.</value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ObservableCollection<SampleResults> AnalysisSampleResults
        {
            get
            {
                return this.analysisSampleResults;
            }
            // Same wiring as AnalysisGroupResults, applied to SampleResults items. Assigning null
            // unhooks the old items and leaves nothing hooked.
            set
            {
                if (this.analysisSampleResults != value)
                {
                    if (this.analysisSampleResults != null)
                    {
                        foreach (SampleResults gr in this.analysisSampleResults)
                        {
                            gr.BeforeUpdateTubesSelectedState -= this.BeforeUpdateTubesSelectedState;
                            gr.AfterUpdateTubesSelectedState -= this.AfterUpdateTubesSelectedState;
                        }
                    }

                    this.analysisSampleResults = value;

                    if (this.analysisSampleResults != null)
                    {
                        foreach (SampleResults gr in this.analysisSampleResults)
                        {
                            gr.BeforeUpdateTubesSelectedState += this.BeforeUpdateTubesSelectedState;
                            gr.AfterUpdateTubesSelectedState += this.AfterUpdateTubesSelectedState;
                        }
                    }

                    this.OnPropertyChanged("AnalysisSampleResults");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is group results aggregated].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is group results aggregated]; otherwise, <c>false</c>.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsAnalysisGroupResultsAggregated
        {
            get { return this.isAnalysisGroupResultsAggregated; }
            set
            {
                // A value comparison on bool, so setting true twice raises a single notification.
                if (this.isAnalysisGroupResultsAggregated != value)
                {
                    this.isAnalysisGroupResultsAggregated = value;
                    this.OnPropertyChanged("IsAnalysisGroupResultsAggregated");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is analysis sample results aggregated.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is analysis sample results aggregated; otherwise, <c>false</c>.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsAnalysisSampleResultsAggregated
        {
            get { return this.isAnalysisSampleResultsAggregated; }
            set
            {
                if (this.isAnalysisSampleResultsAggregated != value)
                {
                    this.isAnalysisSampleResultsAggregated = value;
                    this.OnPropertyChanged("IsAnalysisSampleResultsAggregated");
                }
            }
        }

        /// <summary>
        /// Gets or sets the melt peaks.
        /// </summary>
        /// <value>The melt peaks.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RV: Nested generics appropriate here.")]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual SerializableDictionary<Target, SerializableDictionary<Tube, ObservableCollection<double>>> MeltPeaks
        {
            // A nested per-Target, per-Tube list of doubles. Only replacing the outer dictionary
            // notifies; edits to inner dictionaries or lists do not.
            get
            {
                return this.meltPeaks;
            }

            set
            {
                if (this.meltPeaks != value)
                {
                    this.meltPeaks = value;
                    this.OnPropertyChanged("MeltPeaks");
                }
            }
        }
        
        /// <summary>
        /// Sets the left threshold.
        /// </summary>
        /// <param name="target">The channel.</param>
        /// <param name="value">The value.</param>
        public virtual void SetLeftThreshold(Target target, double? value)
        {
            // Nothing happens for a null target or for one with no key in LeftThreshold, so this
            // method cannot add a new target.
            if ((target != null) && this.LeftThreshold.ContainsKey(target))
            {
                // A read-only target keeps its value and no notification is raised. The lookup
                // expects IsLeftThresholdReadOnly to contain this target too.
                if (this.IsLeftThresholdReadOnly[target])
                {
                    return;
                }

                double? currentLeftThreshold = this.LeftThreshold[target];
                // The early exit applies only when both sides have values. double.Epsilon is the
                // smallest positive double, so in practice it catches only equal values: current
                // 20.0 and new 20.0 return with no event, while 20.0 and 20.000001 are written. A
                // null on either side always writes and notifies, even null replacing null.
                if (currentLeftThreshold.HasValue && value.HasValue)
                {
                    if (Math.Abs(currentLeftThreshold.Value - value.Value) <= double.Epsilon)
                    {
                        return;
                    }
                }

                // The indexer write changes the dictionary in place and bypasses the LeftThreshold
                // setter, so the notification is raised here by hand under the same property name.
                this.LeftThreshold[target] = value;
                this.OnPropertyChanged("LeftThreshold");
            }
        }

        /// <summary>
        /// Sets the fluorescence threshold.
        /// </summary>
        /// <param name="target">The channel.</param>
        /// <param name="value">The value.</param>
        public virtual void SetFluorescenceThreshold(Target target, double? value)
        {
            // Same guard order as SetLeftThreshold: first a null target or missing key, then the
            // flag from IsFluorescenceThresholdReadOnly, then the equality check.
            if ((target != null) && this.FluorescenceThreshold.ContainsKey(target))
            {
                if (this.IsFluorescenceThresholdReadOnly[target])
                {
                    return;
                }

                double? currentFluorescenceThreshold = this.FluorescenceThreshold[target];
                if (currentFluorescenceThreshold.HasValue && value.HasValue)
                {
                    if (Math.Abs(currentFluorescenceThreshold.Value - value.Value) <= double.Epsilon)
                    {
                        return;
                    }
                }

                // Null is a valid value to store. For example, current 0.5 and value null skip the
                // equality check, so null is written and a notification follows.
                this.FluorescenceThreshold[target] = value;
                this.OnPropertyChanged("FluorescenceThreshold"); // force refresh in UI
            }
        }

        /// <summary>
        /// Sets the determine melt peaks on threshold.
        /// </summary>
        /// <param name="target">The channel.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public virtual void SetDetermineMeltPeaksOnThreshold(Target target, bool value)
        {
            // Melt settings have no read-only flag, so any target present in MeltSettings can be
            // changed. The entry's MeltSettings object must be non-null for the property read.
            if ((target != null) && this.MeltSettings.ContainsKey(target))
            {
                bool determinePeakSettingValue = this.MeltSettings[target].DetermineMeltPeaks;

                // Setting the same flag again raises nothing. A changed flag is written into the
                // MeltSettings object held by the dictionary, so any other reference to that
                // object sees the change.
                if (determinePeakSettingValue != value)
                {
                    this.MeltSettings[target].DetermineMeltPeaks = value;
                    this.OnPropertyChanged("MeltSettings");
                }
            }
        }
        
        /// <summary>
        /// Sets the melt peak threshold.
        /// </summary>
        /// <param name="target">The channel.</param>
        /// <param name="value">The value.</param>
        public virtual void SetMeltPeakThreshold(Target target, double? value)
        {
            if ((target != null) && this.MeltSettings.ContainsKey(target))
            {
                // Same nullable rule as the thresholds above: a null on either side always writes
                // and notifies, and two values within double.Epsilon return early.
                double? currentThreshold = this.MeltSettings[target].MeltPeakThreshold;
                if (currentThreshold.HasValue && value.HasValue)
                {
                    if (Math.Abs(currentThreshold.Value - value.Value) <= double.Epsilon)
                    {
                        return;
                    }
                }

                this.MeltSettings[target].MeltPeakThreshold = value;
                this.OnPropertyChanged("MeltSettings");
            }
        }

        /// <summary>
        /// Sets the melt temperature threshold.
        /// </summary>
        /// <param name="target">The channel.</param>
        /// <param name="value">The value.</param>
        public virtual void SetMeltTemperatureThreshold(Target target, double? value)
        {
            if ((target != null) && this.MeltSettings.ContainsKey(target))
            {
                double? currentThreshold = this.MeltSettings[target].MeltTemperatureThreshold;
                // Unlike the other nullable Set methods, this lifted != treats null and null as
                // equal, so replacing null with null raises nothing, while null against a number
                // counts as a change and is written. The inner Epsilon check is reached only for
                // two different non-null values, and returns only when they lie within
                // double.Epsilon.
                if (currentThreshold != value)
                {
                    if (currentThreshold.HasValue && value.HasValue)
                    {
                        if (Math.Abs(currentThreshold.Value - value.Value) <= double.Epsilon)
                        {
                            return;
                        }
                    }

                    // The notification uses the "MeltSettings" name because only an object inside
                    // that dictionary changed.
                    this.MeltSettings[target].MeltTemperatureThreshold = value;
                    this.OnPropertyChanged("MeltSettings");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the current analysis is valid or not.
        /// True means valid analysis,
        /// False implies analysis is not valid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsAnalysisValid
        {
            // Starts true from the constructor, and the setter notifies only when the value
            // actually flips.
            get { return this.isAnalysisValid; }
            set
            {
                if (this.isAnalysisValid != value)
                {
                    this.isAnalysisValid = value;
                    this.OnPropertyChanged("IsAnalysisValid");
                }
            }
        }

        /// <summary>
        /// BeforeUpdateTubesSelectedState
        /// </summary>
        protected virtual void BeforeUpdateTubesSelectedState()
        {
        }

        /// <summary>
        /// AfterUpdateTubesSelectedState
        /// </summary>
        protected virtual void AfterUpdateTubesSelectedState()
        {
        }

        /// <summary>
        /// AfterUpdateTubesSelectedState
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void AfterUpdateTubesSelectedState(object sender, EventArgs e)
        {
            // Both private handlers drop the sender and arguments, so overrides of the
            // parameterless hooks cannot tell which group or sample result raised the event.
            this.AfterUpdateTubesSelectedState();
        }

        /// <summary>
        /// BeforeUpdateTubesSelectedState
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void BeforeUpdateTubesSelectedState(object sender, EventArgs e)
        {
            // Runs for events from any GroupResults or SampleResults item hooked by the collection
            // setters. The base hook body is empty, so only an override adds behaviour.
            this.BeforeUpdateTubesSelectedState();
        }

        /// <summary>
        /// Deep clone this instance.
        /// </summary>
        /// <returns>A new instance of BasicQuantificationAnalysis which is a deep copy of this instance</returns>
        public BasicQuantificationAnalysisBase DeepClone()
        {
            // The object returned by the inherited Clone is cast back to this type, and the
            // explicit cast throws InvalidCastException if it is of another type. What is copied,
            // and how deeply, is decided by Clone.
            return (BasicQuantificationAnalysisBase)this.Clone();
        }

        /// <summary>
        /// Deep clone without persistence information.
        /// </summary>
        /// <returns>A new instance of BasicQuantificationAnalysis which is a deep copy of this instance</returns>
        public BasicQuantificationAnalysisBase DeepCloneWithoutPersistenceInformation()
        {
            // Works like DeepClone but calls the inherited CloneWithoutPersistenceInformation,
            // which decides which persistence data is left out.
            return (BasicQuantificationAnalysisBase)this.CloneWithoutPersistenceInformation();
        }
    }
}

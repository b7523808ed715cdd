using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.AnalysisLibrary.DataTypes.Compatibility
{
    /// <summary>
    /// Contains the settings for the normalization.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class NormalizationSettings : ObjectModelBase
    {
        /// <summary>
        /// Name of the UseDynamicTube property.
        /// </summary>
        private const string UseDynamicTubePropertyName = "UseDynamicTube";

        /// <summary>
        /// Name of the IsUseDynamicTubeReadOnly property.
        /// </summary>
        private const string IsUseDynamicTubeReadOnlyPropertyName = "IsUseDynamicTubeReadOnly";

        /// <summary>
        /// Name of the TakeoffSetValue property.
        /// </summary>
        private const string TakeoffSetValuePropertyName = "TakeoffSetValue";

        /// <summary>
        /// Name of the IsTakeoffSetValueReadOnly property.
        /// </summary>
        private const string IsTakeoffSetValueReadOnlyPropertyName = "IsTakeoffSetValueReadOnly";

        /// <summary>
        /// Name of the MinTakeoffPoint property.
        /// </summary>
        private const string MinTakeoffPointPropertyName = "MinTakeoffPoint";

        /// <summary>
        /// Name of the IsMinTakeoffPointReadOnly property.
        /// </summary>
        private const string IsMinTakeoffPointReadOnlyPropertyName = "IsMinTakeoffPointReadOnly";

        /// <summary>
        /// Name of the StartNormalizationFromCycle property.
        /// </summary>
        private const string StartNormalizationFromCyclePropertyName = "StartNormalizationFromCycle";

        /// <summary>
        /// Name of the IsStartNormalizationFromCycleReadOnly property.
        /// </summary>
        private const string IsStartNormalizationFromCycleReadOnlyPropertyName = "IsStartNormalizationFromCycleReadOnly";

        /// <summary>
        /// Name of the UseSlopeCorrection property.
        /// </summary>
        private const string UseSlopeCorrectionPropertyName = "UseSlopeCorrection";

        /// <summary>
        /// Name of the IsUseSlopeCorrectionReadOnly property.
        /// </summary>
        private const string IsUseSlopeCorrectionReadOnlyPropertyName = "IsUseSlopeCorrectionReadOnly";

        /// <summary>
        /// Name of the ReactionEfficiencyThreshold property.
        /// </summary>
        private const string ReactionEfficiencyThresholdPropertyName = "ReactionEfficiencyThreshold";

        /// <summary>
        /// Name of the IsReactionEfficiencyThresholdReadOnly property.
        /// </summary>
        private const string IsReactionEfficiencyThresholdReadOnlyPropertyName = "IsReactionEfficiencyThresholdReadOnly";

        /// <summary>
        /// Name of the NTCThreshold property.
        /// </summary>
        private const string NTCThresholdPropertyName = "NTCThreshold";

        /// <summary>
        /// Name of the IsNTCThresholdReadOnly property.
        /// </summary>
        private const string IsNTCThresholdReadOnlyPropertyName = "IsNTCThresholdReadOnly";

        /// <summary>
        /// Name of the Filter property.
        /// </summary>
        private const string FilterPropertyName = "Filter";

        /// <summary>
        /// Name of the IsFilterReadOnly property.
        /// </summary>
        private const string IsFilterReadOnlyPropertyName = "IsFilterReadOnly";

        /// <summary>
        /// Name of the AreNormalizationOptionsEnabled property.
        /// </summary>
        private const string AreNormalizationOptionsEnabledPropertyName = "AreNormalizationOptionsEnabled";

        /// <summary>
        /// Name of the IsAreNormalizationOptionsEnabledReadOnly property.
        /// </summary>
        private const string IsAreNormalizationOptionsEnabledReadOnlyPropertyName = "IsAreNormalizationOptionsEnabledReadOnly";

        /// <summary>
        /// Name of the AreCropCycleOptionsEnabled property.
        /// </summary>
        private const string AreCropCycleOptionsEnabledPropertyName = "AreCropCycleOptionsEnabled";

        /// <summary>
        /// Name of the IsAreCropCycleOptionsEnabledReadOnly property.
        /// </summary>
        private const string IsAreCropCycleOptionsEnabledReadOnlyPropertyName = "IsAreCropCycleOptionsEnabledReadOnly";

        /// <summary>
        /// Name of the CropFromStart property.
        /// </summary>
        private const string CropFromStartPropertyName = "CropFromStart";

        /// <summary>
        /// Name of the IsCropFromStartReadOnly property.
        /// </summary>
        private const string IsCropFromStartReadOnlyPropertyName = "IsCropFromStartReadOnly";

        /// <summary>
        /// Name of the CropToEnd property.
        /// </summary>
        private const string CropToEndPropertyName = "CropToEnd";

        /// <summary>
        /// Name of the IsCropToEndReadOnly property.
        /// </summary>
        private const string IsCropToEndReadOnlyPropertyName = "IsCropToEndReadOnly";

        /// <summary>
        /// Name of the IsTakeOffPointAdjustmentEnabled property.
        /// </summary>
        private const string IsTakeOffPointAdjustmentEnabledPropertyName = "IsTakeOffPointAdjustmentEnabled";

        /// <summary>
        /// Name of the IsTakeOffPointAdjustmentEnabledReadOnly property.
        /// </summary>
        private const string IsTakeOffPointAdjustmentEnabledReadOnlyPropertyName = "IsTakeOffPointAdjustmentEnabledReadOnly";

        /// <summary>
        /// Name of the UseIgnoreFirst property.
        /// </summary>
        private const string UseIgnoreFirstPropertyName = "UseIgnoreFirst";

        /// <summary>
        /// Name of the IsUseIgnoreFirstReadOnly property.
        /// </summary>
        private const string IsUseIgnoreFirstReadOnlyPropertyName = "IsUseIgnoreFirstReadOnly";

        /// <summary>
        /// Name of the RemoveNonAmplifiedCurves property.
        /// </summary>
        private const string RemoveNonAmplifiedCurvesPropertyName = "RemoveNonAmplifiedCurves";

        /// <summary>
        /// Name of the IsRemoveNonAmplifiedCurvesReadOnly property.
        /// </summary>
        private const string IsRemoveNonAmplifiedCurvesReadOnlyPropertyName = "IsRemoveNonAmplifiedCurvesReadOnly";

        #region members

        /// <summary>
        /// Flag whether to use the dynamic tube for normalization.
        /// </summary>
        private bool useDynamicTube;

        /// <summary>
        /// The takeoff set value for the normalization.
        /// </summary>
        private double? takeoffSetValue = null;

        /// <summary>
        /// The min takeoff point for the normalization.
        /// </summary>
        private double? minTakeoffPoint = null;

        /// <summary>
        /// The cycle number from which the normalization should start.
        /// </summary>
        private int? startNormalizationFromCycle;

        /// <summary>
        /// Flag whether to use a slope correction.
        /// </summary>
        private bool useSlopeCorrection;

        /// <summary>
        /// Reaction efficiency threshold.
        /// </summary>
        private double? reactionEfficiencyThreshold;

        /// <summary>
        /// NTC threshold.
        /// </summary>
        private double? ntcThreshold;

        /// <summary>
        /// The filter for the normalization.
        /// </summary>
        private Filter filter;

        /// <summary>
        /// Indicates whether normalization options are enabled.
        /// </summary>
        private bool areNormalizationOptionsEnabled;

        /// <summary>
        /// Indicates whether crop cycle options are enabled.
        /// </summary>
        private bool areCropCycleOptionsEnabled;

        /// <summary>
        /// The cycle number from which the normalization should start.
        /// </summary>
        private int? cropFromStart;

        /// <summary>
        /// The cycle number on which the normalization should stop.
        /// </summary>
        private int? cropToEnd;

        /// <summary>
        /// Flag whether the takeoff point adjustment is enabled.
        /// </summary>
        private bool isTakeOffPointAdjustmentEnabled;

        /// <summary>
        /// Indicates whether UseIgnoreFirst is on or off.
        /// </summary>
        private bool useIgnoreFirst;

        /// <summary>
        /// Indicates whether removing none amplified curves should happen.
        /// </summary>
        private bool removeNonAmplifiedCurves;

        /// <summary>
        /// Readonly status of the UseDynamicTube property.
        /// </summary>
        private bool isUseDynamicTubeReadOnly;  

        /// <summary>
        /// Readonly status of the TakeoffSetValue property.
        /// </summary>
        private bool isTakeoffSetValueReadOnly;

        /// <summary>
        /// Readonly status of the MinTakeoffPoint property.
        /// </summary>
        private bool isMinTakeoffPointReadOnly;

        /// <summary>
        /// Readonly status of the StartNormalizationFromCycle property.
        /// </summary>
        private bool isStartNormalizationFromCycleReadOnly;

        /// <summary>
        /// Readonly status of the UseSlopeCorrection property.
        /// </summary>
        private bool isUseSlopeCorrectionReadOnly;

        /// <summary>
        /// Readonly status of the ReactionEfficiencyThreshold property.
        /// </summary>
        private bool isReactionEfficiencyThresholdReadOnly;

        /// <summary>
        /// Readonly status of the NTCThreshold property.
        /// </summary>
        private bool isNTCThresholdReadOnly;

        /// <summary>
        /// Readonly status of the Filter property.
        /// </summary>
        private bool isFilterReadOnly;

        /// <summary>
        /// Readonly status of the AreNormalizationOptionsEnabled property.
        /// </summary>
        private bool isAreNormalizationOptionsEnabledReadOnly;

        /// <summary>
        /// Readonly status of the AreCropCycleOptionsEnabled property.
        /// </summary>
        private bool isAreCropCycleOptionsEnabledReadOnly;

        /// <summary>
        /// Readonly status of the CropFromStart property.
        /// </summary>
        private bool isCropFromStartReadOnly;

        /// <summary>
        /// Readonly status of the CropToEnd property.
        /// </summary>
        private bool isCropToEndReadOnly;

        /// <summary>
        /// Readonly status of the IsTakeOffPointAdjustmentEnabled property.
        /// </summary>
        private bool isTakeOffPointAdjustmentEnabledReadOnly;

        /// <summary>
        /// Readonly status of the UseIgnoreFirst property.
        /// </summary>
        private bool isUseIgnoreFirstReadOnly;

        /// <summary>
        /// Readonly status of the RemoveNonAmplifiedCurves property.
        /// </summary>
        private bool isRemoveNonAmplifiedCurvesReadOnly;

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets a flag that indicates whether to use the dynamic tube for normalization.
        /// </summary>
        public virtual bool UseDynamicTube
        {
            get
            {
                return this.useDynamicTube;
            }

            set
            {
                // Every setter in this class follows one pattern: compare, store, then raise the
                // change with the name constant. Storing before raising lets handlers read the new
                // value from the property.
                if (this.useDynamicTube != value)
                {
                    this.useDynamicTube = value;
                    this.OnPropertyChanged(UseDynamicTubePropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the UseDynamicTube property is enabled.
        /// </summary>
        public virtual bool IsUseDynamicTubeReadOnly
        {
            get
            {
                return this.isUseDynamicTubeReadOnly;
            }

            set
            {
                // Toggling the read-only flag is its own change event, separate from
                // UseDynamicTube, so listeners of the value are not told when it becomes locked.
                if (this.isUseDynamicTubeReadOnly != value)
                {
                    this.isUseDynamicTubeReadOnly = value;
                    this.OnPropertyChanged(IsUseDynamicTubeReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a takeoff set value for the normalization.
        /// </summary>
        public virtual double? TakeoffSetValue
        {
            get
            {
                return this.takeoffSetValue;
            }

            set
            {
                // The lifted double? comparison: null and a number differ, two nulls are equal.
                // NaN never equals itself, so assigning NaN again still raises the event.
                if (this.takeoffSetValue != value)
                {
                    this.takeoffSetValue = value;
                    this.OnPropertyChanged(TakeoffSetValuePropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the TakeoffSetValue property is enabled.
        /// </summary>
        public virtual bool IsTakeoffSetValueReadOnly
        {
            get
            {
                return this.isTakeoffSetValueReadOnly;
            }

            set
            {
                if (this.isTakeoffSetValueReadOnly != value)
                {
                    this.isTakeoffSetValueReadOnly = value;
                    this.OnPropertyChanged(IsTakeoffSetValueReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a min takeoff for the normalization.
        /// </summary>
        public virtual double? MinTakeoffPoint
        {
            get
            {
                return this.minTakeoffPoint;
            }

            set
            {
                // The default of null comes from the field initializer; the first assignment of
                // any number therefore always notifies.
                if (this.minTakeoffPoint != value)
                {
                    this.minTakeoffPoint = value;
                    this.OnPropertyChanged(MinTakeoffPointPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the MinTakeoffPoint property is enabled.
        /// </summary>
        public virtual bool IsMinTakeoffPointReadOnly
        {
            get
            {
                return this.isMinTakeoffPointReadOnly;
            }

            set
            {
                if (this.isMinTakeoffPointReadOnly != value)
                {
                    this.isMinTakeoffPointReadOnly = value;
                    this.OnPropertyChanged(IsMinTakeoffPointReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the cycle number from which the normalization should start.   
        /// </summary>
        public virtual int? StartNormalizationFromCycle
        {
            get
            {
                return this.startNormalizationFromCycle;
            }

            set
            {
                // int? comparison: assigning null over a number notifies, and assigning null over
                // null does not.
                if (this.startNormalizationFromCycle != value)
                {
                    this.startNormalizationFromCycle = value;
                    this.OnPropertyChanged(StartNormalizationFromCyclePropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the StartNormalizationFromCycle property is enabled.
        /// </summary>
        public virtual bool IsStartNormalizationFromCycleReadOnly
        {
            get
            {
                return this.isStartNormalizationFromCycleReadOnly;
            }

            set
            {
                if (this.isStartNormalizationFromCycleReadOnly != value)
                {
                    this.isStartNormalizationFromCycleReadOnly = value;
                    this.OnPropertyChanged(IsStartNormalizationFromCycleReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that indicates whether to use a slope correction.   
        /// </summary>
        public virtual bool UseSlopeCorrection
        {
            get
            {
                return this.useSlopeCorrection;
            }

            set
            {
                if (this.useSlopeCorrection != value)
                {
                    this.useSlopeCorrection = value;
                    this.OnPropertyChanged(UseSlopeCorrectionPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the UseSlopeCorrection property is enabled.
        /// </summary>
        public virtual bool IsUseSlopeCorrectionReadOnly
        {
            get
            {
                return this.isUseSlopeCorrectionReadOnly;
            }

            set
            {
                if (this.isUseSlopeCorrectionReadOnly != value)
                {
                    this.isUseSlopeCorrectionReadOnly = value;
                    this.OnPropertyChanged(IsUseSlopeCorrectionReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a NTC threshold.
        /// </summary>
        public virtual double? NTCThreshold
        {
            get
            {
                return this.ntcThreshold;
            }

            set
            {
                // Nullable comparison as above; a null threshold is stored as is with no range
                // check here.
                if (this.ntcThreshold != value)
                {
                    this.ntcThreshold = value;
                    this.OnPropertyChanged(NTCThresholdPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the NTCThreshold property is enabled.
        /// </summary>
        public virtual bool IsNTCThresholdReadOnly
        {
            get
            {
                return this.isNTCThresholdReadOnly;
            }

            set
            {
                if (this.isNTCThresholdReadOnly != value)
                {
                    this.isNTCThresholdReadOnly = value;
                    this.OnPropertyChanged(IsNTCThresholdReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a reaction efficiency threshold.
        /// </summary>
        public virtual double? ReactionEfficiencyThreshold
        {
            get
            {
                return this.reactionEfficiencyThreshold;
            }

            set
            {
                // No range is enforced on this threshold in the setter; any double or null is
                // accepted and announced.
                if (this.reactionEfficiencyThreshold != value)
                {
                    this.reactionEfficiencyThreshold = value;
                    this.OnPropertyChanged(ReactionEfficiencyThresholdPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the ReactionEfficiencyThreshold property is enabled.
        /// </summary>
        public virtual bool IsReactionEfficiencyThresholdReadOnly
        {
            get
            {
                return this.isReactionEfficiencyThresholdReadOnly;
            }

            set
            {
                if (this.isReactionEfficiencyThresholdReadOnly != value)
                {
                    this.isReactionEfficiencyThresholdReadOnly = value;
                    this.OnPropertyChanged(IsReactionEfficiencyThresholdReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter for the normalization.
        /// </summary>
        public virtual Filter Filter
        {
            get
            {
                return this.filter;
            }

            set
            {
                // The change test uses the != operator of Filter on the two references, so whether
                // a different but equal instance raises an event depends on that type. Null is
                // accepted.
                if (this.filter != value)
                {
                    this.filter = value;
                    this.OnPropertyChanged(FilterPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the Filter property is enabled.
        /// </summary>
        public virtual bool IsFilterReadOnly
        {
            get
            {
                return this.isFilterReadOnly;
            }

            set
            {
                if (this.isFilterReadOnly != value)
                {
                    this.isFilterReadOnly = value;
                    this.OnPropertyChanged(IsFilterReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the normalization options are enabled (e.g. enabled for fluorescence dye PCR assays).
        /// </summary>
        public virtual bool AreNormalizationOptionsEnabled
        {
            get
            {
                return this.areNormalizationOptionsEnabled;
            }

            set
            {
                // This flag and its read-only partner are independent; changing one never touches
                // the other.
                if (this.areNormalizationOptionsEnabled != value)
                {
                    this.areNormalizationOptionsEnabled = value;
                    this.OnPropertyChanged(AreNormalizationOptionsEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the AreNormalizationOptionsEnabled property is enabled.
        /// </summary>
        public virtual bool IsAreNormalizationOptionsEnabledReadOnly
        {
            get
            {
                return this.isAreNormalizationOptionsEnabledReadOnly;
            }

            set
            {
                if (this.isAreNormalizationOptionsEnabledReadOnly != value)
                {
                    this.isAreNormalizationOptionsEnabledReadOnly = value;
                    this.OnPropertyChanged(IsAreNormalizationOptionsEnabledReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the crop cycle options are enabled (e.g. enabled for amplitude PCR assays).
        /// </summary>
        public virtual bool AreCropCycleOptionsEnabled
        {
            get
            {
                return this.areCropCycleOptionsEnabled;
            }

            set
            {
                // Setting this flag does not change CropFromStart or CropToEnd; those keep their
                // values whether or not crop options are enabled.
                if (this.areCropCycleOptionsEnabled != value)
                {
                    this.areCropCycleOptionsEnabled = value;
                    this.OnPropertyChanged(AreCropCycleOptionsEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the AreCropCycleOptionsEnabled property is enabled.
        /// </summary>
        public virtual bool IsAreCropCycleOptionsEnabledReadOnly
        {
            get
            {
                return this.isAreCropCycleOptionsEnabledReadOnly;
            }

            set
            {
                if (this.isAreCropCycleOptionsEnabledReadOnly != value)
                {
                    this.isAreCropCycleOptionsEnabledReadOnly = value;
                    this.OnPropertyChanged(IsAreCropCycleOptionsEnabledReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Use Ignore first setting is on or off.
        /// </summary>
        public virtual bool UseIgnoreFirst
        {
            get
            {
                return this.useIgnoreFirst;
            }

            set
            {
                if (this.useIgnoreFirst != value)
                {
                    this.useIgnoreFirst = value;
                    this.OnPropertyChanged(UseIgnoreFirstPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the UseIgnoreFirst property is enabled.
        /// </summary>
        public virtual bool IsUseIgnoreFirstReadOnly
        {
            get
            {
                return this.isUseIgnoreFirstReadOnly;
            }

            set
            {
                if (this.isUseIgnoreFirstReadOnly != value)
                {
                    this.isUseIgnoreFirstReadOnly = value;
                    this.OnPropertyChanged(IsUseIgnoreFirstReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the removal of non-amplified curves should happen.
        /// </summary>
        public virtual bool RemoveNonAmplifiedCurves
        {
            get
            {
                return this.removeNonAmplifiedCurves;
            }

            set
            {
                if (this.removeNonAmplifiedCurves != value)
                {
                    this.removeNonAmplifiedCurves = value;
                    this.OnPropertyChanged(RemoveNonAmplifiedCurvesPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the RemoveNonAmplifiedCurves property is enabled.
        /// </summary>
        public virtual bool IsRemoveNonAmplifiedCurvesReadOnly
        {
            get
            {
                return this.isRemoveNonAmplifiedCurvesReadOnly;
            }

            set
            {
                if (this.isRemoveNonAmplifiedCurvesReadOnly != value)
                {
                    this.isRemoveNonAmplifiedCurvesReadOnly = value;
                    this.OnPropertyChanged(IsRemoveNonAmplifiedCurvesReadOnlyPropertyName);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the cycle number from which the normalization should start.   
        /// </summary>
        public virtual int? CropFromStart
        {
            get
            {
                return this.cropFromStart;
            }

            set
            {
                // This setter does not check CropFromStart against CropToEnd; both are stored
                // independently and either may be null.
                if (this.cropFromStart != value)
                {
                    this.cropFromStart = value;
                    this.OnPropertyChanged(CropFromStartPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the CropFromStart property is enabled.
        /// </summary>
        public virtual bool IsCropFromStartReadOnly
        {
            get
            {
                return this.isCropFromStartReadOnly;
            }

            set
            {
                if (this.isCropFromStartReadOnly != value)
                {
                    this.isCropFromStartReadOnly = value;
                    this.OnPropertyChanged(IsCropFromStartReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the cycle number on which the normalization should stop.   
        /// </summary>
        public virtual int? CropToEnd
        {
            get
            {
                return this.cropToEnd;
            }

            set
            {
                // No ordering against CropFromStart is checked here; a value below the start is
                // stored and announced like any other.
                if (this.cropToEnd != value)
                {
                    this.cropToEnd = value;
                    this.OnPropertyChanged(CropToEndPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the CropToEnd property is enabled.
        /// </summary>
        public virtual bool IsCropToEndReadOnly
        {
            get
            {
                return this.isCropToEndReadOnly;
            }

            set
            {
                if (this.isCropToEndReadOnly != value)
                {
                    this.isCropToEndReadOnly = value;
                    this.OnPropertyChanged(IsCropToEndReadOnlyPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether takeoff point adjustment is enabled or not.
        /// </summary>
        public virtual bool IsTakeOffPointAdjustmentEnabled
        {
            get
            {
                return this.isTakeOffPointAdjustmentEnabled;
            }

            set
            {
                // The property name begins with "Is" and so does its read-only partner, giving the
                // partner name IsTakeOffPointAdjustmentEnabledReadOnly.
                if (this.isTakeOffPointAdjustmentEnabled != value)
                {
                    this.isTakeOffPointAdjustmentEnabled = value;
                    this.OnPropertyChanged(IsTakeOffPointAdjustmentEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only mode of the IsTakeOffPointAdjustmentEnabled property is enabled.
        /// </summary>
        public virtual bool IsTakeOffPointAdjustmentEnabledReadOnly
        {
            get
            {
                return this.isTakeOffPointAdjustmentEnabledReadOnly;
            }

            set
            {
                if (this.isTakeOffPointAdjustmentEnabledReadOnly != value)
                {
                    this.isTakeOffPointAdjustmentEnabledReadOnly = value;
                    this.OnPropertyChanged(IsTakeOffPointAdjustmentEnabledReadOnlyPropertyName);
                }
            }
        }

        #endregion

        #region operations

        /// <summary>
        /// Deep clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public new NormalizationSettings DeepClone()
        {
            // The result is whatever base.Clone yields, cast to NormalizationSettings; the cast
            // only holds as long as that clone keeps the runtime type.
            return (NormalizationSettings)base.Clone();
        }

        #endregion
    }
}

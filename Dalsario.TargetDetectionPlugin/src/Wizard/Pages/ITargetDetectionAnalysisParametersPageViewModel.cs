using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// Wizard page for the analysis parameters of the selected target.
    /// </summary>
    public interface ITargetDetectionAnalysisParametersPageViewModel : IFixedPageViewModel
    {
        #region NEW
        /// <summary>
        /// Filters that can be chosen for a target.
        /// </summary>
        IList<Filter> FilterTypes { get; }
        #endregion

        /// <summary>
        /// Warning text shown on the page; its visibility is exposed as a separate property.
        /// </summary>
        string WarningMessage { get; }
        Visibility WarningMessageVisibility { get; }

        /// <summary>
        /// All targets for selection in analysis parameter grid
        /// </summary>
        IList<Target> Targets { get; }

        /// <summary>
        /// Selected target in analysis parameter grid
        /// </summary>
        Target SelectedTarget { get; set; }

        /// <summary>
        /// Selected filter
        /// </summary>
        Filter SelectedFilter { get; set; }

        /// <summary>
        /// Determines if non amplified curves are removed or not.
        /// </summary>
        bool IsRemoveNonAmplifiedCurves { get; set; }

        /// <summary>
        /// Determines if cylces are cropped or not
        /// </summary>
        bool IsCropCycles { get; set; }

        /// <summary>
        /// Determines if flip signs are used or not
        /// </summary>
        bool IsFlipSign { get; set; }

        /// <summary>
        /// Determines if melt peaks should be determined.
        /// </summary>
        bool IsDetermineMeltPeak { get; set; }

        /// <summary>
        /// Determines if dynamic tube is used or not
        /// </summary>
        bool IsDynamicTube { get; set; }

        /// <summary>
        /// Determines if noise slope correction is used or not
        /// </summary>
        bool IsNoiseSlopeCorrectionUsed { get; set; }

        /// <summary>
        /// Determines if ignored first cycles is used or not
        /// </summary>
        bool IsIgnoreFirstCycles { get; set; }

        /// <summary>
        /// Determines if takeoff points should be adjusted
        /// </summary>
        bool IsAdjustTakeOffPoints { get; set; }

        /// <summary>
        /// Numeric values are nullable so the page can hold an empty entry; they belong to the
        /// selected target.
        /// </summary>
        int? IgnoreFirstCycles { get; set; }

        int? RemoveDataAfterCycle { get; set; }

        int? RemoveDataBeforeCycle { get; set; }

        double? FluorescenceChange { get; set; }

        double? ReactionEff { get; set; }

        double? TmThreshold { get; set; }

        double? PeakThreshold { get; set; }

        double? UsedTakeOffCycle { get; set; }

        double? TakeOffPointLimit { get; set; }

        double? CqThreshold { get; set; }

        /// <summary>
        /// Left threshold used for Cq.
        /// </summary>
        double? CqLeftThreshold { get; set; }

        /// <summary>
        /// Read-only, because it is derived for the selected target.
        /// </summary>
        bool IsMeltPeakAnalysisEnabled { get; }

        /// <summary>
        /// Number styles used when parsing decimal and integer input.
        /// </summary>
        NumberStyles DoubleNumberStyle { get; }

        NumberStyles IntegerNumberStyle { get; }
    }
}

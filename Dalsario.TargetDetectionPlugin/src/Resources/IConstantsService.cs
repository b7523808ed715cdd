namespace Dalsario.TargetDetectionPlugin.Resources
{
    /// <summary>
    /// Constants for formats, status text, limits and kit barcode lengths.
    /// </summary>
    public interface IConstantsService
    {
        /// <summary>
        /// Base Format string for threshold Lines
        /// </summary>
        string ThresholdLineFormat { get; }

        /// <summary>
        /// String for the minus sign
        /// </summary>
        string NegativeSign { get; }

        /// <summary>
        /// Calculated Epsilon for Threshold
        /// </summary>
        double ThresholdEpsilon { get; }

        /// <summary>
        /// Number of decimal digits for melt peak thresholds methods
        /// </summary>
        int MeltPeakThresholdDecimalDigits { get; }
        /// <summary>
        /// Digits for the melt temperature, Cq threshold and Cq start cycle values.
        /// </summary>
        int MeltTemperatureThresholdDecimalDigits { get; }
        int CqThresholdDecimalDigits { get; }
        int CqStartCycleDecimalDigits { get; }
        /// <summary>
        /// Builds a threshold line format with the given number of decimal digits.
        /// </summary>
        string GetThresholdLineFormat(int decimalDigits);

        /// <summary>
        /// Empty symbol string
        /// </summary>
        string EmptySymbol { get; }

        /// <summary>
        /// Text used for table display, where several items are displayed with given separator
        /// </summary>
        string ListSeparator { get; }

        /// <summary>
        /// Cq format pattern
        /// </summary>
        string CqFormatPattern { get; }

        /// <summary>
        /// Text used for unclear status
        /// </summary>
        string UnclearStatus { get; }

        /// <summary>
        /// Text used for invalid status
        /// </summary>
        string InvalidStatus { get; }

        /// <summary>
        /// Gets the file open dialog template files filter.
        /// </summary>
        /// <value>The file open dialog template files filter.</value>
        string FileOpenDialogTemplateFilesFilter { get; }

        /// <summary>
        /// Minimal length of Ralsatra Kit Barcode
        /// </summary>
        int RalsatraKitBarcodeMinimalLength { get; }

        /// <summary>
        /// Maximal length of Ralsatra Kit Barcode 
        /// </summary>
        int RalsatraKitBarcodeMaximalLength { get; }

        /// <summary>
        /// Length of Ralsatra Kit ProductNumber
        /// </summary>
        int RalsatraKitProductNumberLength { get; }

        /// <summary>
        /// Length of Ralsatra Kit expiry date
        /// </summary>
        int RalsatraKitExpiryDateLength { get; }

        /// <summary>
        /// Maximal length of Ralsatra Kit lot number
        /// </summary>
        int RalsatraKitLotNumberMaximalLength { get; }

        /// <summary>
        /// Maximum number of analyses
        /// </summary>
        int MaximumNumberOfAnalyses { get; }

        /// <summary>
        /// Maximum number of target assay rules
        /// </summary>
        int MaxTargetAssayRules { get; }

        /// <summary>
        /// Maximum number of target rules in assay rule
        /// </summary>
        int MaxTargetRulesInAssayRule { get; }

        /// <summary>
        /// The maximum selected templates through Open Wizard
        /// </summary>
        int MaxNumbSelectedMultipleTemplates { get; }

        /// <summary>
        /// String separator for start number for combined template names
        /// </summary>
        int MergingNameStartIndex { get; }

        /// <summary>
        /// Name of corrupt results fow new style crosstalk-based data
        /// </summary>
        string CorruptGreenChannelNaming { get; }

        /// <summary>
        /// Name of results for crosstalk based data
        /// </summary>
        string GreenChannelNaming { get; }
        /// <summary>
        /// The least number of cycles of a long range (used in its validation message).
        /// </summary>
        int MinAllowedLongRangeCycleAmount { get; }

        /// <summary>
        /// The least hold time in seconds (used in the long range validation message).
        /// </summary>
        int MinAllowedTime { get; }
    }
}

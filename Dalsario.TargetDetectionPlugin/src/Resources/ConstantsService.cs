/*
 * Supplies fixed values for formatting, input validation and limits through a service that other
 * code obtains by its interface. Some string members return labels from the Labels resources,
 * while others return fixed key-like literals. GetThresholdLineFormat is the only computed member:
 * it builds a format string whose length depends on the number of decimal digits requested. The
 * constructor only forwards its dependencies to the base service, and the class holds no state of
 * its own.
 */
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Microsoft.Practices.Composite.Events;

namespace Dalsario.TargetDetectionPlugin.Resources
{
    public partial class ConstantsService : Ralsatra.ApplicationFramework.Foundation.Services.ServiceBase, IConstantsService
    {
        #region Constructors

        /// <summary>
        /// Only passes the event aggregator and logger to ServiceBase; the members below do not use
        /// them.
        /// </summary>
        public ConstantsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {

        }

        #endregion Constructors

        #region Properties

        public string ThresholdLineFormat
        {
            get {return "THRESHOLD_LINE_FORMAT";}
        }
        public string NegativeSign
        {
            get { return Labels.HyphenSeparator_WithoutSpace; }
        }

        /// <summary>
        /// 0.001 is coarser than the last digit of a 4-digit value (0.0001) but finer than that of
        /// a 1-digit value (0.1).
        /// </summary>
        public double ThresholdEpsilon
        {
            get { return 0.001; }
        }

        public int CqThresholdDecimalDigits
        {
            get { return 4; }
        }

        public int CqStartCycleDecimalDigits
        {
            get { return 1; }
        }

        public int MeltPeakThresholdDecimalDigits
        {
            get { return 4; }
        }

        public int MeltTemperatureThresholdDecimalDigits
        {
            get { return 1; }
        }

        public string EmptySymbol
        {
            get { return Labels.EmptySymbol; }
        }

        public string ListSeparator
        {
            get { return Labels.CommaSeparator; }
        }

        public string CqFormatPattern
        {
            get { return "CQ_FORMAT_PATTERN"; }
        }

        public string UnclearStatus
        {
            get { return "UNCLEAR_STATUS"; }
        }

        public string InvalidStatus
        {
            get { return "INVALID_STATUS"; }
        }

        public string FileOpenDialogTemplateFilesFilter
        {
            get { return "TEMPLATE_FILES_FILTER"; }
        }

        /// <summary>
        /// The maximum of 23 equals product number 7 + expiry date 6 + lot number maximum 10, and
        /// the minimum of 7 equals the product number length alone.
        /// </summary>
        public int RalsatraKitBarcodeMinimalLength
        {
            get { return 7; }
        }

        public int RalsatraKitBarcodeMaximalLength
        {
            get { return 23; }
        }

        public int RalsatraKitProductNumberLength
        {
            get { return 7; }
        }

        public int RalsatraKitExpiryDateLength
        {
            get { return 6; }
        }

        public int RalsatraKitLotNumberMaximalLength
        {
            get { return 10; }
        }

        public int MaximumNumberOfAnalyses
        {
            get { return 8; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// One '#' is inserted per digit. For example, 3 gives prefix + "###" + suffix, and 0 gives
        /// prefix + suffix. A negative count makes the string constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string GetThresholdLineFormat(int decimalDigits)
        {
            string format = new string('#', decimalDigits);

            return "THRESHOLD_LINE_FORMAT_PREFIX" + format + "THRESHOLD_LINE_FORMAT_SUFFIX";
        }

		/// <summary>
		/// Fixed upper limits: 200 target assay rules, 20 target rules per assay rule, and 50
		/// selected templates.
		/// </summary>
		public int MaxTargetAssayRules
		{
            get { return 200; }
		}

		public int MaxTargetRulesInAssayRule
		{
            get { return 20; }
		}

		public int MaxNumbSelectedMultipleTemplates
		{
            get { return 50; }
		}

        public int MergingNameStartIndex
		{
			get { return 2; }
		}

        /// <summary>
        /// Both channel namings return fixed literals rather than values from Labels, so they do
        /// not change with the localization resources.
        /// </summary>
        public string CorruptGreenChannelNaming
        {
            get { return "CORRUPT_GREEN_CHANNEL_NAMING"; }
        }

        public string GreenChannelNaming
        {
            get { return "GREEN_CHANNEL_NAMING"; }
        }

        #endregion Methods
    }
}

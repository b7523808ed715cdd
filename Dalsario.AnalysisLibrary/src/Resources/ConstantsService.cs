/*
 * Exposes display constants through an injectable service. Each member forwards to the static
 * ConstantValues, so the service adds no state or caching of its own. The constructor only passes
 * the event aggregator and logger to ServiceBase.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

namespace Dalsario.AnalysisLibrary.Resources
{
    /// <summary>
    ///     IConstantsService implementation.
    /// </summary>
    public class ConstantsService : ServiceBase, IConstantsService
    {
        #region Constructor

        public ConstantsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
        }

        #endregion Constructor

        #region IConstantsService Members

        /// <summary>
        /// This value is read from ConstantValues on every access.
        /// </summary>
        public int MeltPeakThresholdDecimalDigits
        {
            get { return ConstantValues.MeltPeakThresholdDecimalDigits; }
        }

        public string EmptySymbol
        {
            get { return ConstantValues.EmptySymbol; }
        }

        public string CqFormatPattern
        {
            get { return ConstantValues.CqFormatPattern; } 
        }

        /// <summary>
        /// The format string is built by ConstantValues from the requested digit count on each
        /// call. Callers that need the same format repeatedly may keep the result.
        /// </summary>
        public string GetThresholdLineFormat(int decimalDigits)
        {
            return ConstantValues.GetThresholdLineFormat(decimalDigits);
        }

        public int MeltTemperatureThresholdDecimalDigits
        {
            get { return ConstantValues.MeltTemperatureThresholdDecimalDigits; }
        }

        public string NegativeSign
        {
            get { return ConstantValues.NegativeSign; }
        }

        #endregion IConstantsService Members
    }
}

namespace Dalsario.HRMPlugin.Resources
{
    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    /// <summary>
    /// The constant texts and values of the HRM plug-in.
    /// </summary>
    public class ConstantsService : ServiceBase, IConstantsService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConstantsService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public ConstantsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Gets the sign preceding a negative value.
        /// </summary>
        public string NegativeSign
        {
            get { return Labels.HyphenSeparator_WithoutSpace; }
        }

        /// <summary>
        /// Gets the smallest difference of two thresholds taken as a change.
        /// </summary>
        public double ThresholdEpsilon
        {
            get { return 0.001; }
        }

        /// <summary>
        /// Gets the text shown for a missing value.
        /// </summary>
        public string EmptySymbol
        {
            get { return "-"; }
        }

        /// <summary>
        /// Gets the status of an unclear result.
        /// </summary>
        public string UnclearStatus
        {
            get { return "UNCLEAR_STATUS"; }
        }

        /// <summary>
        /// Gets the status of an invalid result.
        /// </summary>
        public string InvalidStatus
        {
            get { return "INVALID_STATUS"; }
        }
    }
}

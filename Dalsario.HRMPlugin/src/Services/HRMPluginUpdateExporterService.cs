namespace Dalsario.HRMPlugin.Services
{
    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;

    using Dalsario.Process.Services;

    /// <summary>
    /// Sets up the copy of the HRM results table to the clipboard, as the experiment's tables are
    /// copied.
    /// </summary>
    public class HRMPluginUpdateExporterService : UpdateExporterService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HRMPluginUpdateExporterService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public HRMPluginUpdateExporterService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }
    }
}

using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;

namespace Ralsatra.ApplicationFramework.Foundation.Services
{
    /// <summary>
    /// Base class of the services: holds the event aggregator the service publishes and subscribes
    /// through and the logger it writes to.
    /// </summary>
    public abstract class ServiceBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceBase"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator of the application.</param>
        /// <param name="logger">The logger of the application.</param>
        protected ServiceBase(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
        {
            this.EventAggregator = eventAggregator;
            this.Logger = logger;
        }

        /// <summary>
        /// Gets the event aggregator of the application.
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets the logger of the application.
        /// </summary>
        protected IRalsatraLoggerFacade Logger { get; private set; }
    }
}

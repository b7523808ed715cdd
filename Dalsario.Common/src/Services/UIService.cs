using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

namespace Dalsario.Common.Services {
	/// <summary>
	/// UI helper service that a plug-in registers in its child container.
	/// </summary>
	public class UIService : ServiceBase, IUIService {
		/// <summary>
		/// Initializes a new instance of the <see cref="UIService"/> class.
		/// </summary>
		/// <param name="eventAggregator">The event aggregator.</param>
		/// <param name="logger">The logger.</param>
		public UIService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
			: base(eventAggregator, logger) {
		}
	}
}

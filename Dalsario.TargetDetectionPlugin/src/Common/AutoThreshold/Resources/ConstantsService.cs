/*
 * Exposes four fixed numeric defaults through a framework service. Each getter returns a literal,
 * so the values never change at run time and nothing is read from configuration. The constructor
 * only hands the event aggregator and logger on to ServiceBase.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources
{
    public class ConstantsService : ServiceBase, IConstantsService
    {
        public ConstantsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) :
            base(eventAggregator, logger)
        {
            
        }
        public double DefaultExcludedFluorescence
        {
            get { return 0.2;  }
        }

        public double DefaultStartingPoint
        {
            get { return 0.5;  }
        }

        public double DefaultGranularity
        {
            get { return 0.01; }
        }

        public double DefaultRSquareLimit
        {
            get { return 0.98; }
        }
    }
}

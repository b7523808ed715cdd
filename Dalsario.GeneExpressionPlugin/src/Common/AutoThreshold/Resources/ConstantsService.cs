/*
 * Supplies fixed defaults for the automatic threshold search: a fluorescence exclusion fraction,
 * the starting fraction of the fluorescence range, the scan step fraction, and the R² limit.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources
{
    public class ConstantsService : ServiceBase, IConstantsService
    {
        public ConstantsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        public double DefaultExcludedFluorescence
        {
            get { return 0.2d; }
        }

        public double DefaultStartingPoint
        {
            get { return 0.5d; }
        }

        public double DefaultGranularity
        {
            get { return 0.01d; }
        }

        /// <summary>
        /// The threshold search stops once a fit's R² falls to this value or below.
        /// </summary>
        public double DefaultRSquareLimit
        {
            get { return 0.98d; }
        }
    }
}

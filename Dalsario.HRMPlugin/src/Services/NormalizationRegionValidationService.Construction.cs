namespace Dalsario.HRMPlugin.Services
{
    using System.Collections.Generic;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility;

    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.HRMPlugin.ObjectModel;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The constructor of the validation service of the normalization regions.
    /// </summary>
    public partial class NormalizationRegionValidationService : ServiceBase, INormalizationRegionValidationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NormalizationRegionValidationService"/> class.
        /// The results of a region are kept under the names of its bounds' properties, so that an
        /// edit field bound to a bound shows its errors.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="mappedTargetService">The service mapping the targets to their melt acquisitions.</param>
        public NormalizationRegionValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IMappedTargetService mappedTargetService)
            : base(eventAggregator, logger)
        {
            this.mappedTargetService = mappedTargetService;
            this.normalizationStartRegionStringFrom = PropertyHelper.GetPropertyName<NormalizationRegion>(r => r.StartRegionFrom);
            this.normalizationStartRegionStringTo = PropertyHelper.GetPropertyName<NormalizationRegion>(r => r.StartRegionTo);
            this.normalizationEndRegionStringFrom = PropertyHelper.GetPropertyName<NormalizationRegion>(r => r.EndRegionFrom);
            this.normalizationEndRegionStringTo = PropertyHelper.GetPropertyName<NormalizationRegion>(r => r.EndRegionTo);
            this.normalizationRegionValidationBoundries = new HashSet<NormalizationRegionValidationBoundries>();
            this.mappedTargetsToMelTs = new Dictionary<Target, string>();
        }
    }
}

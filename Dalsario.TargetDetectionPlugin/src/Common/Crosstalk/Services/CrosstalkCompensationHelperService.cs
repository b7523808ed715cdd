namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The channels crosstalk can be compensated between: those of the cycling acquisitions of the
    /// experiment's tubes.
    /// </summary>
    public class CrosstalkCompensationHelperService : ServiceBase, ICrosstalkCompensationHelperService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkCompensationHelperService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public CrosstalkCompensationHelperService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Gets the distinct channels of the cycling acquisitions in the tubes of the first run,
        /// ordered by emitter; none without an experiment or run.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The channels.</returns>
        public List<Channel> GetChannels(Experiment experiment)
        {
            if (experiment == null || experiment.Runs == null || experiment.Runs.Count == 0)
            {
                return new List<Channel>();
            }

            return experiment.Runs[0].Tubes
                .SelectMany(tube => tube.AcquisitionInformations)
                .Where(information => information.Acquisition != null && information.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling)
                .Select(information => information.Acquisition.Channel)
                .Distinct()
                .OrderBy(channel => channel.EmitterId)
                .ToList();
        }
    }
}

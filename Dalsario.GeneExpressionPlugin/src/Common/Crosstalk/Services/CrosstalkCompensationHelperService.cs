/*
 * Lists an experiment's channels by reading the acquisitions of the first tube in its first run
 * and keeping those whose origin is cycling. The list is sorted by EmitterId, and it is empty when
 * the experiment is null or has no runs.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Enums;
using Experiment = Dalsario.ObjectModel.Experiment.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    public class CrosstalkCompensationHelperService : ServiceBase, ICrosstalkCompensationHelperService
    {
        public CrosstalkCompensationHelperService( IEventAggregator eventAggregator, IRalsatraLoggerFacade logger ) : base( eventAggregator, logger )
        { }

        public List<Channel> GetChannels( Experiment experiment )
        {
            var channels = new List<Channel>();
            // This guard checks only the runs, so First on Tubes still throws when the first run
            // has no tubes.
            if ( experiment != null && experiment.Runs != null && experiment.Runs.Count > 0 )
            {
                var tube = experiment.Runs.First().Tubes.First();
                // Entries with a null Acquisition are skipped, and duplicate channels are not
                // removed.
                var fluorophores = tube.AcquisitionInformations.Where( acquisitionInformation => acquisitionInformation.Acquisition != null &&
                                                                                                 acquisitionInformation.Acquisition.AcquisitionOrigin ==
                                                                                                 AcquisitionOrigin.Cycling )
                    .Select( acquisitionInformation => acquisitionInformation.Acquisition.Channel );
                channels.AddRange( fluorophores );
            }
            // OrderBy is stable, so channels with the same EmitterId keep their acquisition order.
            return channels.OrderBy( x => x.EmitterId ).ToList();
        }
    }
}

namespace Dalsario.HRMPlugin.Services
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.Common.Services;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Tells which targets of an experiment are analysed by which kind of phase. A target is
    /// defined on a cycling acquisition; the melt acquisition of the same channel
    /// (<see cref="IMappedTargetService"/>) gives its melt curves. A target is an HRM target when
    /// that melt acquisition belongs to an HRM melt phase (HRM or HRM hybrid).
    /// </summary>
    public class AssignedTargetsService : ServiceBase, IAssignedTargetsService
    {
        /// <summary>
        /// The service mapping the targets to their melt acquisitions.
        /// </summary>
        private readonly IMappedTargetService mappedTargetService;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssignedTargetsService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="mappedTargetService">The service mapping the targets to their melt acquisitions.</param>
        public AssignedTargetsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IMappedTargetService mappedTargetService)
            : base(eventAggregator, logger)
        {
            this.mappedTargetService = mappedTargetService;
        }

        /// <summary>
        /// Gets the acquisitions the HRM results are kept under: the (cycling) acquisitions of the
        /// HRM targets, once each, in the order of the run profile. The genotype results of a tube
        /// are keyed by the target's acquisition point id, which is the id of one of these.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The acquisitions.</returns>
        public List<Acquisition> GetHRMAcquisitions(Experiment experiment)
        {
            var hrmTargetAcquisitionPointIds = this.GetHRMAssignedTargets(experiment).Select(t => t.AcquisitionPointId).ToList();

            return GetCyclingAcquisitions(experiment)
                .Where(a => hrmTargetAcquisitionPointIds.Contains(a.AcquisitionPointID))
                .GroupBy(a => a.AcquisitionPointID)
                .Select(g => g.First())
                .ToList();
        }

        /// <summary>
        /// Gets the targets whose melt acquisition belongs to an HRM or HRM hybrid melt phase.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The targets, in the order of the experiment.</returns>
        public ObservableCollection<Target> GetHRMAssignedTargets(Experiment experiment)
        {
            return this.GetTargetsOfMelts(experiment, melt => melt.MeltType == MeltType.HRM || melt.MeltType == MeltType.HRMHybrid);
        }

        /// <summary>
        /// Gets the targets whose melt acquisition belongs to a (not HRM) melt or hybridization phase.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The targets, in the order of the experiment.</returns>
        public ObservableCollection<Target> GetMeltAssignedTargets(Experiment experiment)
        {
            return this.GetTargetsOfMelts(experiment, melt => melt.MeltType == MeltType.Melt || melt.MeltType == MeltType.Hybrid);
        }

        /// <summary>
        /// Gets the targets defined on an acquisition of a cycling phase.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The targets, in the order of the experiment.</returns>
        public ObservableCollection<Target> GetCyclingAssignedTargets(Experiment experiment)
        {
            if (experiment == null || experiment.Targets == null)
            {
                return new ObservableCollection<Target>();
            }

            var cyclingAcquisitionPointIds = GetCyclingAcquisitions(experiment).Select(a => a.AcquisitionPointID).ToList();
            return new ObservableCollection<Target>(experiment.Targets.Where(t => cyclingAcquisitionPointIds.Contains(t.AcquisitionPointId)));
        }

        /// <summary>
        /// Gets the acquisitions of the cycling phases of the experiment's run profile.
        /// </summary>
        private static IEnumerable<Acquisition> GetCyclingAcquisitions(Experiment experiment)
        {
            if (experiment == null || experiment.RunProfile == null || experiment.RunProfile.RunPhases == null)
            {
                return Enumerable.Empty<Acquisition>();
            }

            return experiment.RunProfile.RunPhases.OfType<Cycling>().SelectMany(c => c.CycleSteps).SelectMany(s => s.Acquisitions);
        }

        /// <summary>
        /// Gets the targets whose melt acquisition belongs to a melt phase of the given kind.
        /// </summary>
        private ObservableCollection<Target> GetTargetsOfMelts(Experiment experiment, System.Func<Melt, bool> isOfKind)
        {
            var targets = new ObservableCollection<Target>();
            if (experiment == null || experiment.RunProfile == null || experiment.RunProfile.RunPhases == null || experiment.Targets == null)
            {
                return targets;
            }

            var meltAcquisitionPointIds = experiment.RunProfile.RunPhases.OfType<Melt>()
                                                    .Where(isOfKind)
                                                    .SelectMany(m => m.Acquisitions)
                                                    .Select(a => a.AcquisitionPointID)
                                                    .ToList();
            var mappedMeltTargets = this.mappedTargetService.GetMappedMeltTargets(experiment);

            foreach (var target in experiment.Targets)
            {
                string meltAcquisitionPointId;
                if (mappedMeltTargets.TryGetValue(target, out meltAcquisitionPointId) &&
                    !string.IsNullOrEmpty(meltAcquisitionPointId) &&
                    meltAcquisitionPointIds.Contains(meltAcquisitionPointId))
                {
                    targets.Add(target);
                }
            }

            return targets;
        }
    }
}

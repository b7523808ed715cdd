/*
 * Finds how many times the cycling phase that records a given target is repeated, reading the
 * experiment's run profile.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
  public class RunProfileInformationService : ServiceBase, IRunProfileInformationService
    {
    public RunProfileInformationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
      : base(eventAggregator, logger)
    {
    }

    /// <summary>
    /// Takes the first phase of any cycling type that has a step whose acquisitions include the
    /// target's acquisition point. First throws InvalidOperationException if no phase matches, and
    /// a null repetition count counts as 1.
    /// </summary>
    public int GetRepetitionCount(Target target, Experiment experiment)
    {
      ObservableCollection<IRunPhase> runPhases = experiment.RunProfile.RunPhases;
      return
        runPhases.Where(p => p.PhaseTypesType == RunPhaseTypes.Cycling || p.PhaseTypesType == RunPhaseTypes.CyclingTwoSteps || p.PhaseTypesType == RunPhaseTypes.CyclingThreeSteps)
          .Cast<Cycling>()
          .First(c => c.CycleSteps.Any(s => s.Acquisitions.Any(a=>a.AcquisitionPointID==target.AcquisitionPointId)))
          .RepetitionCount.GetValueOrDefault(1);
    }
  }
}

namespace Dalsario.Process.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Resources;

    /// <summary>
    /// Keeps the tubes of an experiment in step with its run profile: as many tubes as the
    /// selected carrier holds, and in every tube one acquisition information (with the target)
    /// per acquisition of the profile.
    /// </summary>
    public class TubesUpdateService : ServiceBase, ITubesUpdateService
    {
        private readonly IUnityContainer container;

        private readonly IDefaultValuesService defaultValuesService;

        /// <summary>
        /// Initializes a new instance of the <see cref="TubesUpdateService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">Gives the carriers of the cycler.</param>
        /// <param name="defaultValuesService">Gives the defaults of new samples.</param>
        public TubesUpdateService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, IDefaultValuesService defaultValuesService)
            : base(eventAggregator, logger)
        {
            this.container = container;
            this.defaultValuesService = defaultValuesService;
        }

        /// <see cref="ITubesUpdateService"/>
        public void UpdateTubesAccordingToCarrier(Experiment experiment)
        {
            this.UpdateTubes(experiment);
        }

        /// <see cref="ITubesUpdateService"/>
        public void UpdateTubesAccordingToCarrier(int experimentControllerId, Experiment experiment)
        {
            if (this.UpdateTubes(experiment))
            {
                this.EventAggregator.GetEvent<TubeInformationChangedEvent>().Publish(new ControllerIdArgument(experimentControllerId));
            }
        }

        /// <see cref="ITubesUpdateService"/>
        public void CreateTargetAndAcqInfoForAcquisition(int experimentControllerId, Acquisition acquisition, Experiment experiment)
        {
            var target = experiment.Targets.FirstOrDefault(t => t.AcquisitionPointId == acquisition.AcquisitionPointID);
            if (target == null)
            {
                target = CreateTarget(acquisition);
                experiment.Targets.Add(target);
                this.EventAggregator.GetEvent<TargetCollectionChangedEvent>().Publish(
                    new TargetCollectionChangedEventArgument(experimentControllerId, new List<Target> { target }, TargetCollectionChangedAction.Add));
            }

            foreach (var tube in GetTubes(experiment))
            {
                if (!tube.AcquisitionInformations.Any(a => a.AcquisitionPointId == acquisition.AcquisitionPointID))
                {
                    tube.AcquisitionInformations.Add(new AcquisitionInformation { Acquisition = acquisition, Target = target, FluorescenceCurve = new FluorescenceCurve() });
                }
            }
        }

        /// <see cref="ITubesUpdateService"/>
        public void UpdateTubesAccordingToAcquisition(Acquisition acquisition, Experiment experiment)
        {
            var target = experiment.Targets.FirstOrDefault(t => t.AcquisitionPointId == acquisition.AcquisitionPointID);
            foreach (var acquisitionInformation in GetTubes(experiment).SelectMany(t => t.AcquisitionInformations).Where(a => a.AcquisitionPointId == acquisition.AcquisitionPointID))
            {
                acquisitionInformation.Acquisition = acquisition;
                if (acquisitionInformation.Target == null)
                {
                    acquisitionInformation.Target = target;
                }
            }
        }

        private static IEnumerable<Tube> GetTubes(Experiment experiment)
        {
            return experiment.Runs.Count == 0 || experiment.Runs[0].Tubes == null ? Enumerable.Empty<Tube>() : experiment.Runs[0].Tubes;
        }

        private static Target CreateTarget(Acquisition acquisition)
        {
            return new Target
                {
                    Name = acquisition.Name,
                    AcquisitionPointId = acquisition.AcquisitionPointID,
                    Color = acquisition.Channel == null ? null : acquisition.Channel.Color,
                    TargetType = TargetType.Test
                };
        }

        private static IEnumerable<Acquisition> GetAcquisitions(RunProfile runProfile)
        {
            foreach (var phase in runProfile.RunPhases)
            {
                var cycling = phase as Cycling;
                if (cycling != null)
                {
                    foreach (var acquisition in cycling.CycleSteps.SelectMany(s => s.Acquisitions))
                    {
                        yield return acquisition;
                    }
                }

                var melt = phase as Melt;
                if (melt != null)
                {
                    foreach (var acquisition in melt.Acquisitions)
                    {
                        yield return acquisition;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of tubes of the experiment's carrier: that of the carrier named in the
        /// run profile, else the number the run has, else the default.
        /// </summary>
        private int GetNumberOfTubes(Experiment experiment)
        {
            if (!string.IsNullOrEmpty(experiment.RunProfile.Carrier) && this.container.IsRegistered<ICarrierInformationController>())
            {
                var carrier = this.container.Resolve<ICarrierInformationController>().GetCarrierInformations()
                    .FirstOrDefault(c => c.Name == experiment.RunProfile.Carrier);
                if (carrier != null && carrier.TotalNumberOfTubes > 0)
                {
                    return carrier.TotalNumberOfTubes;
                }
            }

            var tubes = GetTubes(experiment).Count();
            return tubes > 0 ? tubes : ConstantValues.DefaultNumberOfTubes;
        }

        /// <summary>
        /// Adds or removes tubes at the end, so the run holds as many tubes as the carrier.
        /// </summary>
        /// <returns><c>true</c> if tubes were added or removed.</returns>
        private bool UpdateTubes(Experiment experiment)
        {
            if (experiment == null || experiment.Runs.Count == 0)
            {
                return false;
            }

            var run = experiment.Runs[0];
            var numberOfTubes = this.GetNumberOfTubes(experiment);
            var changed = false;
            while (run.Tubes.Count > numberOfTubes)
            {
                var tube = run.Tubes[run.Tubes.Count - 1];
                run.Tubes.Remove(tube);
                if (tube.Sample != null && !run.Tubes.Any(t => t.Sample == tube.Sample))
                {
                    experiment.Samples.Remove(tube.Sample);
                }

                changed = true;
            }

            var acquisitions = GetAcquisitions(experiment.RunProfile).ToList();
            while (run.Tubes.Count < numberOfTubes)
            {
                var sample = new Sample { Name = this.defaultValuesService.DefaultSampleName, SampleType = this.defaultValuesService.DefaultSampleType };
                experiment.Samples.Add(sample);
                var tube = new Tube { Position = run.Tubes.Count + 1, Sample = sample, CurveStyle = this.defaultValuesService.DefaultCurveStyle };
                foreach (var acquisition in acquisitions)
                {
                    var target = experiment.Targets.FirstOrDefault(t => t.AcquisitionPointId == acquisition.AcquisitionPointID);
                    if (target == null)
                    {
                        target = CreateTarget(acquisition);
                        experiment.Targets.Add(target);
                    }

                    tube.AcquisitionInformations.Add(new AcquisitionInformation { Acquisition = acquisition, Target = target, FluorescenceCurve = new FluorescenceCurve() });
                }

                run.Tubes.Add(tube);
                changed = true;
            }

            return changed;
        }
    }
}

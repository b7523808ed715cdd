namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.MitavikAuth.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Resources;

    /// <summary>
    /// Creates the experiment a user starts from with "new experiment": named as a new
    /// experiment, on the cycler's first carrier with its default reaction volume, with one run
    /// holding a tube (with an empty sample) per position of the carrier and an empty run
    /// profile.
    /// </summary>
    public class EmptyExperimentCreatorService : ServiceBase, IEmptyExperimentCreatorService
    {
        private readonly IUnityContainer container;

        private readonly ITubesUpdateService tubesUpdateService;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyExperimentCreatorService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">Gives the carriers of the cycler and the application's version.</param>
        /// <param name="tubesUpdateService">Creates the tubes for the carrier.</param>
        public EmptyExperimentCreatorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container, ITubesUpdateService tubesUpdateService)
            : base(eventAggregator, logger)
        {
            this.container = container;
            this.tubesUpdateService = tubesUpdateService;
        }

        /// <summary>
        /// Creates a new, empty experiment.
        /// </summary>
        /// <returns>The experiment.</returns>
        public Experiment GetEmptyExperiment()
        {
            var experiment = new Experiment
                {
                    ExperimentFileName = Labels.ExperimentController_NewExperimentName,
                    ExperimentCreationDate = DateTime.Now,
                    ExperimentStatus = ExperimentStatus.Created
                };

            if (this.container.IsRegistered<ISecurityConfiguration>())
            {
                experiment.RequiredSoftwareVersion = this.container.Resolve<ISecurityConfiguration>().ApplicationVersion;
            }

            if (this.container.IsRegistered<ICarrierInformationController>())
            {
                var carrier = this.container.Resolve<ICarrierInformationController>().GetCarrierInformations().FirstOrDefault();
                if (carrier != null)
                {
                    experiment.RunProfile.Carrier = carrier.Name;
                    experiment.RunProfile.ReactionVolume = carrier.DefaultReactionVolume;
                }
            }

            // Run has no constructor that fills its collections, so the new run gets them here.
            experiment.Runs.Add(new Run
                {
                    Tubes = new ObservableCollection<Tube>(),
                    AutogainPoints = new ObservableCollection<AutogainPoint>(),
                    AutogainAcquisitions = new ObservableCollection<Acquisition>(),
                    TemperaturePoints = new ObservableCollection<TemperaturePoint>(),
                    AcquisitionTimeStamps = new SerializableDictionary<string, ObservableCollection<DateTime>>(),
                    AppliedGainValues = new SerializableDictionary<string, double>()
                });
            this.tubesUpdateService.UpdateTubesAccordingToCarrier(experiment);
            return experiment;
        }
    }
}

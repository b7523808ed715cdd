namespace Dalsario.Device.Services
{
    using System;
    using System.Threading;
    using global::Device.ApplicationInterface.ObjectModel;
    using global::Device.ApplicationInterface.VALRIFEN;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Device.Resources;
    using Dalsario.Infrastructure.DataTypes;
    using Dalsario.Infrastructure.Events.Instrument;
    using Dalsario.Infrastructure.Events.Run;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Runs the run profile of one experiment on the connected cycler (through the
    /// <see cref="ICyclerManager"/> and its device controller), and tells the program about the run
    /// under its <see cref="UniqueId"/>: <see cref="RunStartedEvent"/>, <see cref="RunFinishedEvent"/>
    /// and <see cref="ErrorOccurredDuringRunEvent"/>. The data of the run (fluorescence, gain,
    /// temperature, progress) reaches the program through the events of the cycler manager.
    /// </summary>
    public class RunController : ServiceBase, IRunController
    {
        /// <summary>
        /// The last id handed to a run controller.
        /// </summary>
        private static int lastUniqueId;

        /// <summary>
        /// The container the run profile translation is resolved from.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// The cycler manager that holds the connected cycler.
        /// </summary>
        private readonly ICyclerManager cyclerManager;

        /// <summary>
        /// The device controller the current run was started on, or <c>null</c> when no run is on.
        /// </summary>
        private IDeviceController runningDeviceController;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunController"/> class.
        /// </summary>
        /// <param name="container">The container the run profile translation is resolved from.</param>
        /// <param name="eventAggregator">The event aggregator the run events are published on.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="cyclerManager">The cycler manager that holds the connected cycler.</param>
        public RunController(IUnityContainer container, IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ICyclerManager cyclerManager)
            : base(eventAggregator, logger)
        {
            this.container = container;
            this.cyclerManager = cyclerManager;
            this.UniqueId = Interlocked.Increment(ref lastUniqueId);
        }

        /// <see cref="IRunController"/>
        public int UniqueId { get; private set; }

        /// <see cref="IRunController"/>
        public CyclerStates CurrentState
        {
            get
            {
                return this.cyclerManager.CurrentCyclerState;
            }
        }

        /// <summary>
        /// Starts the run profile of the controller's experiment on the connected cycler.
        /// </summary>
        /// <param name="experimentController">The controller of the experiment to run.</param>
        /// <param name="auditTrailService">The audit trail of the experiment; the experiment controller writes the run's entries.</param>
        /// <exception cref="InvalidOperationException">No cycler is connected, or the cycler cannot run the run profile.</exception>
        public void StartExperiment(IExperimentController experimentController, IExperimentAuditTrailService auditTrailService)
        {
            IDeviceController deviceController = this.cyclerManager.CurrentDeviceController;
            if (deviceController == null || !deviceController.CyclerConnected)
            {
                throw new InvalidOperationException(Errors.CyclerManager_ConnectionPortNotAvailable);
            }

            Experiment experiment = experimentController.Experiment;
            ITranslatedRunProfile translatedRunProfile = this.container.Resolve<IRGQAdapter>()
                .TranslateDalsarioRunProfileToDeviceController(experiment.RunProfile, experiment.Runs[0].Tubes);
            if (!deviceController.IsRunProfileCompatible(translatedRunProfile))
            {
                throw new InvalidOperationException(Errors.CyclerManager_UncompatibleDevicedetectedError);
            }

            // Subscribed before the run starts, so even a run that ends at once is reported.
            this.runningDeviceController = deviceController;
            this.EventAggregator.GetEvent<CMRunFinishedEvent>().Subscribe(this.OnCyclerRunFinished, ThreadOption.PublisherThread, true);
            this.EventAggregator.GetEvent<CyclerErrorOccurredEvent>().Subscribe(this.OnCyclerErrorOccurred, ThreadOption.PublisherThread, true);

            this.EventAggregator.GetEvent<RunStartedEvent>().Publish(this.UniqueId);
            deviceController.ExecuteRunProfile(translatedRunProfile);
        }

        /// <summary>
        /// Stops the run on the cycler, as asked by the user; the end is reported by <see cref="RunFinishedEvent"/>.
        /// </summary>
        public void StopRun()
        {
            IDeviceController deviceController = this.runningDeviceController;
            if (deviceController != null)
            {
                deviceController.StopRun(true);
            }
        }

        /// <summary>
        /// Reports the end of the run under this controller's id and lets go of the cycler's events.
        /// </summary>
        /// <param name="runFinishedType">How the run ended.</param>
        private void OnCyclerRunFinished(RunFinishedTypeAppLayer runFinishedType)
        {
            if (this.runningDeviceController == null)
            {
                return;
            }

            this.runningDeviceController = null;
            this.EventAggregator.GetEvent<CMRunFinishedEvent>().Unsubscribe(this.OnCyclerRunFinished);
            this.EventAggregator.GetEvent<CyclerErrorOccurredEvent>().Unsubscribe(this.OnCyclerErrorOccurred);
            this.EventAggregator.GetEvent<RunFinishedEvent>().Publish(new RunFinishedAppLayerEventArgs(this.UniqueId, runFinishedType));
        }

        /// <summary>
        /// Reports an error of the cycler during the run under this controller's id.
        /// </summary>
        /// <param name="args">The error, as the cycler manager reported it.</param>
        private void OnCyclerErrorOccurred(CyclerErrorOccurredEventArgs args)
        {
            if (this.runningDeviceController == null)
            {
                return;
            }

            // An error after which the cycler can still be used lets the run go on.
            this.EventAggregator.GetEvent<ErrorOccurredDuringRunEvent>().Publish(
                new ErrorOccurredDuringRunEventArgs(this.UniqueId, args.ErrorSeverity, args.ErrorDescription, args.ErrorOccurAndCouldBeReceived));
        }
    }
}

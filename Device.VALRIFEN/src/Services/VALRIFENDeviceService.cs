using System;
using System.Collections.Generic;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.VALRIFEN.Configuration;
using Device.VALRIFEN.Enums;
using Device.VALRIFEN.Events;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.ObjectModel;
using Device.VALRIFEN.ThermalModel;
using Device.VALRIFEN.Utility;

namespace Device.VALRIFEN.Services
{
    /// <summary>
    /// Bundles the driver's configuration, thermal model, run engine, last machine status and tube
    /// temperature filter, and sets them up for the carrier and reaction volume of each run.
    /// </summary>
    public class VALRIFENDeviceService : IDeviceService
    {
        /// <summary>
        /// The reaction volume in µl used until a run sets one.
        /// </summary>
        public const double DefaultReactionVolume = 25.0;

        /// <summary>
        /// The observation set provider of the thermal model.
        /// </summary>
        private readonly IObservationSetProvider observationSetProvider;

        /// <summary>
        /// The calibrated shoot values of the thermal model.
        /// </summary>
        private readonly IShootCalibrationsProvider shootCalibrationsProvider;

        /// <summary>
        /// The device logger.
        /// </summary>
        private readonly IDeviceLogger logger;

        /// <summary>
        /// The time base of the runs.
        /// </summary>
        private readonly ITimeBase timeBase = new TimeSource();

        /// <summary>
        /// The engine whose state changes are passed on.
        /// </summary>
        private ICyclingEngine cyclingEngine;

        /// <summary>
        /// Initializes a new instance of the <see cref="VALRIFENDeviceService"/> class.
        /// </summary>
        /// <param name="rotorGeneConfigurations">The configurations.</param>
        /// <param name="thermalModel">The thermal model.</param>
        /// <param name="temperatureFilterService">The tube temperature filter.</param>
        /// <param name="observationSetProvider">The observation set provider.</param>
        /// <param name="shootCalibrationsProvider">The calibrated shoot values.</param>
        /// <param name="logger">The device logger.</param>
        public VALRIFENDeviceService(
            IRotorGeneConfigurations rotorGeneConfigurations,
            IThermalModel thermalModel,
            ITemperatureFilterService temperatureFilterService,
            IObservationSetProvider observationSetProvider,
            IShootCalibrationsProvider shootCalibrationsProvider,
            IDeviceLogger logger)
        {
            this.RotorGeneConfigurations = rotorGeneConfigurations;
            this.ThermalModel = thermalModel;
            this.TemperatureFilterService = temperatureFilterService;
            this.observationSetProvider = observationSetProvider;
            var provider = observationSetProvider as ObservationSetProvider;
            if (provider != null)
            {
                provider.RotorGeneConfigurations = rotorGeneConfigurations;
            }

            this.shootCalibrationsProvider = shootCalibrationsProvider;
            this.logger = logger;
            this.ReactionVolume = DefaultReactionVolume;
            this.TemperatureReadyActive = true;
        }

        /// <inheritdoc />
        public event EventHandler<VALRIFENEngineStateChangedEventArgs> CyclingEngineStateChanged;

        /// <inheritdoc />
        public event DeviceErrorOccurrenceEventHandler DeviceInitializationErrorEventHandler;

        /// <inheritdoc />
        public IRotorGeneConfigurations RotorGeneConfigurations { get; set; }

        /// <inheritdoc />
        public IThermalModel ThermalModel { get; set; }

        /// <summary>
        /// Gets or sets the run engine; its state changes are passed on through <see cref="CyclingEngineStateChanged"/>.
        /// </summary>
        public ICyclingEngine CyclingEngine
        {
            get
            {
                return this.cyclingEngine;
            }

            set
            {
                if (this.cyclingEngine != null)
                {
                    this.cyclingEngine.CyclingEngineStateChanged -= this.OnCyclingEngineStateChanged;
                }

                this.cyclingEngine = value;
                if (this.cyclingEngine != null)
                {
                    this.cyclingEngine.CyclingEngineStateChanged += this.OnCyclingEngineStateChanged;
                }
            }
        }

        /// <inheritdoc />
        public IRotorGeneMachineStatus VALRIFENMachineStatus { get; set; }

        /// <inheritdoc />
        public ITemperatureFilterService TemperatureFilterService { get; set; }

        /// <inheritdoc />
        public ITimeBase TimeBase
        {
            get { return this.timeBase; }
        }

        /// <inheritdoc />
        public bool TemperatureReady { get; set; }

        /// <inheritdoc />
        public bool TemperatureReadyActive { get; set; }

        /// <inheritdoc />
        public string Carrier { get; set; }

        /// <inheritdoc />
        public double ReactionVolume { get; set; }

        /// <inheritdoc />
        public int CarrierSize { get; set; }

        /// <summary>
        /// Reads the configuration files named in the program's configuration file, or, if it has no
        /// driver section, those shipped beside the driver. A failure leaves empty lists and is reported
        /// through <see cref="DeviceInitializationErrorEventHandler"/>.
        /// </summary>
        public void Initialize()
        {
            try
            {
                XmlConfigurator.Configure(this.RotorGeneConfigurations);
                if (this.RotorGeneConfigurations.OpticsConfigurations == null)
                {
                    this.RotorGeneConfigurations.Configure(Configuration.RotorGeneConfigurations.DefaultConfigurationFiles);
                }
            }
            catch (Exception exception)
            {
                if (this.logger != null)
                {
                    this.logger.Error(exception.Message);
                }

                this.RotorGeneConfigurations.OpticsConfigurations = this.RotorGeneConfigurations.OpticsConfigurations ?? new List<OpticsConfiguration>();
                this.RotorGeneConfigurations.FirmwareVersions = this.RotorGeneConfigurations.FirmwareVersions ?? new List<Device.Infrastructure.ObjectModel.FirmwareVersion>();
                this.RotorGeneConfigurations.RotorCalibrations = this.RotorGeneConfigurations.RotorCalibrations ?? new List<RotorCalibration>();
                this.RotorGeneConfigurations.RotorTypes = this.RotorGeneConfigurations.RotorTypes ?? new List<RotorType>();
                this.RotorGeneConfigurations.ShootConfigs = this.RotorGeneConfigurations.ShootConfigs ?? new List<ShootConfig>();
                DeviceErrorOccurrenceEventHandler handler = this.DeviceInitializationErrorEventHandler;
                if (handler != null)
                {
                    handler(this, ErrorId.InitializationError, ErrorSeverity.UnrecoverableCyclerNotUsable);
                }
            }
        }

        /// <summary>
        /// Takes the thermal coefficients of the run's carrier and volume and points the observation set
        /// provider at the carrier.
        /// </summary>
        public void InitializeObservationSetProvider()
        {
            this.RotorGeneConfigurations.InitializeThermalCoefficients(this.Carrier, this.ReactionVolume);
            this.shootCalibrationsProvider.ThermalModelVersion = this.RotorGeneConfigurations.ThermalVersion;
            this.observationSetProvider.Initialize(this.Carrier);
        }

        /// <summary>
        /// Starts the tube temperature filter anew for the run's carrier and volume; the cycler's
        /// chamber temperature is taken as calibrated (no OTV points).
        /// </summary>
        public void InitializeTemperatureFilter()
        {
            this.TemperatureFilterService.Initialize(new List<OTVPoint>(), this.Carrier, this.TimeBase, this.ReactionVolume);
        }

        /// <summary>
        /// Computes the shoot for a temperature change with the thermal model, at the last ambient
        /// temperature read.
        /// </summary>
        /// <param name="thermalControl">Heating or cooling.</param>
        /// <param name="current">The current temperature.</param>
        /// <param name="targetTemperature">The target temperature.</param>
        /// <returns>The shoot.</returns>
        public double GetImmediateshoot(ThermalType thermalControl, double current, double targetTemperature)
        {
            double ambient = this.VALRIFENMachineStatus != null ? this.VALRIFENMachineStatus.AmbientTemperature : 25.0;
            return this.ThermalModel.GetCompensatedShoot(
                thermalControl,
                targetTemperature,
                current,
                ambient,
                this.ReactionVolume,
                0,
                this.shootCalibrationsProvider,
                this.observationSetProvider);
        }

        /// <summary>
        /// Passes a state change of the engine on.
        /// </summary>
        /// <param name="sender">The engine.</param>
        /// <param name="e">The new state.</param>
        private void OnCyclingEngineStateChanged(object sender, VALRIFENEngineStateChangedEventArgs e)
        {
            EventHandler<VALRIFENEngineStateChangedEventArgs> handler = this.CyclingEngineStateChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}

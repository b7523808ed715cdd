using Device.ApplicationInterface.ExpectedInterfaces;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.Resources;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;

namespace Device.VALRIFEN.Services
{
    /// <summary>
    /// The construction of the device controller: it takes its engine, passes the engine's events on
    /// and reads the driver's configuration.
    /// </summary>
    public partial class VALRIFENDeviceController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VALRIFENDeviceController"/> class.
        /// </summary>
        /// <param name="container">The container the connections are resolved from.</param>
        /// <param name="logger">The program's logger.</param>
        /// <param name="deviceLogger">The device logger.</param>
        /// <param name="cyclingEngine">The cycling engine.</param>
        public VALRIFENDeviceController(IUnityContainer container, ILoggerFacade logger, IDeviceLogger deviceLogger, ICyclingEngine cyclingEngine)
        {
            this._container = container;
            this._logger = logger;
            this._deviceLogger = deviceLogger;

            // The carrier needs the firmware that also brings the T3 thermal model.
            this._valrifenCarrierMinimumFirmwareVersion = ConstantsValues.T3MinFirmwareVersion;
            this.RotorGeneEngine = cyclingEngine;
            cyclingEngine.CyclingEngineStateChanged += this.OnCyclingEngineStateChanged;
            cyclingEngine.RunProgressChanged += this.OnRunProgressChanged;
            cyclingEngine.TemperatureInfoChanged += this.OnTemperatureInfoChanged;
            cyclingEngine.DeviceErrorOccurred += this.OnDeviceErrorOccurred;
            cyclingEngine.ErrorRecovery += this.OnErrorRecovery;
            cyclingEngine.DeviceControllerExceptionOccurred += this.OnDeviceControllerExceptionOccurred;
            cyclingEngine.RunFinishedEvent += this.OnRunFinishedEvent;
            cyclingEngine.DeviceService.Initialize();
        }
    }
}

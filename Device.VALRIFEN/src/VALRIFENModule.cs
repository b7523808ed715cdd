using Device.ApplicationInterface.VALRIFEN;
using Device.Infrastructure.Interfaces;
using Device.VALRIFEN.Configuration;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.IO;
using Device.VALRIFEN.Services;
using Device.VALRIFEN.TemperatureFilter;
using Device.VALRIFEN.ThermalModel;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace Device.VALRIFEN
{
    /// <summary>
    /// class that implements 'IModule' interface of prism Composite framework
    /// has the implementation of Initialize method.
    /// </summary>
    public class VALRIFENModule : IModule
    {
        /// <summary>
        /// containet object used for registering all types.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// Constructor of VALRIFENModule class.
        /// </summary>
        /// <param name="container"></param>
        public VALRIFENModule(IUnityContainer container)
        {
            // Storing the injected container is all the constructor does. No type is registered
            // until the module loader calls Initialize.
            this.container = container;
        }

        /// <summary>
        /// Initialize method of VALRIFENModule
        /// This method register all dependent classes of VALRIFEN module along with interfaces.
        /// </summary>
        public void Initialize()
        {
            // Each call uses Unity's default transient lifetime, so every resolve of these
            // interfaces creates a new instance and no state is shared between consumers.
            container.RegisterType<ISerialPort, VALRIFENSerialPort>();
            container.RegisterType<IRotorGeneConfigurations, RotorGeneConfigurations>();
            container.RegisterType<IDeviceService, VALRIFENDeviceService>();
            // A later registration for the same interface without a name replaces the earlier one,
            // so registering an interface twice here means only the last mapping is used.
            container.RegisterType<ICyclerConnection, VALRIFENConnection>();
            container.RegisterType<ICyclingEngine, VALRIFENCyclingEngine>();
            container.RegisterType<ITemperatureService, VALRIFENTemperatureService>();
            container.RegisterType<IObservationSetProvider, ObservationSetProvider>();
            container.RegisterType<IShootCalibrationsProvider, ShootCalibrationsProvider>();
            container.RegisterType<IThermalModel, VALRIFENThermalModel>();
            // Registration only records the mappings. Constructors run on the first resolve, so a
            // missing dependency shows up there and not in this method.
            container.RegisterType<IDeviceController, VALRIFENDeviceController>();
            container.RegisterType<ITemperatureFilterService, TemperatureFilterService>();
        }
    }
}

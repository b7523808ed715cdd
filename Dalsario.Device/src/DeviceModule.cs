namespace Dalsario.Device
{
    using System.Reflection;
    using global::Device.ApplicationInterface.ExpectedInterfaces;
    using global::Device.ApplicationInterface.IO;
    using global::Device.Infrastructure.IO;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Dalsario.Device.Dialogs;
    using Dalsario.Device.Resources;
    using Dalsario.Device.Services;
    using Dalsario.Infrastructure;
    using Dalsario.Infrastructure.BaseClasses;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// Module class Device; implements IModule.
    /// </summary>
    public class DeviceModule : ModuleBase, IModule
    {
        private readonly IUnityContainer container;
        private readonly IRalsatraLoggerFacade logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="logger">Ralsatra logger facade to be used for logging</param>
        public DeviceModule(IUnityContainer container, IRalsatraLoggerFacade logger)
            : base(container)
        {
            // Kept for Initialize, which registers types after construction.
            this.container = container;
            this.logger = logger;
        }

        /// <summary>
        /// <see cref="IModule.Initialize" />.
        /// </summary>
        public void Initialize()
        {
            // Register the Device adapters.
            this.container.RegisterType<IDeviceLogger, DeviceLoggerAdapter>();
            // The serial port scanner the CyclerManager finds cyclers with (one for the program); a
            // scanner registered before (a port list of its own) is kept.
            if (!this.container.IsRegistered<ISerialPortScanner>())
            {
                this.container.RegisterType<ISerialPortScanner, SerialPortScanner>(new ContainerControlledLifetimeManager());
            }

            // ContainerControlledLifetimeManager makes the container hand out one CyclerManager
            // for its lifetime, so every consumer of ICyclerManager shares the same instance and
            // its state.
            this.container.RegisterType<ICyclerManager, CyclerManager>(new ContainerControlledLifetimeManager());
            // Resolving right after registration builds the shared CyclerManager during module
            // initialization instead of on first use; removing this defers its constructor until
            // something asks for it.
            this.container.Resolve<ICyclerManager>();
            // A run controller of its own for each experiment that is run.
            this.container.RegisterType<IRunController, RunController>();
            this.container.RegisterType<ICyclerPreviewViewModel, CyclerPreviewViewModel>();
            this.container.RegisterType<ICyclerPreviewView, CyclerPreviewView>();
            // Associates the view type with CyclerPreviewViewModel so the view is supplied with
            // that view model; both types must be registered above first.
            this.container.InjectAssociatedViewType<CyclerPreviewViewModel, CyclerPreviewView>();

            // Register the VALRIFEN run profile translation service
            this.container.RegisterType<IRGQAdapter, VALRIFENRunProfileTranslation>();

            // Register the GetRotorSize service
            this.container.RegisterType<IGetRotorSizeService, GetRotorSizeService>();
        }
    }
}

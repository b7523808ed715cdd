/*
 * Wires the persistence layer into a Unity container when the module is initialized. The
 * constructor gives the container to the base class and also keeps it in a field, and Initialize
 * then maps each settings and repository interface to its concrete class. Later resolutions
 * therefore build the concrete repositories with their constructor dependencies, such as the
 * session factory, injected. Every RegisterType call except the app-settings one passes no
 * lifetime manager, so Unity creates a new instance on each resolve.
 */
#define CODE_ANALYSIS

using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Dalsario.Infrastructure.BaseClasses;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.PersistenceAccess.Repositories;
using Dalsario.PersistenceAccess.Services;

namespace Dalsario.PersistenceAccess
{
    /// <summary>
    /// Responsible for initializing all registrations with the container
    /// </summary>
    public class PersistenceAccessModule : ModuleBase, IModule
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        public PersistenceAccessModule(IUnityContainer container)
            : base(container)
        {
            // Kept here because Initialize registers the repositories directly on this container.
            _container = container;
        }

        /// <summary>
        /// Registers all types with the container. Use of SuppressMessage is to suppress the code analysis message
        /// CA1506: AvoidExcessiveClassCoupling
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "TK: This is fine for a method that simply registers classes with the container.")]
        public void Initialize()
        {
            if (true)
            {
                // Goes through the base-class helper instead of a direct RegisterType call like
                // the rest.
                RegisterLoggableClass<IPersistenceInitializationService, PersistenceInitializationService>();
                _container.RegisterType<IUserSettingsRepository, UserSettingsRepository>();
                _container.RegisterType<IGlobalSettingsRepository, GlobalSettingsRepository>();

                // repositories
                _container.RegisterType<ISystemAuditTrailRepository, SystemAuditTrailRepository>();
                _container.RegisterType<IHomeScreenSettingsRepository, HomeScreenSettingsRepository>();
                _container.RegisterType<ISystemChannelRepository, SystemChannelRepository>();
                _container.RegisterType<ICustomChannelRepository, CustomChannelRepository>();
                _container.RegisterType<ICarrierInformationRepository, CarrierInformationRepository>();
                _container.RegisterType<ISystemSettingsRepository, SystemSettingsRepository>();
                _container.RegisterType<IUserManagementSettingsRepository, UserManagementSettingsRepository>();
                _container.RegisterType<ICyclerRegistrationRepository, CyclerRegistrationRepository>();
                // AppSettingsRepository opens the exe configuration once in its constructor and
                // saves through that object, so one shared instance gives every caller the same
                // loaded configuration.
                _container.RegisterType<IAppSettingsRepository, AppSettingsRepository>(new ContainerControlledLifetimeManager());
            }
        }
    }
}

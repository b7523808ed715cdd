using System;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using Microsoft.Practices.Unity;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Tool.hbm2ddl;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.NH.Persistence;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Types;
using Dalsario.PersistenceAccess.Configuration;
using NHConfiguration = NHibernate.Cfg.Configuration;
using NHEnvironment = NHibernate.Cfg.Environment;

namespace Dalsario.PersistenceAccess.Services
{
    /// <summary>
    /// Sets up the persistence layer from the program's configuration file: NHibernate's own
    /// <c>hibernate-configuration</c> section names the dialect and the driver, the
    /// <c>PersistenceConfigurationSection</c> names the application database's connection string.
    /// <see cref="Initialize"/> brings the database schema up to the mappings of this assembly and
    /// registers the session factory and the unit of work factory with the container.
    /// </summary>
    public class PersistenceInitializationService : IPersistenceInitializationService
    {
        /// <summary>
        /// Name of the configuration section holding the connection strings.
        /// </summary>
        private const string PersistenceSectionName = "PersistenceConfigurationSection";

        private readonly IUnityContainer container;

        private readonly IRalsatraLoggerFacade loggerFacade;

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceInitializationService"/> class.
        /// </summary>
        /// <param name="container">The container that receives the session and unit of work factories.</param>
        /// <param name="loggerFacade">The logger.</param>
        public PersistenceInitializationService(IUnityContainer container, IRalsatraLoggerFacade loggerFacade)
        {
            this.container = container;
            this.loggerFacade = loggerFacade;
        }

        /// <summary>
        /// Updates the schema of the application database, builds its session factory and registers
        /// it as <see cref="ISessionFactory"/> and <see cref="ISessionFactoryProxy"/>, with a
        /// <see cref="IUnitOfWorkFactory"/> on it; fills the system tables of a new database.
        /// </summary>
        /// <exception cref="PersistenceException">The database cannot be reached or prepared.</exception>
        public void Initialize()
        {
            try
            {
                NHConfiguration configuration = this.ConfigureNHPersistence();
                var schemaUpdate = new SchemaUpdate(configuration);
                schemaUpdate.Execute(false, true);
                if (schemaUpdate.Exceptions.Count > 0)
                {
                    throw this.Fail(schemaUpdate.Exceptions[0]);
                }

                var productionFactory = (ISessionFactoryImplementor)configuration.BuildSessionFactory();
                var sessionFactoryProxy = new SessionFactoryProxy(productionFactory, this, this.loggerFacade);
                var unitOfWorkFactory = new UnitOfWorkFactory(this.loggerFacade, sessionFactoryProxy);
                sessionFactoryProxy.InitializeUnitOfWorkFactory(unitOfWorkFactory);

                this.container.RegisterInstance<ISessionFactory>(sessionFactoryProxy);
                this.container.RegisterInstance<ISessionFactoryProxy>(sessionFactoryProxy);
                this.container.RegisterInstance<IUnitOfWorkFactory>(unitOfWorkFactory);
                this.FillSystemTables(unitOfWorkFactory);
            }
            catch (Exception ex) when (ex is HibernateException || ex is DbException || ex is ConfigurationErrorsException)
            {
                throw this.Fail(ex);
            }
        }

        /// <summary>
        /// Tells whether a data source name means the application database: no name, or the
        /// database named in the application connection string.
        /// </summary>
        /// <param name="dataSourceName">The data source name.</param>
        /// <returns><c>true</c> for the application database.</returns>
        public bool IsProductionDatabaseName(string dataSourceName)
        {
            if (string.IsNullOrEmpty(dataSourceName))
            {
                return true;
            }

            var builder = new DbConnectionStringBuilder { ConnectionString = GetApplicationConnectionString() ?? string.Empty };
            object databaseName;
            if (!builder.TryGetValue("Database", out databaseName) && !builder.TryGetValue("Initial Catalog", out databaseName))
            {
                return false;
            }

            return string.Equals(dataSourceName, Convert.ToString(databaseName), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the NHibernate configuration of the application database.
        /// </summary>
        /// <returns>The configuration.</returns>
        public NHConfiguration ConfigureNHPersistence()
        {
            return CreateConfiguration(GetApplicationConnectionString());
        }

        /// <summary>
        /// Builds the NHibernate configuration of another data source, named by its entry under
        /// <c>connectionStrings</c>.
        /// </summary>
        /// <param name="dataSourceName">The data source name.</param>
        /// <returns>The configuration, or null when the program's configuration does not name that data source.</returns>
        public NHConfiguration ConfigureNHPersistence(string dataSourceName)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[dataSourceName];
            return settings == null ? null : CreateConfiguration(settings.ConnectionString);
        }

        /// <summary>
        /// Fills the system channels and the carriers of a new database once, as an install would,
        /// with what the code names: the green (470/510 nm) and HRM (460/510 nm) channels of
        /// Dalsario.Process's ExperimentCompatibilityCheckService, with the channel's default gain, and the
        /// carriers of <see cref="KnownRotorTypes"/> with the wells of 009's GetRotorSizeService and
        /// the reaction volumes the driver's ShootConfigs.xml holds for them (default: the driver's
        /// 25 µl where they include it). A table that holds rows is left as it is.
        /// </summary>
        private void FillSystemTables(IUnitOfWorkFactory unitOfWorkFactory)
        {
            using (IUnitOfWork unitOfWork = unitOfWorkFactory.Create())
            {
                using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                {
                    var channels = this.container.Resolve<ISystemChannelRepository>();
                    if (!channels.GetAll().Any())
                    {
                        channels.SaveOrUpdate(new SystemChannel { Name = "Green", EmitterId = Emitter.Wavelength470, DetectorId = Detector.Wavelength510 });
                        channels.SaveOrUpdate(new SystemChannel { Name = "HRM", EmitterId = Emitter.Wavelength460, DetectorId = Detector.Wavelength510 });
                    }

                    var carriers = this.container.Resolve<ICarrierInformationRepository>();
                    if (!carriers.GetAll().Any())
                    {
                        carriers.SaveOrUpdate(Carrier(KnownRotorTypes.Rotor36_1ML, 36, 25, 25, 25));
                        carriers.SaveOrUpdate(Carrier(KnownRotorTypes.Rotor72_015ML, 72, 10, 25, 25));
                        carriers.SaveOrUpdate(Carrier(KnownRotorTypes.Rotor72_2ML, 72, 25, 25, 25));
                        carriers.SaveOrUpdate(Carrier(KnownRotorTypes.Rotor100_2ML, 100, 20, 20, 20));
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// A carrier whose valid and recommended reaction volumes are the same range.
        /// </summary>
        private static CarrierInformation Carrier(string name, int tubes, double minVolume, double maxVolume, double defaultVolume)
        {
            return new CarrierInformation
            {
                Name = name,
                TotalNumberOfTubes = tubes,
                MinValidReactionVolume = minVolume,
                MinRecommendedReactionVolume = minVolume,
                MaxValidReactionVolume = maxVolume,
                MaxRecommendedReactionVolume = maxVolume,
                DefaultReactionVolume = defaultVolume
            };
        }

        /// <summary>
        /// Logs a failure to reach or prepare the database and wraps it in a <see cref="PersistenceException"/>.
        /// </summary>
        private PersistenceException Fail(Exception cause)
        {
            var exception = new PersistenceException(new FixedValueRalsatraMessage(cause.Message), cause);
            this.loggerFacade.Log(RalsatraLogCategory.Persistence, exception);
            return exception;
        }

        /// <summary>
        /// Reads the application connection string from the persistence section, or null if
        /// the section does not give one (then NHibernate's own section must).
        /// </summary>
        private static string GetApplicationConnectionString()
        {
            var section = ConfigurationManager.GetSection(PersistenceSectionName) as PersistenceConfigurationSection;
            return section == null || string.IsNullOrEmpty(section.ApplicationConnection) ? null : section.ApplicationConnection;
        }

        /// <summary>
        /// Reads NHibernate's section of the program's configuration and adds the connection
        /// string, the thread-bound current session the units of work rely on, and the mappings
        /// embedded in this assembly.
        /// </summary>
        private static NHConfiguration CreateConfiguration(string connectionString)
        {
            var configuration = new NHConfiguration().Configure();
            if (connectionString != null)
            {
                configuration.SetProperty(NHEnvironment.ConnectionString, connectionString);
            }

            if (configuration.GetProperty(NHEnvironment.CurrentSessionContextClass) == null)
            {
                configuration.SetProperty(NHEnvironment.CurrentSessionContextClass, "thread_static");
            }

            configuration.AddAssembly(typeof(PersistenceInitializationService).Assembly);
            return configuration;
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using BrokerInterface;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Controllers;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.MitavikAuth.Services;
using Dalsario.Commands;
using Dalsario.Controls;
using Dalsario.Dialogs;
using Dalsario.Infrastructure.Events.Environments;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Resources;
using Dalsario.PluginManagement;
using Dalsario.Process.Events;
using Dalsario.Utility;
using Control=System.Windows.Controls.Control;

namespace Dalsario
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "AB: Bootstrapper need to load all the modules.")]
    [ExcludeFromCodeCoverage]
    public class DalsarioBootstrapper : RalsatraBootstrapper
    {
        private IMainRegionViewModel _mainRegionViewModel;
        private List<string> _filePathsToBeOpened;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="app">Dalsario application object</param>
        public DalsarioBootstrapper(Application app)
            : base(app)
        {
            // Environment setup runs in the constructor, before any bootstrapper stage.
            // The provider's workspaces need the container (registered in ConfigureContainer); here only its static check of the machine runs.
            EnvironmentConfigurationProvider.CheckAndSetupCurrentEnvironment();

            string appVersion = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileVersion;
            RalsatraLogger.Log(RalsatraLogLevel.UserInfo, RalsatraLogCategory.Critical,
                new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.Starting_Dalsario, appVersion));
        }

        /// <summary>
        /// Factory method for setting up the shell with a reference to the application framework
        /// </summary>
        /// <returns>the shell object</returns>
        protected override DependencyObject CreateShell()
        {
            Shell = new Shell();
            // Registered as an instance, so every IShell resolve returns this same window.
            Container.RegisterInstance<IShell>((IShell)Shell);
            return Shell;
        }

        /// <summary>
        /// Does the same as the RalsatraBootstrapper then shows the Shell immediately
        /// </summary>
        protected override void InitializeShell()
        {
            base.InitializeShell();

            // ensure that the shell form is picked up as the main window
            Application.Current.MainWindow = (Window)Shell;

            // set the path for DalsaRio protein file
            AppDomain.CurrentDomain.SetData("APP_DOMAIN_DB_PATH",
                Path.Combine(Environment.CurrentDirectory, ConfigurationManager.AppSettings["ProteinDatabase"]));

            // open the splash screen window
            var splash = new SplashScreen("Resources/ApplicationSplash.png");
            // Neither auto-closing nor topmost, so it stays up until closed explicitly below.
            splash.Show(false, false);
            // BeginInvoke queues this on the dispatcher, so the main window appears only after the
            // remaining synchronous startup, module initialization included, has finished.
            Shell.Dispatcher.BeginInvoke
                (new Action(delegate
                {
                    // close the splash screen window after a 500ms delay
                    splash.Close(new TimeSpan(0, 0, 0, 0, 500));
                    Application.Current.MainWindow.Show();
                    ((IDalsarioShell)Shell).IsReadyForAutomationFixture = true;
                   
                }));

            // Exceptions reaching the AppDomain handler are logged by stack trace only.
            AppDomain.CurrentDomain.UnhandledException +=
                delegate(object sender, UnhandledExceptionEventArgs args)
                    {
                        var currentException = args.ExceptionObject as Exception;
                        Logger.Log(currentException.StackTrace, Category.Exception, Priority.High);
                    };
        }

        /// <summary>
        /// Configure the Unity container and register the types that should only be resolved once
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
                        Justification = "CD: to be optimized to reduce class and namespace couplings")]
        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();

            // Unity resolves IApplicationCommands through this mapped type, so both resolve to the
            // same container-held instance.
            Container.RegisterType<DalsarioApplicationCommands>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IApplicationCommands, DalsarioApplicationCommands>();

            Container.RegisterType<IEnvironmentConfigurationProvider, EnvironmentConfigurationProvider>(
                new ContainerControlledLifetimeManager());
            // Resolved through a transparent proxy so that the service call policy can apply to
            // it, with a new instance on each resolve.
            Container.RegisterType<IApplicationIdService, ApplicationIdService>(new Interceptor<TransparentProxyInterceptor>(), new InterceptionBehavior<PolicyInjectionBehavior>());

            Container.RegisterType<IConstantsService, ConstantsService>(new ContainerControlledLifetimeManager());

            // Register Email Notification Service
            Container.RegisterType<IEmailNotification, EmailNotification>();

            Container.RegisterType<IColorsAssignerService, ColorsAssignerService>(); 

            // Register xml serialization service
            Container.RegisterType<Dalsario.ExternalInterfaces.Services.IXmlSerializationService, Dalsario.ExternalInterfaces.Services.XmlSerializationService>();

            // Register Rotorgeneimportservice
            Container.RegisterType<Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.IRotorGeneImportService,
                Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.RotorGeneImportService>();

            // Register SmpFileImportService
            Container.RegisterType<Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ISmpFileImportService,
                Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SmpFileImportService>();
            Container.RegisterType<Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ISignatureService,
                Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SignatureService>();

            //Register encryption Service
            Container.RegisterType<IEncryptionService, EncryptionService>();

            // Resolves IRalsatraLoggerFacade from the container, so it has to run after that type
            // is registered.
            ConfigureServiceCallPolicy();
        }

        /// <summary>
        /// initializes the persistence layer and registers the singletons
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "AB: It has to load all the modules.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "EF: All other exceptions are handled the same way.")]
        protected override void InitializeModules() 
        {
            try
            {
                base.InitializeModules();
                // Set before the tasks start so thread-pool threads without their own culture use
                // the same UI culture for resource lookups as the UI thread.
                CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture;
                // Persistence setup and environment configuration run on thread-pool threads while
                // the UI thread resolves and prepares the main region view model, so startup work
                // overlaps.
                var persistenceTask = Task.Factory.StartNew(InitializePersistence);
                Container.RegisterType<ISessionController, SessionController>(new ContainerControlledLifetimeManager());
                Container.RegisterType<ITimeoutTimer, TimeoutTimer>();
                var configurationTask = Task.Factory.StartNew(CreateConfiguration);
                var regionManager = Container.Resolve<IRegionManager>();
                _mainRegionViewModel = Container.Resolve<IMainRegionViewModel>();

                // Files are queued before Prepare and Activate so they open once the main view
                // activates. A null or empty list queues nothing.
                if (_filePathsToBeOpened != null && _filePathsToBeOpened.Count > 0)
                {
                    _mainRegionViewModel.QueueExperimentFilesToBeOpenedOnActivate(_filePathsToBeOpened);
                }
                // Prepared before the waits, so view setup overlaps with the background tasks.
                _mainRegionViewModel.Prepare(regionManager, StartupView.Execution, false);

                // Wait rethrows any task failure wrapped in an AggregateException, so a failure in
                // either task, including CreateConfiguration, reaches the first catch and shows
                // the database connection dialog. Both waits must come before the monitor update
                // and Activate, which need persistence ready.
                configurationTask.Wait();
                persistenceTask.Wait();

                IRemoteStateMonitorController controller = Container.Resolve<IRemoteStateMonitorController>();
                // Broker tasks
                HostPCType hInfo = controller.GetDefaultHostInformation();
                // The monitor receives exactly one software entry and an empty, non-null
                // instrument list.
                hInfo.Software = new SoftwareType[1];
                hInfo.Software[0] = new SoftwareType();
                hInfo.Software[0].Name = Container.Resolve<ISecurityConfiguration>().ApplicationName;
                hInfo.Software[0].Version = Container.Resolve<ISecurityConfiguration>().ApplicationVersion;
                hInfo.InstrumentNames = new string[0]; // Dalsario does not display instrument information
                controller.UpdateSystemInformation(hInfo);

                controller.UpdateUsersFromLocalUserManagement();

                // Activation is the last step and happens only after every step above has
                // succeeded.
                _mainRegionViewModel.Activate();
            }
            catch (AggregateException e)
            {
                // Catch order matters: a DbException thrown inside a task arrives wrapped and
                // lands here with a different message key than the DbException branch below, which
                // only sees exceptions thrown directly on this thread.
                RalsatraLogger.Log(RalsatraLogCategory.Error, e);
                var errorDialog = Container.Resolve<IErrorDialogViewModel>();
                errorDialog.ShowError(new RalsatraMessage(Resources.Errors.MessageKeys.DatabaseConnectionError),
                                      Resources.Labels.DatabaseConnectionError_DialogHeader, true);
                // Exit ends the process right after the modal error dialog, so no later bootstrap
                // step runs.
                Environment.Exit(1);
            }
            catch(DbException dbEx)
            {
                RalsatraLogger.Log(RalsatraLogCategory.Error, dbEx);
                var errorDialog = Container.Resolve<IErrorDialogViewModel>();
                errorDialog.ShowError(new RalsatraMessage(Resources.Errors.MessageKeys.DatabaseConnectionError_ApplicationStartup),
                                      Resources.Labels.DatabaseConnectionError_DialogHeader);
                Environment.Exit(1);
            }
            catch (Exception e)
            {
                // Persistence failures and container resolution failures get the same database
                // startup dialog. Anything else is logged as Critical and gets the generic startup
                // error dialog. Every branch ends the process with exit code 1.
                if(e.IsOrContainsExceptionOfType<PersistenceException>())
                {
                    RalsatraLogger.Log(RalsatraLogCategory.Error, e);
                    var errorDialog = Container.Resolve<IErrorDialogViewModel>();
                    errorDialog.ShowError(new RalsatraMessage(Resources.Errors.MessageKeys.DatabaseConnectionError_ApplicationStartup),
                                          Resources.Labels.DatabaseConnectionError_DialogHeader);
                    Environment.Exit(1);
                }
                else if (e.IsOrContainsExceptionOfType<ResolutionFailedException>())
                {
                    // Catch the purposely thrown exception by the policy injection handler
                    RalsatraLogger.Log(RalsatraLogCategory.Critical, e);
                    var errorDialog = Container.Resolve<IErrorDialogViewModel>();
                    errorDialog.ShowError(new RalsatraMessage(Resources.Errors.MessageKeys.DatabaseConnectionError_ApplicationStartup),
                                          Resources.Labels.DatabaseConnectionError_DialogHeader);
                    Environment.Exit(1);
                }
                else
                {
                    RalsatraLogger.Log(RalsatraLogCategory.Critical, e);
                    var errorDialog = Container.Resolve<IErrorDialogViewModel>();
                    errorDialog.ShowError(new RalsatraMessage(Resources.Errors.MessageKeys.OtherError_ApplicationStartup),
                                          Resources.Labels.OtherError_DialogHeader);
                    Environment.Exit(1);
                }
            }
        }

        private void InitializePersistence()
        {
            Container.Resolve<IPersistenceInitializationService>().Initialize();
            // Runs on a thread-pool thread, and the flag is set only if Initialize returns without
            // throwing.
            Dalsario.Shell.IsPersistenceLayerInitialized = true;
        }

        /// <summary>
        /// Creates the aggregate module catalog which is filled in ConfigureModuleCatalog.
        /// </summary>
        /// <returns>the aggregate module catalog</returns>
        protected override IModuleCatalog CreateModuleCatalog()
        {
            // Empty here. ConfigureModuleCatalog fills it with the fixed and plugin catalogs.
            var catalog = new AggregateModuleCatalog();
            return catalog;
        }

        /// <summary>
        /// Configure the module catalog
        /// </summary>
        protected override void ConfigureModuleCatalog()
        {
            base.ConfigureModuleCatalog();

            // the aggregate catalog is made up of multiple other catalogs
            var catalog = (AggregateModuleCatalog)ModuleCatalog;

            //Normal Module Catalog
            var moduleCatalog = new ModuleCatalog();
            // The fixed module catalog is added to the aggregate before the plugin catalog.
            catalog.AddCatalog(moduleCatalog);

            moduleCatalog.AddModule(typeof(MainModule)); // was GeneralModuleInitializer
            moduleCatalog.AddModule(typeof(global::Device.VALRIFEN.VALRIFENModule)); // was VALRIFENModuleInitializer
            moduleCatalog.AddModule(typeof(Dalsario.Device.DeviceModule)); // was ThermalCyclerModuleInitializer
            moduleCatalog.AddModule(typeof(Dalsario.AnalysisLibrary.AnalysisLibraryModule)); // was AnalysisModuleInitializer
            moduleCatalog.AddModule(typeof(Dalsario.Controls.ControlsModule)); // was ProtocolModuleInitializer
            moduleCatalog.AddModule(typeof(Dalsario.PersistenceAccess.PersistenceAccessModule)); // was ModelModuleInitializer
#if NO_SUCH_MODULE // Never defined: the sign-in services are registered by RalsatraBootstrapper.ConfigureContainer (Ralsatra.ApplicationFramework.Presentation); no module.
            moduleCatalog.AddModule(typeof(AuthenticationModuleInitializer));
#endif
            moduleCatalog.AddModule(typeof(Dalsario.PluginInterface.PluginInterfaceModule)); // was ManagementModuleInitializer
#if NO_SUCH_MODULE // Never defined: Dalsario.ObjectModel (object model) has no module: its types need no registration.
            moduleCatalog.AddModule(typeof(ObjectModelModuleInitializer));
#endif
            moduleCatalog.AddModule(typeof(Dalsario.Configuration.ConfigurationModule)); // was SystemSettingsModuleInitializer
            moduleCatalog.AddModule(typeof(Dalsario.Process.ProcessModule)); // was ProcessSettingsModuleInitializer
#if NO_SUCH_MODULE // Never defined: the run dialogs are registered by ProcessModule (Dalsario.Process), which the ProcessSettings line loads; no own module.
            moduleCatalog.AddModule(typeof(RunModuleInitializer));
#endif
            moduleCatalog.AddModule(typeof(Dalsario.ReportEngine.Services.ReportModule)); // was ReportModuleInitializer
#if NO_SUCH_MODULE // Never defined: the status bar is registered by MainModule (the General line); no own module.
            moduleCatalog.AddModule(typeof(StatusbarModuleInitializer));
#endif
#if NO_SUCH_MODULE // Never defined: no event log module exists in the tree.
            moduleCatalog.AddModule(typeof(EventLogModuleInitializer));
#endif
#if NO_SUCH_MODULE // Never defined: SystemAuditTrailService (Dalsario.Configuration) is registered by MainModule as IAuditTrailLogger; no own module.
            moduleCatalog.AddModule(typeof(AuditTrailModuleInitializer));
#endif

            //Plugin Module Catalog
            var pluginModuleCatalog = new PluginModuleCatalog(Logger);
            catalog.AddCatalog(pluginModuleCatalog);

            // Add the plugin modules to the plugin catalog
            pluginModuleCatalog.AddModulesToContainerCatalog();
        }

        /// <summary>
        /// Create configurations for benchtop and online
        /// </summary>
        private void CreateConfiguration()
        {
            IEnvironmentConfigurationProvider provider = Container.Resolve<IEnvironmentConfigurationProvider>();
            // Runs on a thread-pool thread at the same time as persistence initialization.
            provider.ConfigureBasicEnvironments();
        }

        /// <summary>
        /// setup the policy injection for calls to the service layer
        /// </summary>
        private void ConfigureServiceCallPolicy()
        {
            // Only members tagged "ServiceCall" on intercepted types get the logging call handler.
            IMatchingRule matchingRule = new TagAttributeMatchingRule("ServiceCall");
            ICallHandler logHandler = new ServiceCallHandler(Container.Resolve<IRalsatraLoggerFacade>());

            Container.Configure<Interception>()
                .AddPolicy("ServiceCallPolicy")
                .AddMatchingRule(matchingRule)
                .AddCallHandler(logHandler);
        }

        /// <summary>
        /// apply custom logger settings (additional to the ones in the app.conf file)
        /// all settings from app.conf are read by the EnterpriseLibraryLoggerAdapter in the ApplicationFramework.Foundation
        /// </summary>
        /// <param name="enterpriseLibraryLoggerAdapter">logger adapter which is used</param>
        protected override void OnApplyCustomLoggerSettings(EnterpriseLibraryLoggerAdapter enterpriseLibraryLoggerAdapter)
        {
            LogConfigurationSection currentLoggingConfiguration =
                (LogConfigurationSection)ConfigurationManager.GetSection("LogConfiguration");

            // Each hardware and main log sink is replaced by a new instance whose levels come from
            // the LogConfiguration section of the config file.
            foreach (ILogSink logSink in (enterpriseLibraryLoggerAdapter).RegisteredLogSinks)
            {
                if (logSink is HardwareLogSink)
                {
                    enterpriseLibraryLoggerAdapter.UnregisterLogSink(logSink);
                    var newLogSink = new HardwareLogSink();
                    enterpriseLibraryLoggerAdapter.RegisterLogSink(newLogSink,
                        new List<RalsatraLogSinkConfiguration>
                            {
                                new RalsatraLogSinkConfiguration(RalsatraLogCategory.HardwareCommunication,
                                    currentLoggingConfiguration.HardwareLogLevel)
                            });
                }

                if (logSink is MainLogSink)
                {
                    enterpriseLibraryLoggerAdapter.UnregisterLogSink(logSink);
                    var newLogSink = new MainLogSink();
                    var logLevels = new List<RalsatraLogSinkConfiguration>();
                    logLevels.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Exception,
                                    currentLoggingConfiguration.MainLogLevel));
                    logLevels.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Critical,
                                    currentLoggingConfiguration.MainLogLevel));
                    logLevels.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Error,
                                    currentLoggingConfiguration.MainLogLevel));
                    logLevels.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Warning,
                                    currentLoggingConfiguration.MainLogLevel));
                    logLevels.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Information,
                                    currentLoggingConfiguration.MainLogLevel));
                    logLevels.Add(new RalsatraLogSinkConfiguration(RalsatraLogCategory.Debug,
                                    currentLoggingConfiguration.MainLogLevel));
                    // The object initializer overrides the level passed to the constructor, so the
                    // Usage category is registered with level None.
                    var userLoggingConfiguration = new RalsatraLogSinkConfiguration(RalsatraLogCategory.Usage,
                    currentLoggingConfiguration.MainLogLevel) { LogLevel = RalsatraLogLevel.None };
                    logLevels.Add(userLoggingConfiguration);
                    enterpriseLibraryLoggerAdapter.RegisterLogSink(newLogSink, logLevels);
                }
            }
        }

        /// <summary>
        /// Is executed when the applications is closed
        /// </summary>
        protected override void OnShutdownApplicationServices(bool isAbnormalTermination)
        {
            // The base shutdown runs first. Then file locks are cleaned up before the shutdown
            // event is published and the closing message is logged.
            base.OnShutdownApplicationServices(isAbnormalTermination);
            // remove all locks in folder passed to us (locks will be left if user kills app via dialog)
            Container.Resolve<IFileLockService>().Cleanup();

            Container.Resolve<IEventAggregator>().GetEvent<ApplicationShuttingDownEvent>().Publish(EmptyEventArgument.Empty);

            RalsatraMessage closeMessage = new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.Closing_Dalsario);
            RalsatraLogger.Log(RalsatraLogLevel.UserInfo, RalsatraLogCategory.Warning, closeMessage);
        }

        /// <summary>
        /// Root exception handler for the application
        /// </summary>
        /// <param name="exception"></param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "EF: All other exceptions are handled the same way.")]
        protected override void OnHandleUnhandledException(Exception exception)
        {
            // Only the direct inner exception's Source is checked. Matching exceptions bypass the
            // base handler and are turned into a chart exception event instead.
            if (exception.InnerException != null && exception.InnerException.Source == "System.Windows.Forms.DataVisualization")
            {
                Container.Resolve<IEventAggregator>().GetEvent<VisifireChartExceptionEvent>().Publish(EmptyEventArgument.Empty);
            }
            else
            {
                base.OnHandleUnhandledException(exception);
            }
        }

        /// <summary>
        /// Add the file paths of experiments which should be opened on startup.
        /// The experiments are opened after the main window finished loading.
        /// </summary>
        /// <param name="filePaths">file paths of experiments to open</param>
        public void AddFilePathsToStartUp(List<string> filePaths)
        {
            // Only the list reference is kept. It takes effect only if set before
            // InitializeModules runs.
            _filePathsToBeOpened = filePaths;
        }

        /// <summary>
        /// Open
        /// </summary>
        /// <param name="filePaths"></param>
        public void OpenExperimentsFromFiles(List<string> filePaths)
        {
            // Requires InitializeModules to have resolved the main region view model first.
            _mainRegionViewModel.OpenExperimentsFromFiles(filePaths);
        }
    }
}

using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.MitavikAuth.Model;
using Dalsario.Configuration.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.PersistenceAccess;
using Dalsario.Service.AuditTrail.Services;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// A container with the persistence layer on the PostgreSQL database of App.config
    /// (<see cref="PersistenceAccessModule"/>, as the bootstrapper initialises it), a signed-in
    /// user, the system audit trail as the main module registers it, and the configuration
    /// services as <c>ConfigurationModule.Initialize</c> registers them. The module itself cannot
    /// run under Mono: it also registers the WPF views, whose base classes need PresentationFramework.
    /// </summary>
    public sealed class ConfigurationFixture : IDisposable
    {
        public const string UserName = "config-tester";

        public ConfigurationFixture()
        {
            this.Container = new UnityContainer();
            this.Container.RegisterInstance<IRalsatraLoggerFacade>(new ConsoleLogger());
            // As DalsarioBootstrapper registers it (the SMTP password column is encrypted with it).
            this.Container.RegisterType<IEncryptionService, Dalsario.Utility.EncryptionService>();
            this.Container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            this.Container.RegisterInstance<ISessionController>(new SignedInSession(UserName));
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(this.Container));
            new PersistenceAccessModule(this.Container).Initialize();
            this.Container.Resolve<IPersistenceInitializationService>().Initialize();

            // As MainModule registers the audit trail.
            this.Container.RegisterType<IAuditTrailLogger, SystemAuditTrailService>();
            this.Container.RegisterType<ISystemAuditTrailService, SystemAuditTrailService>();

            // As ConfigurationModule.Initialize registers the services.
            this.Container.RegisterType<UserSettingsController>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IUserSettingsController, UserSettingsController>();
            this.Container.RegisterType<IUserDirectorySettings, UserSettingsController>();
            this.Container.RegisterType<IHomeScreenSettingsService, HomeScreenSettingsService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<CarrierInformationController>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<ICarrierInformationController, CarrierInformationController>();
            this.Container.RegisterType<IUserPathManagementService, UserPathManagementService>();
            this.Container.RegisterType<IDefaultChannelGainService, DefaultChannelGainService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<SettingsManager>(new ContainerControlledLifetimeManager());
            // Through ModuleBase.RegisterLoggableClass, as the module maps it.
            this.Container.RegisterType<ISettingsManager, SettingsManager>(new Interceptor<TransparentProxyInterceptor>(), new InterceptionBehavior<PolicyInjectionBehavior>());
            this.Container.RegisterType<ICyclerRegistrationService, CyclerRegistrationService>();
        }

        public IUnityContainer Container { get; private set; }

        /// <summary>
        /// Runs <paramref name="action"/> in a unit of work with a committed transaction.
        /// </summary>
        public void InUnitOfWork(Action action)
        {
            using (IUnitOfWork unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                {
                    action();
                    transaction.Commit();
                }
            }
        }

        public void Dispose()
        {
            this.Container.Dispose();
        }

        /// <summary>
        /// Writes what is logged to the console, so a failure shows it.
        /// </summary>
        private sealed class ConsoleLogger : IRalsatraLoggerFacade
        {
            public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
            {
                Console.WriteLine("{0} {1}: {2}", level, category, messageWrapper);
            }

            public void Log(RalsatraLogCategory category, Exception ex)
            {
                Console.WriteLine("{0}: {1}", category, ex);
            }

            public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
            {
                return true;
            }

            public void RegisterLogSink(ILogSink sink, IList<RalsatraLogSinkConfiguration> logSinkConfigurations)
            {
            }

            public void UnregisterLogSink(ILogSink sink)
            {
            }
        }

        /// <summary>
        /// A session with a signed-in user: what the configuration services read of the session controller.
        /// </summary>
        private sealed class SignedInSession : ISessionController
        {
            public SignedInSession(string userName)
            {
                this.CurrentSession = new Session(new UserInfo(userName, DateTime.Now, true), new ApplicationMode((int)ApplicationModes.Closed, "Closed"));
            }

            public Session CurrentSession { get; private set; }

            public bool IsSessionActive => true;

            public bool IsSessionLocked => false;

            public AuthenticationResult StartNewSession(ApplicationMode applicationMode, string userName, PasswordWrapper password) => throw new NotSupportedException();

            public AuthenticationResult StartNewServiceUserSession(ApplicationMode applicationMode, string pin, string fileName) => throw new NotSupportedException();

            public AuthenticationResult UnlockSession(string userName, PasswordWrapper password) => throw new NotSupportedException();

            public void LockSession() => throw new NotSupportedException();

            public void EndSession() => throw new NotSupportedException();

            public void NotifyUserActivity()
            {
            }

            public bool CurrentUserHasPermission(string permission) => true;

            public void RaiseAuthenticationSuccessfulEvent()
            {
            }
        }
    }
}

using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.PersistenceAccess;

namespace Dalsario.PersistenceAccess.Tests
{
    /// <summary>
    /// A container filled by <see cref="PersistenceAccessModule"/> with the persistence layer
    /// initialised on the PostgreSQL database of App.config, as the bootstrapper does.
    /// </summary>
    public sealed class PersistenceFixture : IDisposable
    {
        public PersistenceFixture()
        {
            this.Container = new UnityContainer();
            this.Container.RegisterInstance<IRalsatraLoggerFacade>(new TestLogger());
            this.Container.RegisterInstance<IEncryptionService>(new TestEncryptionService());
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(this.Container));
            new PersistenceAccessModule(this.Container).Initialize();
            this.Container.Resolve<IPersistenceInitializationService>().Initialize();
        }

        public IUnityContainer Container { get; private set; }

        public void Dispose()
        {
            this.Container.Dispose();
        }

        /// <summary>
        /// Keeps what is logged, so a failure shows it.
        /// </summary>
        private sealed class TestLogger : IRalsatraLoggerFacade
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
        /// Reverses the text and wraps it in brackets, so a stored value is told from the plain one.
        /// </summary>
        private sealed class TestEncryptionService : IEncryptionService
        {
            public string Encrypt(string value)
            {
                char[] characters = value.ToCharArray();
                Array.Reverse(characters);
                return "[" + new string(characters) + "]";
            }

            public string Decrypt(string value)
            {
                char[] characters = value.Substring(1, value.Length - 2).ToCharArray();
                Array.Reverse(characters);
                return new string(characters);
            }
        }
    }
}

using System;
using Microsoft.Practices.Unity;
using NHibernate;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.ObjectModel.ApplicationSettings;
using Xunit;

namespace Dalsario.PersistenceAccess.Tests
{
    /// <summary>
    /// Settings saved through the repositories in one unit of work are read back in another, that
    /// is in a new session, from PostgreSQL.
    /// </summary>
    public class SettingsPersistenceTests : IClassFixture<PersistenceFixture>
    {
        private readonly IUnityContainer container;

        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public SettingsPersistenceTests(PersistenceFixture fixture)
        {
            this.container = fixture.Container;
            this.unitOfWorkFactory = this.container.Resolve<IUnitOfWorkFactory>();
        }

        [Fact]
        public void UserSettingsWithCustomFieldsAreReadBackInANewSession()
        {
            string userName = "user-" + Guid.NewGuid().ToString("N");
            var settings = new UserSettings { UserName = userName, SaveReportPath = "/data/reports", OpenExperimentPath = "/data/runs" };
            settings.CustomFieldDataCollection.Add(new CustomFieldData { UserName = userName, Module = "Process", Key = "Operator", Value = "Ann" });
            var repository = this.container.Resolve<IUserSettingsRepository>();
            this.InUnitOfWork(() => repository.SaveOrUpdate(settings));

            UserSettings loaded = null;
            this.InUnitOfWork(() => loaded = repository.GetByUserName(userName));

            Assert.NotSame(settings, loaded);
            Assert.Equal("/data/reports", loaded.SaveReportPath);
            Assert.Equal("/data/runs", loaded.OpenExperimentPath);
            Assert.Null(loaded.SaveTemplatePath);
            CustomFieldData field = Assert.Single(loaded.CustomFieldDataCollection);
            Assert.Equal("Operator", field.Key);
            Assert.Equal("Ann", field.Value);
        }

        [Fact]
        public void GlobalSettingsAreReadBackAndTheSmtpPasswordIsStoredEncrypted()
        {
            var settings = new GlobalSettings { NumberOfDecimals = 3, ScientificNumberOfDecimals = 2, EnableEmailNotifications = true };
            settings.EmailSettings.SmtpSettings.ServerSettings.Address = "smtp.localhost";
            settings.EmailSettings.SmtpSettings.ServerSettings.Port = 2525;
            settings.EmailSettings.SmtpSettings.ServerSettings.Password = "secret";
            var repository = this.container.Resolve<IGlobalSettingsRepository>();
            this.InUnitOfWork(() => repository.SaveOrUpdate(settings));

            GlobalSettings loaded = null;
            object storedPassword = null;
            this.InUnitOfWork(() =>
            {
                loaded = repository.GetById(settings.Id);
                storedPassword = this.container.Resolve<ISessionFactory>().GetCurrentSession()
                    .CreateSQLQuery("select SmtpPassword from GlobalSettings where Id = :id")
                    .SetParameter("id", settings.Id)
                    .UniqueResult();
            });

            Assert.NotSame(settings, loaded);
            Assert.Equal(3, loaded.NumberOfDecimals);
            Assert.True(loaded.EnableEmailNotifications);
            ServerSettings server = loaded.EmailSettings.SmtpSettings.ServerSettings;
            Assert.Equal("smtp.localhost", server.Address);
            Assert.Equal(2525, server.Port);
            Assert.Equal("secret", server.Password);
            Assert.NotEqual("secret", storedPassword);
        }

        [Fact]
        public void SystemSettingsAreReadBackWithTheirReportSettings()
        {
            var settings = new SystemSettings { Version = 7 };
            settings.ReportSystemSettings.ReportPageHeaderImage = "header.png";
            var repository = this.container.Resolve<ISystemSettingsRepository>();
            this.InUnitOfWork(() => repository.SaveOrUpdate(settings));

            SystemSettings loaded = null;
            this.InUnitOfWork(() => loaded = repository.GetById(settings.Id));

            Assert.NotSame(settings, loaded);
            Assert.Equal(7, loaded.Version);
            Assert.Equal("header.png", loaded.ReportSystemSettings.ReportPageHeaderImage);
        }

        private void InUnitOfWork(Action action)
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                {
                    action();
                    transaction.Commit();
                }
            }
        }
    }
}

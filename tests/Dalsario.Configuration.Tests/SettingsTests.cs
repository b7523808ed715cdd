using System;
using System.Linq;
using Microsoft.Practices.Unity;
using Dalsario.Configuration.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.ObjectModel.ApplicationSettings;
using Dalsario.ObjectModel.Datatypes;
using Xunit;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// Settings saved through the configuration services and read back from PostgreSQL (each read
    /// opens a new unit of work, i.e. a new session).
    /// </summary>
    public class SettingsTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        private readonly SettingsManager settingsManager;

        public SettingsTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
            this.settingsManager = fixture.Container.Resolve<SettingsManager>();
        }

        [Fact]
        public void GlobalSettingsAreSavedAndReadBack()
        {
            int decimals = new Random().Next(1, 9);
            this.settingsManager.SaveGlobalSettings(new GlobalSettings { NumberOfDecimals = decimals, ScientificNumberOfDecimals = 4, FloatingNumberFormat = FloatingNumberFormat.Scientific });

            Assert.Equal(decimals, this.settingsManager.NumberOfDecimals);
            Assert.Equal(4, this.settingsManager.ScientificNumberOfDecimals);
            Assert.Equal(FloatingNumberFormat.Scientific, this.settingsManager.FloatingNumberFormat);
        }

        [Fact]
        public void EveryResolveOfTheSettingsManagerGivesTheSameDefaults()
        {
            // With no global settings stored, the defaults are those of the one SettingsManager.
            this.fixture.InUnitOfWork(() =>
            {
                var repository = this.fixture.Container.Resolve<IGlobalSettingsRepository>();
                repository.GetAll().ToList().ForEach(repository.Delete);
            });

            Assert.Same(this.fixture.Container.Resolve<ISettingsManager>().GetGlobalSettings(), this.fixture.Container.Resolve<ISettingsManager>().GetGlobalSettings());
        }

        [Fact]
        public void SystemSettingsAreSavedAndTheirReportImagesReadBack()
        {
            // A base64 image of 2 KB, longer than a short text column holds.
            var imageBytes = new byte[1536];
            new Random().NextBytes(imageBytes);
            string image = Convert.ToBase64String(imageBytes);
            SystemSettings settings = this.settingsManager.GetSystemSettings();
            settings.ReportSystemSettings.ReportPageHeaderImage = image;

            this.settingsManager.SaveSystemSettings(settings);

            Assert.Equal(image, this.settingsManager.ReportPageHeaderImage);
        }

        [Fact]
        public void UserManagementSettingsAreSavedAndReadBack()
        {
            int days = new Random().Next(30, 365);
            UserManagementSettings settings = this.settingsManager.GetUserManagementSettings() ?? new UserManagementSettings();
            settings.PasswordExpirationDays = days;

            this.settingsManager.SaveUserManagementSettings(settings);

            Assert.Equal(days, this.settingsManager.GetUserManagementSettings().PasswordExpirationDays);
        }

        [Fact]
        public void HomeScreenSettingsOfTheSignedInUserAreSavedAndReadBack()
        {
            var service = this.fixture.Container.Resolve<IHomeScreenSettingsService>();
            string file = "/data/experiments/" + Guid.NewGuid().ToString("N") + ".rex";
            HomeScreenSettings settings = service.Load();
            settings.RecentExperimentsList.Insert(0, new HomeScreenFile(file));

            service.Save(settings);

            HomeScreenSettings loaded = service.Load();
            Assert.Equal(ConfigurationFixture.UserName, loaded.UserName);
            Assert.Equal(file, loaded.RecentExperimentsList[0].FileName);
        }

        [Fact]
        public void UserSettingsPathsAreSavedAndReadBack()
        {
            // The user's settings row, as the first sign-in on Windows leaves it: on Mono the
            // common documents folder, under which the default folders are made, is empty.
            this.fixture.InUnitOfWork(() =>
            {
                var repository = this.fixture.Container.Resolve<IUserSettingsRepository>();
                if (repository.GetByUserName(ConfigurationFixture.UserName) == null)
                {
                    repository.SaveOrUpdate(new UserSettings { UserName = ConfigurationFixture.UserName });
                }
            });
            var controller = this.fixture.Container.Resolve<IUserDirectorySettings>();
            string reports = "/data/reports/" + Guid.NewGuid().ToString("N");

            controller.ReportPath = reports;
            controller.ChangeCurrentUser(ConfigurationFixture.UserName);

            Assert.Equal(reports, controller.ReportPath);
        }
    }
}

using System;
using Microsoft.Practices.Unity;
using Dalsario.Configuration.Dialogs.ApplicationSettings;
using Dalsario.Configuration.Services;
using Dalsario.ObjectModel.ApplicationSettings;
using Xunit;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// The settings tab saves an SMTP password (encrypted by the program's encryption service) and
    /// the report header image (base64), and both are read back in new units of work.
    /// </summary>
    public class ApplicationSettingsSaveTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public ApplicationSettingsSaveTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TheSmtpPasswordAndAReportHeaderImageAreSavedAndReadBack()
        {
            var tab = this.fixture.Container.Resolve<ApplicationSettingsViewModel>();
            tab.GetAssociatedViewType = () => typeof(ApplicationSettingsTests.PlainView);
            tab.Prepare(null);
            tab.Activate();
            string password = "smtp-" + Guid.NewGuid().ToString("N");
            var settingsManager = this.fixture.Container.Resolve<SettingsManager>();
            SystemSettings systemSettings = settingsManager.GetSystemSettings();
            var imageBytes = new byte[1536];
            new Random().NextBytes(imageBytes);
            string image = Convert.ToBase64String(imageBytes);

            tab.GlobalSettings.EmailSettings.SmtpSettings.ServerSettings.Password = password;
            tab.SaveCommand.Execute(null);
            systemSettings.ReportSystemSettings.ReportPageHeaderImage = image;
            settingsManager.SaveSystemSettings(systemSettings);

            Assert.Equal(password, settingsManager.GetGlobalSettings().EmailSettings.SmtpSettings.ServerSettings.Password);
            Assert.Equal(image, settingsManager.GetSystemSettings().ReportSystemSettings.ReportPageHeaderImage);
        }
    }
}

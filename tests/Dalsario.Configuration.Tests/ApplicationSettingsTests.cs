using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Configuration.Dialogs.ApplicationSettings;
using Dalsario.Configuration.Resources;
using Dalsario.Configuration.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.AuditTrail;
using Xunit;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// The application settings tab saves the edited settings and records each change in the
    /// system audit trail.
    /// </summary>
    public class ApplicationSettingsTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public ApplicationSettingsTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SavedChangesAreStoredAndAudited()
        {
            var tab = this.fixture.Container.Resolve<ApplicationSettingsViewModel>();
            tab.GetAssociatedViewType = () => typeof(PlainView);
            tab.Prepare(null);
            tab.Activate();
            int decimals = tab.GlobalSettings.NumberOfDecimals % 8 + 1;
            DateTime start = DateTime.Now.AddSeconds(-1);

            tab.GlobalSettings.NumberOfDecimals = decimals;
            tab.SaveCommand.Execute(null);

            Assert.Equal(decimals, this.fixture.Container.Resolve<SettingsManager>().NumberOfDecimals);
            List<SystemAuditTrailEntry> entries = null;
            this.fixture.InUnitOfWork(() => entries = this.fixture.Container.Resolve<ISystemAuditTrailRepository>().GetAllAsLinq()
                .Where(e => e.UserId == ConfigurationFixture.UserName && e.CreationDateTime >= start).ToList());
            Assert.Contains(entries, e => e.MessageId == Messages.MessageKeys.GlobalSettings_NumberOfDecimals_Changed.Id);
        }

        /// <summary>
        /// A view without WPF: it only holds its view model.
        /// </summary>
        public sealed class PlainView : IView
        {
            public event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged;

            public IViewModel ViewModel { get; set; }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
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
    /// The application settings tab saves the edited settings (the SMTP password through the
    /// program's encryption service, the report images) and records each change in the system
    /// audit trail.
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
            string password = "smtp-" + Guid.NewGuid().ToString("N");
            DateTime start = DateTime.Now.AddSeconds(-1);

            tab.GlobalSettings.NumberOfDecimals = decimals;
            tab.GlobalSettings.EmailSettings.SmtpSettings.ServerSettings.Password = password;
            tab.SaveCommand.Execute(null);

            var settingsManager = this.fixture.Container.Resolve<SettingsManager>();
            Assert.Equal(decimals, settingsManager.NumberOfDecimals);
            // Encrypted by the program's encryption service, decrypted in a new unit of work.
            Assert.Equal(password, settingsManager.GetGlobalSettings().EmailSettings.SmtpSettings.ServerSettings.Password);
            List<SystemAuditTrailEntry> entries = null;
            this.fixture.InUnitOfWork(() => entries = this.fixture.Container.Resolve<ISystemAuditTrailRepository>().GetAllAsLinq()
                .Where(e => e.UserId == ConfigurationFixture.UserName && e.CreationDateTime >= start).ToList());
            Assert.Contains(entries, e => e.MessageId == Messages.MessageKeys.GlobalSettings_NumberOfDecimals_Changed.Id);
        }

        /// <summary>
        /// Loading a report image: the file and confirmation dialogs' contracts return WPF's
        /// MessageBoxResult, which Mono lacks, so this runs where PresentationFramework loads.
        /// </summary>
        [WpfFact]
        public void AHeaderImageLoadedFromAFileIsSavedAndAudited()
        {
            var image = new byte[600];
            new Random().NextBytes(image);
            new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }.CopyTo(image, 0);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            this.fixture.Container.RegisterInstance<IOpenFileDialogViewModel>(new PickingFileDialog(file));
            this.fixture.Container.RegisterInstance<IConfirmationDialogViewModel>(new ConfirmingDialog());
            var tab = this.fixture.Container.Resolve<ApplicationSettingsViewModel>();
            tab.GetAssociatedViewType = () => typeof(PlainView);
            tab.Prepare(null);
            tab.Activate();
            DateTime start = DateTime.Now.AddSeconds(-1);

            tab.LoadReportPageHeaderImageCommand.Execute(null);
            tab.SaveCommand.Execute(null);

            File.Delete(file);
            Assert.Equal(Convert.ToBase64String(image), this.fixture.Container.Resolve<SettingsManager>().GetSystemSettings().ReportSystemSettings.ReportPageHeaderImage);
            List<SystemAuditTrailEntry> entries = null;
            this.fixture.InUnitOfWork(() => entries = this.fixture.Container.Resolve<ISystemAuditTrailRepository>().GetAllAsLinq()
                .Where(e => e.UserId == ConfigurationFixture.UserName && e.CreationDateTime >= start).ToList());
            Assert.Contains(entries, e => e.MessageId == Messages.MessageKeys.GlobalSettings_ReportImage_Changed.Id);
        }

        /// <summary>
        /// An open file dialog whose user picks the given file.
        /// </summary>
        private sealed class PickingFileDialog : IOpenFileDialogViewModel
        {
            private readonly string file;

            public PickingFileDialog(string file)
            {
                this.file = file;
            }

            public bool MultiSelect { get; set; }

            public RalsatraParameterCommand<IList> SelectionChangedCommand => null;

            public IList<string> SelectedPaths => new[] { this.SelectedPath };

            public string SelectedPath { get; set; }

            public IEnumerable<string> SelectedFileNames => this.SelectedPaths.Select(Path.GetFileName);

            public string CurrentPath { get; set; }

            public string Filter { get; set; }

            public int FilterIndex { get; set; }

            public string InitialDirectoryPath { get; set; }

            public string Title { get; set; }

            public bool SelectedEntryHasFocus { get; set; }

            public string OpenButtonText { get; set; }

            public MessageBoxResult ShowDialog(string caption, string initialPath, string fileTypeFilter)
            {
                this.SelectedPath = this.file;
                this.CurrentPath = Path.GetDirectoryName(this.file);
                return MessageBoxResult.OK;
            }
        }

        /// <summary>
        /// A confirmation dialog whose user answers OK.
        /// </summary>
        private sealed class ConfirmingDialog : IConfirmationDialogViewModel
        {
            public MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption) => MessageBoxResult.OK;

            public MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption, ConfirmationDialogType confirmationType) => MessageBoxResult.OK;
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

using System;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.MitavikAuth.Model;
using Dalsario.Configuration.Services;
using Dalsario.ObjectModel.ApplicationSettings;
using static Dalsario.Configuration.Resources.Messages;

namespace Dalsario.Configuration.Dialogs.ApplicationSettings
{
    /// <summary>
    /// The application settings tab: number format, e-mail (SMTP) settings, user interface culture
    /// and password policy, and the report's page header and concluding images. The stored settings
    /// are loaded on activation and edited on copies; Save writes them back and records every
    /// changed value in the audit trail, Reload drops the edits.
    /// </summary>
    public class ApplicationSettingsViewModel : ViewModelBase, IApplicationSettingsViewModel
    {
        /// <summary>
        /// The first bytes of the image files a report image is loaded from (PNG, JPEG, BMP, GIF).
        /// </summary>
        private static readonly byte[][] ImageFileSignatures =
        {
            new byte[] { 0x89, 0x50, 0x4E, 0x47 }, new byte[] { 0xFF, 0xD8 }, new byte[] { 0x42, 0x4D }, new byte[] { 0x47, 0x49, 0x46 }
        };

        /// <summary>
        /// The settings manager, which reads and writes all settings of this tab.
        /// </summary>
        private readonly SettingsManager settingsManager;

        /// <summary>
        /// The settings as stored, to find what the user changed.
        /// </summary>
        private GlobalSettings storedGlobalSettings;

        private AppSettings storedAppSettings;

        private UserManagementSettings storedUserManagementSettings;

        private SystemSettings storedSystemSettings;

        /// <summary>
        /// The settings being edited.
        /// </summary>
        private GlobalSettings globalSettings;

        private AppSettings appSettings;

        private UserManagementSettings userManagementSettings;

        private SystemSettings systemSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSettingsViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="settingsManager">The settings manager.</param>
        public ApplicationSettingsViewModel(IUnityContainer container, SettingsManager settingsManager)
            : base(container)
        {
            this.settingsManager = settingsManager;
            this.SaveCommand = new RalsatraCommand(this, this.OnSave);
            this.ReloadCommand = new RalsatraCommand(this, this.OnReload);
            this.LoadReportPageHeaderImageCommand = new RalsatraCommand(this, args => this.LoadReportImage(true));
            this.DeleteReportPageHeaderImageCommand = new RalsatraCommand(this, args => this.DeleteReportImage(true));
            this.LoadReportConcludingImageCommand = new RalsatraCommand(this, args => this.LoadReportImage(false));
            this.DeleteReportConcludingImageCommand = new RalsatraCommand(this, args => this.DeleteReportImage(false));
            this.ResetUICultureCommand = new RalsatraCommand(this, args => this.AppSettings.UICulture = Resources.ConstantValues.DefaultUICulture.Name);
        }

        /// <summary>
        /// Gets the global settings being edited (number format, e-mail settings).
        /// </summary>
        public GlobalSettings GlobalSettings
        {
            get { return this.globalSettings; }
            private set
            {
                this.globalSettings = value;
                this.OnPropertyChanged("GlobalSettings");
            }
        }

        /// <summary>
        /// Gets the application settings being edited (user interface culture).
        /// </summary>
        public AppSettings AppSettings
        {
            get { return this.appSettings; }
            private set
            {
                this.appSettings = value;
                this.OnPropertyChanged("AppSettings");
            }
        }

        /// <summary>
        /// Gets or sets the number of days after which a password must be renewed; null when
        /// passwords never expire.
        /// </summary>
        public int? PasswordRenewalInterval
        {
            get
            {
                return this.userManagementSettings == null || this.userManagementSettings.PasswordExpirationDays == 0
                    ? (int?)null
                    : this.userManagementSettings.PasswordExpirationDays;
            }

            set
            {
                this.userManagementSettings.PasswordExpirationDays = value ?? 0;
                this.OnPropertyChanged("PasswordRenewalInterval");
            }
        }

        /// <summary>
        /// Gets or sets the password policy new passwords must follow.
        /// </summary>
        public PasswordPolicyType PasswordStrengthCurrentValue
        {
            get { return this.userManagementSettings == null ? default(PasswordPolicyType) : this.userManagementSettings.PasswordPolicy; }
            set
            {
                this.userManagementSettings.PasswordPolicy = value;
                this.OnPropertyChanged("PasswordStrengthCurrentValue");
            }
        }

        /// <summary>
        /// Gets the command that saves the edited settings.
        /// </summary>
        public RalsatraCommand SaveCommand { get; private set; }

        /// <summary>
        /// Gets the command that drops the edits and shows the stored settings again.
        /// </summary>
        public RalsatraCommand ReloadCommand { get; private set; }

        /// <summary>
        /// Gets the commands that load the report's page header image from a file and delete it.
        /// </summary>
        public RalsatraCommand LoadReportPageHeaderImageCommand { get; private set; }

        public RalsatraCommand DeleteReportPageHeaderImageCommand { get; private set; }

        /// <summary>
        /// Gets the commands that load the report's concluding image from a file and delete it.
        /// </summary>
        public RalsatraCommand LoadReportConcludingImageCommand { get; private set; }

        public RalsatraCommand DeleteReportConcludingImageCommand { get; private set; }

        /// <summary>
        /// Gets the command that sets the user interface culture back to the default culture.
        /// </summary>
        public RalsatraCommand ResetUICultureCommand { get; private set; }

        /// <summary>
        /// Loads the stored settings each time the tab is shown.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            this.LoadSettings();
        }

        /// <summary>
        /// Reads the stored settings and makes the copies that are edited.
        /// </summary>
        private void LoadSettings()
        {
            // A copy: with nothing stored, the settings manager gives its default instance, into
            // which SaveGlobalSettings copies the edits before they are compared.
            this.storedGlobalSettings = this.settingsManager.GetGlobalSettings().DeepClone();
            this.storedAppSettings = this.settingsManager.GetAppSettings() ?? new AppSettings();
            this.storedUserManagementSettings = this.settingsManager.GetUserManagementSettings() ?? new UserManagementSettings();
            this.storedSystemSettings = this.settingsManager.GetSystemSettings();

            this.GlobalSettings = this.storedGlobalSettings.DeepClone();
            this.AppSettings = this.storedAppSettings.DeepClone();
            this.userManagementSettings = this.storedUserManagementSettings.DeepClone();
            this.systemSettings = this.storedSystemSettings.DeepClone();
            this.OnPropertyChanged("PasswordRenewalInterval");
            this.OnPropertyChanged("PasswordStrengthCurrentValue");
        }

        /// <summary>
        /// Saves the settings, writes the changes to the audit trail once the saves succeeded and
        /// loads the settings again.
        /// </summary>
        /// <param name="args">The command argument.</param>
        private void OnSave(EmptyCommandArgument args)
        {
            this.settingsManager.SaveGlobalSettings(this.GlobalSettings);
            if (this.AppSettings.UICulture != this.storedAppSettings.UICulture)
            {
                this.settingsManager.SaveAppSettings(this.AppSettings);
            }

            this.settingsManager.SaveUserManagementSettings(this.userManagementSettings);
            if (!this.systemSettings.DeepEquals(this.storedSystemSettings))
            {
                this.settingsManager.SaveSystemSettings(this.systemSettings);
            }

            this.LogChanges();
            this.LoadSettings();
        }

        /// <summary>
        /// Drops the edits.
        /// </summary>
        /// <param name="args">The command argument.</param>
        private void OnReload(EmptyCommandArgument args)
        {
            this.LoadSettings();
        }

        /// <summary>
        /// Asks for an image file and puts it, base64, in place of the report's page header or
        /// concluding image; an image already set is replaced only when the user confirms, a file
        /// that can't be read or isn't an image is refused.
        /// </summary>
        /// <param name="pageHeader">True for the page header image, false for the concluding image.</param>
        private void LoadReportImage(bool pageHeader)
        {
            ReportSystemSettings reportSettings = this.systemSettings.ReportSystemSettings;
            string currentImage = pageHeader ? reportSettings.ReportPageHeaderImage : reportSettings.ReportConcludingImage;
            if (currentImage.Length > 0
                && this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(new RalsatraMessage(MessageKeys.ApplicationSettingsView_ReportImageConfirmation), Resources.Messages.Confirmation) != MessageBoxResult.OK)
            {
                return;
            }

            var dialog = this.Container.Resolve<IOpenFileDialogViewModel>();
            string caption = pageHeader ? ApplicationSettingsView_ReportPageHeaderImageLoad_Tooltip_Msg : ApplicationSettingsView_ReportConcludingImageLoad_Tooltip_Msg;
            if (dialog.ShowDialog(caption, Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Image files (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif") != MessageBoxResult.OK)
            {
                return;
            }

            byte[] image = null;
            try
            {
                image = File.ReadAllBytes(dialog.SelectedPath);
            }
            catch (IOException)
            {
                // Refused below, as a file that can't be read.
            }
            catch (UnauthorizedAccessException)
            {
                // Refused below, as a file that can't be read.
            }

            if (image == null || !ImageFileSignatures.Any(signature => image.Take(signature.Length).SequenceEqual(signature)))
            {
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(MessageKeys.ApplicationSettingsView_ReportImageError), Ralsatra.ApplicationFramework.Presentation.Resources.Labels.ErrorDialogCaption_lbl);
                return;
            }

            if (pageHeader)
            {
                reportSettings.ReportPageHeaderImage = Convert.ToBase64String(image);
            }
            else
            {
                reportSettings.ReportConcludingImage = Convert.ToBase64String(image);
            }
        }

        /// <summary>
        /// Deletes the report's page header or concluding image once the user confirms; the report
        /// then has none (an empty text, never null, which the report decodes).
        /// </summary>
        /// <param name="pageHeader">True for the page header image, false for the concluding image.</param>
        private void DeleteReportImage(bool pageHeader)
        {
            if (this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(new RalsatraMessage(MessageKeys.ApplicationSettingsView_ReportImageDeleteConfirmation), Resources.Messages.Confirmation) != MessageBoxResult.OK)
            {
                return;
            }

            if (pageHeader)
            {
                this.systemSettings.ReportSystemSettings.ReportPageHeaderImage = string.Empty;
            }
            else
            {
                this.systemSettings.ReportSystemSettings.ReportConcludingImage = string.Empty;
            }
        }

        /// <summary>
        /// Writes one audit trail entry, for the signed-in user, per changed value: old and new
        /// value, except for the SMTP password, of which only the change is recorded, and the
        /// report images, of which only which one changed is recorded.
        /// </summary>
        private void LogChanges()
        {
            var session = this.Container.Resolve<ISessionController>().CurrentSession;
            string userName = session != null && session.CurrentUser != null ? session.CurrentUser.UserName : string.Empty;
            var logger = this.Container.Resolve<IAuditTrailLogger>();

            GlobalSettings before = this.storedGlobalSettings;
            GlobalSettings after = this.GlobalSettings;
            LogIfChanged(logger, userName, MessageKeys.GlobalSettings_NumberOfDecimals_Changed, before.NumberOfDecimals, after.NumberOfDecimals);
            LogIfChanged(logger, userName, MessageKeys.GlobalSettings_FloatingNumberFormat_Changed, before.FloatingNumberFormat, after.FloatingNumberFormat);
            LogIfChanged(logger, userName, MessageKeys.GlobalSettings_EnableEmailNotifications_Changed, before.EnableEmailNotifications, after.EnableEmailNotifications);

            ServerSettings serverBefore = before.EmailSettings.SmtpSettings.ServerSettings;
            ServerSettings serverAfter = after.EmailSettings.SmtpSettings.ServerSettings;
            LogIfChanged(logger, userName, MessageKeys.GlobalSettings_SMTPServerAddress_Changed, serverBefore.Address, serverAfter.Address);
            LogIfChanged(logger, userName, MessageKeys.GlobalSettings_SMTPServerPort_Changed, serverBefore.Port, serverAfter.Port);
            LogIfChanged(logger, userName, MessageKeys.GlobalSettings_SMTPServerUser_Changed, serverBefore.User, serverAfter.User);
            if (serverBefore.Password != serverAfter.Password)
            {
                logger.LogUserChanges(userName, new RalsatraMessage(MessageKeys.GlobalSettings_SMTPServerPassword_Changed));
            }

            ReportSystemSettings reportBefore = this.storedSystemSettings.ReportSystemSettings;
            ReportSystemSettings reportAfter = this.systemSettings.ReportSystemSettings;
            if (reportBefore.ReportPageHeaderImage != reportAfter.ReportPageHeaderImage)
            {
                logger.LogUserChanges(userName, new RalsatraMessage(MessageKeys.GlobalSettings_ReportImage_Changed, nameof(ReportSystemSettings.ReportPageHeaderImage)));
            }

            if (reportBefore.ReportConcludingImage != reportAfter.ReportConcludingImage)
            {
                logger.LogUserChanges(userName, new RalsatraMessage(MessageKeys.GlobalSettings_ReportImage_Changed, nameof(ReportSystemSettings.ReportConcludingImage)));
            }

            LogIfChanged(logger, userName, MessageKeys.AppSettings_UICulture_Changed, this.storedAppSettings.UICulture, this.AppSettings.UICulture);
            LogIfChanged(logger, userName, MessageKeys.UserManagementSettings_PasswordPolicy_Changed, this.storedUserManagementSettings.PasswordPolicy, this.userManagementSettings.PasswordPolicy);
            LogIfChanged(logger, userName, MessageKeys.UserManagementSettings_PasswordRenewalDays_Changed, this.storedUserManagementSettings.PasswordExpirationDays, this.userManagementSettings.PasswordExpirationDays);
        }

        /// <summary>
        /// Writes an audit trail entry with the old and the new value when they differ.
        /// </summary>
        private static void LogIfChanged<T>(IAuditTrailLogger logger, string userName, MessageKey key, T before, T after)
        {
            if (!Equals(before, after))
            {
                logger.LogUserChanges(userName, new RalsatraMessage(key, before, after));
            }
        }
    }
}

using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.MitavikAuth.Model;
using Dalsario.Configuration.Services;
using Dalsario.ObjectModel.ApplicationSettings;
using static Dalsario.Configuration.Resources.Messages;

namespace Dalsario.Configuration.Dialogs.ApplicationSettings
{
    /// <summary>
    /// The application settings tab: number format, e-mail (SMTP) settings, user interface culture
    /// and password policy. The stored settings are loaded on activation and edited on copies;
    /// Save writes them back and records every changed value in the audit trail, Reload drops the
    /// edits.
    /// </summary>
    public class ApplicationSettingsViewModel : ViewModelBase, IApplicationSettingsViewModel
    {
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

        /// <summary>
        /// The settings being edited.
        /// </summary>
        private GlobalSettings globalSettings;

        private AppSettings appSettings;

        private UserManagementSettings userManagementSettings;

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

            this.GlobalSettings = this.storedGlobalSettings.DeepClone();
            this.AppSettings = this.storedAppSettings.DeepClone();
            this.userManagementSettings = this.storedUserManagementSettings.DeepClone();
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
        /// Writes one audit trail entry, for the signed-in user, per changed value: old and new
        /// value, except for the SMTP password, of which only the change is recorded.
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

namespace Dalsario.Configuration.Services
{
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Configuration.Resources;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// The SettingsManager class.
    /// </summary>
    public class SettingsManager :
        ServiceBase,
        ISettingsManager,
        ILocaleSettingsService, 
        IGlobalSettingsService,
        IReportSystemSettingsService
    {
        /// <summary>
        /// The unit of work.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// The system settings repository.
        /// </summary>
        private readonly ISystemSettingsRepository systemSettingsRepository;

        /// <summary>
        /// The locale settings repository.
        /// </summary>
        private readonly IAppSettingsRepository appSettingsRepository;

        /// <summary>
        /// The global settings repository.
        /// </summary>
        private readonly IGlobalSettingsRepository globalSettingsRepository;

        /// <summary>
        /// The user management settings repository.
        /// </summary>
        private readonly IUserManagementSettingsRepository userManagementSettingsRepository;

        /// <summary>
        /// The default settings.
        /// </summary>
        private readonly GlobalSettings defaultGlobalSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsManager"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        /// <param name="systemSettingsRepository">The system settings repository.</param>
        /// <param name="appSettingsRepository">The locale settings repository.</param>
        /// <param name="globalSettingsRepository">The global settings repository.</param>
        /// <param name="userManagementSettingsRepository">The user management settings repository.</param>
        public SettingsManager(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnitOfWorkFactory unitOfWorkFactory, ISystemSettingsRepository systemSettingsRepository, IAppSettingsRepository appSettingsRepository, IGlobalSettingsRepository globalSettingsRepository, IUserManagementSettingsRepository userManagementSettingsRepository) : base(eventAggregator, logger)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.systemSettingsRepository = systemSettingsRepository;
            this.appSettingsRepository = appSettingsRepository;
            this.globalSettingsRepository = globalSettingsRepository;
            this.userManagementSettingsRepository = userManagementSettingsRepository;

            // Built once and returned whenever the store holds no global settings; every such
            // caller shares and can modify this same instance.
            this.defaultGlobalSettings = new GlobalSettings
            {
                FloatingNumberFormat = ConstantValues.DefaultFloatingNumberFormat,
                NumberOfDecimals = ConstantValues.DefaultNumberOfDecimals,
                ScientificNumberOfDecimals = ConstantValues.DefaultScientificNumberOfDecimals
            };
        }

        #region IGlobalSettingsService Implementation

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns>The global settings.</returns>
        [Tag("ServiceCall")]
        public GlobalSettings GetGlobalSettings()
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    GlobalSettings settings = this.globalSettingsRepository.GetGlobalSettings();
                    trans.Commit();

                    // Commit runs before the null check, so the default is substituted outside the
                    // read; it is never written back here.
                    return settings ?? this.defaultGlobalSettings;
                }
            }
        }

        /// <summary>
        /// Saves the global settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        [Tag("ServiceCall")]
        public void SaveGlobalSettings(GlobalSettings settings)
        {
            // Read in its own unit of work before the write transaction opens, so the two are
            // separate transactions.
            GlobalSettings currentSettings = this.GetGlobalSettings();

            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    // GetGlobalSettings never returns null, so this branch always copies into the
                    // current object; when nothing is stored that object is the shared default,
                    // which then gets saved.
                    if (currentSettings != null)
                    {
                        // Copying into the loaded instance keeps its identity, so SaveOrUpdate
                        // updates the existing row instead of inserting another.
                        currentSettings.CopyFrom(settings);
                    }
                    else
                    {
                        currentSettings = settings;
                    }

                    this.globalSettingsRepository.SaveOrUpdate(currentSettings);
                    trans.Commit();
                }
            }
        }

        #endregion IGlobalSettingsService Implementation

        #region ILocaleSettingsService Implementation

        /// <summary>
        /// Gets the locale settings.
        /// </summary>
        /// <returns>The app settings.</returns>
        [Tag("ServiceCall")]
        public AppSettings GetAppSettings()
        {
            // Called without a unit of work or transaction, unlike the other settings; the
            // repository must manage its own session.
            return this.appSettingsRepository.GetAppSettings();
        }

        /// <summary>
        /// Saves the locale settings.
        /// </summary>
        /// <param name="localeSettings">The locale settings.</param>
        [Tag("ServiceCall")]
        public void SaveAppSettings(AppSettings localeSettings)
        {
            this.appSettingsRepository.SaveOrUpdate(localeSettings);
        }

        #endregion ILocaleSettingsService Implementation

        #region ISystemSettingsService Implementation

        /// <summary>
        /// Gets the system settings.
        /// </summary>
        /// <returns>The system settings.</returns>
        [Tag("ServiceCall")]
        public SystemSettings GetSystemSettings()
        {
            using (var unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    SystemSettings settings = this.systemSettingsRepository.GetSystemSettingsPrefetched();
                    trans.Commit();
                    if (settings == null)
                    {
                        // A missing row yields an unsaved empty SystemSettings rather than null.
                        settings = new SystemSettings();
                    }

                    return settings;
                }
            }
        }

        /// <summary>
        ///     Gets the report settings.
        /// </summary>
        /// <returns>
        ///     The report settings.
        /// </returns>
        [Tag("ServiceCall")]
        public ReportSystemSettings GetReportSystemSettings()
        {
            using (var unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    SystemSettings settings = this.systemSettingsRepository.GetSystemSettingsByReportSettingsPrefetched();
                    trans.Commit();
                    // Returns null when no system settings are stored, unlike GetSystemSettings
                    // which returns a new object.
                    return settings == null ? null : settings.ReportSystemSettings;
                }
            }
        }

        /// <summary>
        /// Saves the system settings.
        /// </summary>
        /// <param name="systemSettings">The system settings.</param>
        [Tag("ServiceCall")]
        public void SaveSystemSettings(SystemSettings systemSettings)
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    this.systemSettingsRepository.SaveOrUpdate(systemSettings);
                    trans.Commit();
                }
            }
        }

        #endregion ISystemSettingsService Implementation

        #region IUserManagementSettingsService Implementation

        /// <summary>
        /// Gets the user management settings.
        /// </summary>
        /// <returns>The user management settings.</returns>
        [Tag("ServiceCall")]
        public UserManagementSettings GetUserManagementSettings()
        {
            using (var unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    // GetUserManagementSettings is a property here, read inside the transaction.
                    var settings = this.userManagementSettingsRepository.GetUserManagementSettings;
                    trans.Commit();
                    return settings;
                }
            }
        }

        /// <summary>
        /// Saves the user management settings.
        /// </summary>
        /// <param name="systemSettings">The user management settings.</param>
        [Tag("ServiceCall")]
        public void SaveUserManagementSettings(UserManagementSettings systemSettings)
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            {
                using (var trans = unitOfWork.StartTransaction())
                {
                    this.userManagementSettingsRepository.SaveOrUpdate(systemSettings);
                    trans.Commit();
                }
            }
        }

        #endregion IUserManagementSettingsService Implementation

        #region IReportSystemSettingsService Implementation

        /// <summary>
        /// Gets the report page header image.
        /// </summary>   
        public string ReportPageHeaderImage
        {
            // Returns null if no system settings are stored, since GetReportSystemSettings then
            // returns null. Each read opens a new unit of work.
            get
            {
                var settings = this.GetReportSystemSettings();
                return settings == null ? null : settings.ReportPageHeaderImage;
            }
        }

        /// <summary>
        /// Gets the report concluding image.
        /// </summary>     
        public string ReportConcludingImage
        {
            get
            {
                var settings = this.GetReportSystemSettings();
                return settings == null ? null : settings.ReportConcludingImage;
            }
        }

        #endregion IReportSystemSettingsService Implementation

        #region Helper Members

        /// <summary>
        /// Gets the UICulture.
        /// </summary>
        public string UICulture
        {
            get
            {
                var settings = this.GetAppSettings();
                // Each read goes to the repository again; nothing is cached.
                return settings.UICulture;
            }
        }

        /// <summary>
        /// Gets Number of decimals.
        /// </summary>
        public int NumberOfDecimals
        {
            get
            {
                var settings = this.GetGlobalSettings();
                // Each read opens a new unit of work; when nothing is stored the default of
                // ConstantValues.DefaultNumberOfDecimals is returned.
                return settings.NumberOfDecimals;
            }
        }

        /// <summary>
        /// Gets Floating Number Format.
        /// </summary>
        public ObjectModel.Datatypes.FloatingNumberFormat FloatingNumberFormat
        {
            get
            {
                var settings = this.GetGlobalSettings();
                return settings.FloatingNumberFormat;
            }
        }

        /// <summary>
        /// Gets Number of decimals.
        /// </summary>
        public int ScientificNumberOfDecimals
        {
            get
            {
                var settings = this.GetGlobalSettings();
                return settings.ScientificNumberOfDecimals;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to enable email notifications.
        /// </summary>
        public bool EnableEmailNotifications
        {
            get
            {
                var settings = GetGlobalSettings();
                // With no stored settings this comes from the default object, where the flag keeps
                // its type default.
                return settings.EnableEmailNotifications;
            }
        }

        /// <summary>
        /// Gets the email settings.
        /// </summary>
        public EmailSettings EmailSettings
        {
            get
            {
                var settings = GetGlobalSettings();
                // With no stored settings this comes from the default object, where EmailSettings
                // is not set in the initializer.
                return settings.EmailSettings;
            }
        }

        #endregion
    }
}

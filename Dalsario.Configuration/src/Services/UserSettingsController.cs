/*
 * Holds the current user's file-dialog directory settings and custom key/value fields, loading
 * them from the repository only when first used. The private CurrentUserSettings property is the
 * single entry point: when nothing is cached it runs LoadUserSettings, which reads by user name
 * and, if no row exists, builds defaults from IUserPathManagementService and saves them at once.
 * Each property setter and AddCustomField changes the cached object and then calls SaveSettings,
 * which writes it in a fresh unit of work and transaction. The IUserDirectorySettings properties
 * copy one value into a group of the specific settings. ChangeCurrentUser reloads at once for a
 * new name, while UpdateCurrentUserSettings takes the name from the session and lets the next
 * access reload.
 */
namespace Dalsario.Configuration.Services
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using static Dalsario.Configuration.Resources.TechnicalMessages;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Implementation of IUserSettingsController.
    /// </summary>
    public class UserSettingsController : ServiceBase, IUserSettingsController, IUserDirectorySettings
    {
        #region Fields
        private readonly IEventAggregator m_eventAggregator;
        /// <summary>
        /// Kept after construction so UpdateCurrentUserSettings can resolve ISessionController
        /// again and pick up whoever is logged in then.
        /// </summary>
        private readonly IUnityContainer m_container;
        private readonly IUnitOfWorkFactory m_unitOfWorkFactory;
        /// <summary>
        /// Resolved from the container rather than injected; used for both the lookup by user name
        /// and every save.
        /// </summary>
        private readonly IUserSettingsRepository m_repository;
        private readonly IUserPathManagementService m_userPathManagementService;

        /// <summary>
        /// Cached settings for m_currentUserName; null means "not loaded yet", and
        /// CurrentUserSettings uses that to decide when to go to the repository.
        /// </summary>
        private UserSettings m_userSettings;
        /// <summary>
        /// Key for the repository lookup, the owner of new settings and new custom fields, and the
        /// name passed to the path service for default directories.
        /// </summary>
        private string m_currentUserName; 
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingsController"/> class.
        /// </summary>
        public UserSettingsController(
            IUserPathManagementService userPathManagementService,
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            IUnityContainer container,
            IUnitOfWorkFactory unitOfWorkFactory) 
            : base(eventAggregator, logger)
        {
            m_userPathManagementService = userPathManagementService;
            m_eventAggregator = eventAggregator;
            m_container = container;
            m_unitOfWorkFactory = unitOfWorkFactory;

            // The repository is fetched here once, so every load and save in this instance goes
            // through the same repository object.
            m_repository = m_container.Resolve<IUserSettingsRepository>();
            ISessionController session = m_container.Resolve<ISessionController>();
            // The user name is fixed at construction time; a later login is not seen until
            // UpdateCurrentUserSettings or ChangeCurrentUser runs.
            m_currentUserName = session.CurrentSession.CurrentUser.UserName;

            // Nothing is read from the database here, so building the controller costs no query;
            // the first property access does the load.
            m_userSettings = null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Lazy accessor used by all getters and setters, so callers never see a null settings
        /// object: it is either read from the repository or created and saved as defaults.
        /// </summary>
        private UserSettings CurrentUserSettings
        {
            get
            {
                if (null == m_userSettings)
                {
                    LoadUserSettings();
                }

                return m_userSettings;
            }
        }
        #endregion

        #region IUserSettings members
        /// <summary>Gets or sets the path for save report.</summary>
        public string SaveReportPath
        {
            get
            {
                // Even a plain read can hit the database and, for a user with no stored row,
                // create directories and insert default settings.
                return CurrentUserSettings.SaveReportPath;
            }

            set
            {
                // Each setter follows the same pattern: change the cached value, then save
                // immediately, so every single assignment is one write to the repository.
                CurrentUserSettings.SaveReportPath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for export system audit trail file.</summary>
        public string SaveExportedSystemAuditTrailFilePath
        {
            get
            {
                return CurrentUserSettings.SaveExpSystemAuditTrailPath;
            }

            set
            {
                CurrentUserSettings.SaveExpSystemAuditTrailPath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for export audit trail file.</summary>
        public string SaveExportedExperimentAuditTrailFilePath
        {
            get
            {
                return CurrentUserSettings.SaveExpExperimentAuditTrailPath;
            }

            set
            {
                CurrentUserSettings.SaveExpExperimentAuditTrailPath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for generic export.</summary>
        public string SaveGenericExportPath
        {
            get
            {
                return CurrentUserSettings.SaveGenericExportPath;
            }

            set
            {
                CurrentUserSettings.SaveGenericExportPath = value;
                SaveSettings();
            }
        }
        
        /// <summary>Gets or sets the path for import smp.</summary>
        public string ImportSmpFilePath
        {
            get
            {
                return CurrentUserSettings.ImportSmpFilePath;
            }

            set
            {
                CurrentUserSettings.ImportSmpFilePath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for create experiment from template.</summary>
        public string CreateExperimentFromTemplatePath
        {
            get
            {
                return CurrentUserSettings.CreateExperimentFromTemplatePath;
            }

            set
            {
                CurrentUserSettings.CreateExperimentFromTemplatePath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for add favorite template.</summary>   
        public string AddFavoriteTemplatePath
        {
            get
            {
                return CurrentUserSettings.AddFavoriteTemplatePath;
            }

            set
            {
                CurrentUserSettings.AddFavoriteTemplatePath = value;
                SaveSettings();
            }
        }
                
        /// <summary>Gets or sets the path for import report image file.</summary>
        public string ImportReportImagePath 
        {
            get
            {
                return CurrentUserSettings.ImportReportImagePath;
            }

            set
            {
                CurrentUserSettings.ImportReportImagePath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for import Rex .ret file path.</summary>
        public string ImportRexRetFilePath
        {
            get
            {
                return CurrentUserSettings.ImportRexRetFilePath;
            }

            set
            {                
                CurrentUserSettings.ImportRexRetFilePath = value;
                SaveSettings();
            }
        }
        
        /// <summary>Gets or sets the path for import run profile.</summary>
        public string ImportRunProfilePath
        {
            get
            {
                return CurrentUserSettings.ImportRunProfilePath;
            }

            set
            {
                CurrentUserSettings.ImportRunProfilePath = value;
                SaveSettings();
            }
        }  

        /// <summary>Gets or sets the path for open experiment file.</summary>
        public string OpenExperimentPath
        {
            get
            {
                return CurrentUserSettings.OpenExperimentPath;
            }

            set
            {
                CurrentUserSettings.OpenExperimentPath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for open template file.</summary>
        public string OpenTemplatePath
        {
            get
            {
                return CurrentUserSettings.OpenTemplatePath;
            }

            set
            {
                CurrentUserSettings.OpenTemplatePath = value;
                SaveSettings();
            }    
        }

        /// <summary>Gets or sets the path for save experiment.</summary>
        public string SaveExperimentPath
        {
            get
            {
                return CurrentUserSettings.SaveExperimentPath;
            }

            set
            {
                CurrentUserSettings.SaveExperimentPath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets or sets the path for save experiment as template.</summary>
        public string SaveTemplatePath
        {
            get
            {
                return CurrentUserSettings.SaveTemplatePath;
            }

            set
            {
                CurrentUserSettings.SaveTemplatePath = value;
                SaveSettings();
            }
        }

        /// <summary>Gets custom user setting key value.</summary>
        public string GetCustomFieldValue(string moduleName, string key)
        {
            CustomFieldData customSetting = GetCustomFieldData(moduleName, key);
            // A missing field and a field stored with an empty value both come back as
            // string.Empty, so callers cannot tell them apart.
            return (null != customSetting) ? customSetting.Value : string.Empty;
        }

        /// <summary>Adds key value and user setting as custom field.</summary>
        public void AddCustomField(string moduleName, string key, string value)
        {
            CustomFieldData customSetting = GetCustomFieldData(moduleName, key);
            
            // Lookup is case-insensitive, so adding "Layout"/"Width" after "layout"/"WIDTH"
            // overwrites that entry instead of creating a second one.
            if (null == customSetting)
            {
                // New fields are stamped with the current user name, so they belong to whoever the
                // controller is tracking at the moment of the call.
                customSetting = new CustomFieldData
                {
                    Module = moduleName,
                    Key = key,
                    Value = value,
                    UserName = m_currentUserName,
                };

                // The field is added to the cached collection; it only reaches the repository
                // through the SaveSettings call below.
                CurrentUserSettings.CustomFieldDataCollection.Add(customSetting);
            }
            else
            {
                customSetting.Value = value;
            }

            // Saves in both branches, so even updating an existing field to the same value causes
            // a write.
            SaveSettings();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1309:UseOrdinalStringComparison", Justification = "TS: No need to change.", MessageId = "System.String.Equals(System.String,System.StringComparison)")]
        private CustomFieldData GetCustomFieldData(string module, string key)
        {
            CustomFieldData customSetting = null;
            if (null != CurrentUserSettings.CustomFieldDataCollection)
            {
                // First match on module and key, both compared case-insensitively under the
                // invariant culture; returns null when nothing matches or when the collection is
                // null.
                customSetting = CurrentUserSettings.CustomFieldDataCollection.FirstOrDefault(c => c.Module.Equals(module, StringComparison.InvariantCultureIgnoreCase) && c.Key.Equals(key, StringComparison.InvariantCultureIgnoreCase));
            }

            return customSetting;
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Prepares default user settings.
        /// </summary>
        private void CreateNewUserSettings()
        {
            // Creates the user's directories on disk before pointing the settings at them.
            m_userPathManagementService.CreateDefault(m_currentUserName);

            // Defaults group the settings by kind: all four template settings share the template
            // path, the three export settings share the export path, the four import settings
            // share the import path, and the open and save experiment settings share the
            // experiment path.
            m_userSettings = new UserSettings
                                {
                                    UserName = m_currentUserName,
                                    AddFavoriteTemplatePath = m_userPathManagementService.GetDefaultTemplatePath(m_currentUserName),
                                    CreateExperimentFromTemplatePath = m_userPathManagementService.GetDefaultTemplatePath(m_currentUserName),
                                    OpenTemplatePath = m_userPathManagementService.GetDefaultTemplatePath(m_currentUserName),
                                    SaveTemplatePath = m_userPathManagementService.GetDefaultTemplatePath(m_currentUserName),
                                    SaveReportPath = m_userPathManagementService.GetDefaultReportPath(m_currentUserName),
                                    SaveExpSystemAuditTrailPath = m_userPathManagementService.GetDefaultExportPath(m_currentUserName),
                                    SaveExpExperimentAuditTrailPath = m_userPathManagementService.GetDefaultExportPath(m_currentUserName),
                                    SaveGenericExportPath = m_userPathManagementService.GetDefaultExportPath(m_currentUserName),
                                    ImportSmpFilePath = m_userPathManagementService.GetDefaultImportPath(m_currentUserName), 
                                    ImportReportImagePath = m_userPathManagementService.GetDefaultImportPath(m_currentUserName), 
                                    ImportRexRetFilePath = m_userPathManagementService.GetDefaultImportPath(m_currentUserName), 
                                    ImportRunProfilePath = m_userPathManagementService.GetDefaultImportPath(m_currentUserName),                                    
                                    OpenExperimentPath = m_userPathManagementService.GetDefaultExperimentPath(m_currentUserName),
                                    SaveExperimentPath = m_userPathManagementService.GetDefaultExperimentPath(m_currentUserName),
                                };


            // Logged only at verbose level, so creating defaults is visible in debug logs but not
            // normally.
            RalsatraMessage message = new RalsatraMessage(MessageKeys.UserSettingsController_NewUserSettingsCreated, m_currentUserName);
            this.Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Debug, message);
        }

        /// <summary>
        /// Loads the user settings of the current user and creates new settings if no entry found.
        /// </summary>
        private void LoadUserSettings()
        {
            //retrieve user settings from db.
            using (IUnitOfWork unitOfWork = m_unitOfWorkFactory.Create())
            {
                // The read runs inside its own unit of work and transaction, separate from the
                // save that may follow.
                using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                {
                    // Leaves m_userSettings null when the repository has no row for this name,
                    // which the check below relies on.
                    m_userSettings = m_repository.GetByUserName(m_currentUserName);
                    
                    // The transaction is committed after the read so the unit of work ends cleanly
                    // before any defaults are saved in a new one.
                    transaction.Commit();
                }
            }

            //create default user settings when nothing was found for the current user.
            if (null == m_userSettings)
            {
                // Defaults are persisted immediately, so the next load for the same user finds a
                // stored row instead of building defaults again.
                CreateNewUserSettings();
                SaveSettings();
            }           
        }

        /// <summary>
        /// Saves the new user settings data.
        /// </summary>
        private void SaveSettings()
        {
            // Guards against saving when nothing has been loaded or created yet; every public path
            // reaches this only after CurrentUserSettings has filled the field.
            if (null == m_userSettings)
            {
                return;
            }

            using (IUnitOfWork unitOfWork = m_unitOfWorkFactory.Create())
            {
                using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                {
                    // SaveOrUpdate covers both a freshly created default object and one that was
                    // read earlier from the repository.
                    m_repository.SaveOrUpdate(m_userSettings);
                    transaction.Commit();
                }
            }

            RalsatraMessage message = new RalsatraMessage(MessageKeys.UserSettingsController_UserSettingsSaved, m_currentUserName);
            this.Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Debug, message);
        }
        #endregion

        /// <summary>Required by IUserDirectorySettings.</summary>
        public string ExperimentPath
        {
            get
            {
                // Reports only the open-experiment path; if the save-experiment path was set on
                // its own, the two can differ and this getter shows just one.
                return this.OpenExperimentPath;
            }

            set
            {                
                // Each assignment saves separately, so setting ExperimentPath causes two writes.
                this.OpenExperimentPath = value;
                this.SaveExperimentPath = value;
            }
        }

        /// <summary>Required by IUserDirectorySettings.</summary>
        public string ExportPath
        {
            get
            {
                // Reads the generic export path as the representative of the three export
                // settings.
                return this.SaveGenericExportPath;
            }

            set
            {
                // Three setters, three separate saves; the three export settings end up equal.
                this.SaveExportedSystemAuditTrailFilePath = value;
                this.SaveExportedExperimentAuditTrailFilePath = value;
                this.SaveGenericExportPath = value;
            }
        }

        /// <summary>Required by IUserDirectorySettings.</summary>
        public string ImportPath
        {
            get 
            {
                // Reads the SMP import path as the representative of the four import settings.
                return this.ImportSmpFilePath;
            }

            set
            {
                // Four setters, four separate saves; all four import settings end up equal.
                this.ImportSmpFilePath = value;
                this.ImportReportImagePath = value;
                this.ImportRexRetFilePath = value;
                this.ImportRunProfilePath = value;
            }
        }

        /// <summary>Required by IUserDirectorySettings.</summary>
        public string ReportPath
        {
            get
            {
                // ReportPath maps one-to-one onto SaveReportPath, so there is no group to keep in
                // step.
                return this.SaveReportPath;
            }

            set
            {
                this.SaveReportPath = value;
            }
        }

        /// <summary>Required by IUserDirectorySettings.</summary>
        public string TemplatePath
        {
            get
            {
                // Reads the open-template path as the representative of the four template
                // settings.
                return this.OpenTemplatePath;
            }

            set
            {
                // Four setters, four separate saves; all four template settings end up equal.
                this.AddFavoriteTemplatePath = value;
                this.CreateExperimentFromTemplatePath = value;
                this.OpenTemplatePath = value;
                this.SaveTemplatePath = value;
            }
        }

        /// <summary>Changes the current user name so settings can be loaded for a new user.</summary>
        /// <param name="newUserName">New user name.</param>
        public void ChangeCurrentUser(string newUserName)
        {
            // The name changes before the cache is cleared, so the load below looks up the new
            // user.
            m_currentUserName = newUserName;
            m_userSettings = null;
            // Loads at once rather than lazily, so a new user with no stored row gets directories
            // created and default settings saved during this call.
            LoadUserSettings();
        }

        /// <summary>Updates the current user name, resetting the settings to null, so that when the current settings are next used, new ones will be loaded.</summary>
        public void UpdateCurrentUserSettings()
        {
            // Re-reads the logged-in user from the session instead of taking a name from the
            // caller.
            ISessionController session = m_container.Resolve<ISessionController>();
            m_currentUserName = session.CurrentSession.CurrentUser.UserName;
            // Clearing the cache defers the load: the next property or custom-field access reads
            // settings for the new name, or creates them if none exist.
            m_userSettings = null;
        } 
    }
}

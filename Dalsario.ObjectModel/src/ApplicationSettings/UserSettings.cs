/*
 * Holds one user's name, fourteen remembered folder or file paths and a list of custom field
 * values, as an ObjectModelBase object whose properties report their changes. Each property is a
 * virtual wrapper over a private field. Its setter stores the value first and then calls the base
 * OnPropertyChanged with an argument fetched from EncryptedStrings.Get by a fixed index. Most
 * setters skip both steps when the new value equals the stored one, but ImportSmpFilePath notifies
 * on every assignment. No property reads another, so they can be set in any order.
 */
namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

    /// <summary>
    /// Per-user settings that remember the last folder used for each file dialog plus the user's
    /// custom field values.
    /// </summary>
    public class UserSettings : ObjectModelBase
    {
        #region Fields

        /// <summary>
        /// Has no default in the constructor, so UserName reads null until it is first assigned.
        /// </summary>
        private string userName;
        /// <summary>
        /// Each of these fields backs the property with the matching name and is written only
        /// inside that property's setter, which keeps the stored value and its notification in
        /// step.
        /// </summary>
        private string saveReportPath;
        private string saveExpSystemAuditTrailPath;
        private string saveExpExperimentAuditTrailPath;
        private string saveGenericExportPath;
        private string importSmpFilePath;
        private string createExperimentFromTemplatePath;
        private string importReportImagePath;
        private string importRexRetFilePath;
        private string importRunProfilePath;
        private string openExperimentPath;
        private string openTemplatePath;
        private string saveExperimentPath;
        private string saveTemplatePath;
        private string addFavoriteTemplatePath;
        /// <summary>
        /// Typed as the interface, so the protected setter can accept any IRalsatraObservableList
        /// implementation in place of the list made by the constructor.
        /// </summary>
        private IRalsatraObservableList<CustomFieldData> customFieldDataCollection;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// The custom field list is created up front so it is never null for a new instance; the
        /// path fields start null.
        /// </summary>
        public UserSettings()
        {
            // Writes the field directly rather than through the property, so constructing an
            // instance raises no change notification.
            customFieldDataCollection = new RalsatraObservableList<CustomFieldData>();
        }

        #endregion Constructors

        #region Properties
        public virtual string UserName
        {
            get
            {
                return userName;
            }

            set
            {
                // String != compares contents ordinally and case-sensitively. Changing "C:\Data"
                // to "c:\data" counts as a change, while assigning an equal string held in a
                // separate instance, or null over null, does not.
                if (userName != value)
                {
                    userName = value;
                    // Raised only after the field is updated, so a handler that reads UserName
                    // sees the new value.
                    base.OnPropertyChanged(EncryptedStrings.Get(832));
                }
            }
        }

        public virtual string ImportSmpFilePath
        {
            get
            {
                return importSmpFilePath;
            }

            set
            {
                // This setter has no equality check, so every assignment raises the notification,
                // even with an unchanged value.
                importSmpFilePath = value;
                // Because of this, handlers fire again when the same path is stored twice, unlike
                // every other path property here.
                base.OnPropertyChanged(EncryptedStrings.Get(6852));
            }
        }

        public virtual string SaveReportPath
        {
            get
            {
                return saveReportPath;
            }

            set
            {
                if (saveReportPath != value)
                {
                    saveReportPath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(6890));
                }
            }
        }

        /// <summary>
        /// The system and experiment audit trail paths are kept in separate fields, so choosing a
        /// folder for one export leaves the other's remembered folder unchanged.
        /// </summary>
        public virtual string SaveExpSystemAuditTrailPath
        {
            get
            {
                return saveExpSystemAuditTrailPath;
            }

            set
            {
                if (saveExpSystemAuditTrailPath != value)
                {
                    saveExpSystemAuditTrailPath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(6922));
                }
            }
        }

        public virtual string SaveExpExperimentAuditTrailPath
        {
            get
            {
                return saveExpExperimentAuditTrailPath;
            }

            set
            {
                if (saveExpExperimentAuditTrailPath != value)
                {
                    saveExpExperimentAuditTrailPath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(6980));
                }
            }
        }

        public virtual string SaveGenericExportPath
        {
            get
            {
                return saveGenericExportPath;
            }

            set
            {
                if (saveGenericExportPath != value)
                {
                    saveGenericExportPath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7046));
                }
            }
        }

        public virtual string CreateExperimentFromTemplatePath
        {
            get
            {
                return createExperimentFromTemplatePath;
            }

            set
            {
                // Compares with the string inequality operator, so null can be assigned.
                if (value != createExperimentFromTemplatePath)
                {
                    createExperimentFromTemplatePath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7092));
                }
            }
        }

        public virtual string AddFavoriteTemplatePath
        {
            get
            {
                return addFavoriteTemplatePath;
            }

            set
            {
                // An unchanged value raises no notification.
                if (value != addFavoriteTemplatePath)
                {
                    addFavoriteTemplatePath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7160));
                }
            }
        }

        public virtual string ImportReportImagePath
        {
            get
            {
                return importReportImagePath;
            }

            set
            {
                // The operands are in the reverse order from the earlier setters, but string != is
                // symmetric, so the result is the same.
                if (value != importReportImagePath)
                {
                    importReportImagePath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7210));
                }
            }
        }

        public virtual string ImportRexRetFilePath
        {
            get
            {
                return importRexRetFilePath;
            }

            set
            {
                if (value != importRexRetFilePath)
                {
                    importRexRetFilePath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7256));
                }
            }
        }

        public virtual string ImportRunProfilePath
        {
            get
            {
                return importRunProfilePath;
            }

            set
            {
                if (value != importRunProfilePath)
                {
                    importRunProfilePath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7300));
                }
            }
        }

        public virtual string OpenExperimentPath
        {
            get
            {
                return openExperimentPath;
            }

            set
            {
                if (value != openExperimentPath)
                {
                    openExperimentPath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7344));
                }
            }
        }

        public virtual string OpenTemplatePath
        {
            get
            {
                return openTemplatePath;
            }

            set
            {
                if (value != openTemplatePath)
                {
                    openTemplatePath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7384));
                }
            }
        }

        public virtual string SaveExperimentPath
        {
            get
            {
                return saveExperimentPath;
            }

            set
            {
                if (value != saveExperimentPath)
                {
                    saveExperimentPath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7420));
                }
            }
        }

        public virtual string SaveTemplatePath
        {
            get
            {
                return saveTemplatePath;
            }

            set
            {
                if (value != saveTemplatePath)
                {
                    saveTemplatePath = value;
                    base.OnPropertyChanged(EncryptedStrings.Get(7460));
                }
            }
        }

        /// <summary>
        /// The setter is protected, so outside code replaces entries in the list rather than the
        /// list itself.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV : Only NHibernate but not external world should change this value.")]
        public virtual IRalsatraObservableList<CustomFieldData> CustomFieldDataCollection
        {
            // Returns the stored list itself. Callers that add or remove entries change this
            // instance's list without going through the setter, so this property's own
            // notification is not raised for such edits.
            get
            {
                return customFieldDataCollection;
            }

            // There is no null check, so assigning null makes the getter return null afterwards.
            protected set
            {
                // Reference comparison: assigning the same list instance raises no notification.
                if (customFieldDataCollection != value)
                {
                    customFieldDataCollection = value;
                    // Notifies only when a different list instance is installed, after the field
                    // already refers to it.
                    base.OnPropertyChanged(EncryptedStrings.Get(7496));
                }
            }
        }
        #endregion Properties
    }
}

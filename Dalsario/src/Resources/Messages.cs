namespace Dalsario.Resources {
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.CodeDom.Compiler;
    using Ralsatra.ApplicationFramework.Internationalization;
    using System.Resources;
    using System.ComponentModel;
    using System.Globalization;
    using System.Threading;
    
    
    /// <summary>
    ///   Resource strings for the "Messages" resource file.
    /// </summary>
    [GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [ExcludeFromCodeCoverage]
    public partial class Messages {
        
        private static ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static CultureInfo _resourceCulture;
        
        /// <summary>
        ///   Initializes a new instance of the Messages class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages() {
        }
        
        /// <summary>
        ///   An object that can be used to syncronize access to the resource manager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (ReferenceEquals(_internalSyncObject, null)) {
                    Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(_resourceManager, null)) {
                    Monitor.Enter(InternalSyncObject);
                    try {
                        if (ReferenceEquals(_resourceManager, null)) {
                            Interlocked.Exchange(
                                ref _resourceManager, 
                                new ResourceManager("Dalsario.Resources.Messages", typeof(Messages).Assembly));
                        }
                    }
                    finally {
                        Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Be nice to DalsaRio. Don&apos;t open or print non DalsaRio files or files from external sources..
        /// </summary>
        public static string BeNiceToDalsaRio {
            get {
                return ResourceManager.GetString("BeNiceToDalsaRio", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: No active session found..
        /// </summary>
        public static string DefaultScreenSelector_NoActiveSession {
            get {
                return ResourceManager.GetString("DefaultScreenSelector_NoActiveSession", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: No roles assigned to open any screen..
        /// </summary>
        public static string DefaultScreenSelector_NoRolesAssigned {
            get {
                return ResourceManager.GetString("DefaultScreenSelector_NoRolesAssigned", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: File {0} not found..
        /// </summary>
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Context unknown. No help for {0}:{1}..
        /// </summary>
        public static string HelpWrapService_ContextUnknown_msg {
            get {
                return ResourceManager.GetString("HelpWrapService_ContextUnknown_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Help context or chapter cannot be empty..
        /// </summary>
        public static string HelpWrapService_EmptyContextOrChapter_msg {
            get {
                return ResourceManager.GetString("HelpWrapService_EmptyContextOrChapter_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: An unknown error occurred while displaying the help..
        /// </summary>
        public static string HelpWrapService_ErrorOccurred_msg {
            get {
                return ResourceManager.GetString("HelpWrapService_ErrorOccurred_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: File not found. No help for {0}:{1}..
        /// </summary>
        public static string HelpWrapService_FileNotFound_msg {
            get {
                return ResourceManager.GetString("HelpWrapService_FileNotFound_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: No language matching the current operating system language. No help for {0}:{1}..
        /// </summary>
        public static string HelpWrapService_HelpPoolEmpty_msg {
            get {
                return ResourceManager.GetString("HelpWrapService_HelpPoolEmpty_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Invalid culture. No help for {0}:{1}..
        /// </summary>
        public static string HelpWrapService_InvalidCulture_msg {
            get {
                return ResourceManager.GetString("HelpWrapService_InvalidCulture_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Received help request for {0}:{1}..
        /// </summary>
        public static string HelpWrapService_Success_msg {
            get {
                return ResourceManager.GetString("HelpWrapService_Success_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Your selection of favorites is full. You may add no more than 12 favorite files. Please remove some files from your favorites and then add this Run.
        /// </summary>
        public static string HomeEnvironment_FavoritesListFull {
            get {
                return ResourceManager.GetString("HomeEnvironment_FavoritesListFull", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: File is already in your list of favorites..
        /// </summary>
        public static string HomeEnvironment_FileAlreadyInFavoritesList {
            get {
                return ResourceManager.GetString("HomeEnvironment_FileAlreadyInFavoritesList", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Are you sure you want to remove file {0} from your favorites?.
        /// </summary>
        public static string HomeEnvironment_RemoveFileFromFavorites {
            get {
                return ResourceManager.GetString("HomeEnvironment_RemoveFileFromFavorites", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Are you sure you want to remove file {0} from your recent files list?.
        /// </summary>
        public static string HomeEnvironment_RemoveFileFromRecent {
            get {
                return ResourceManager.GetString("HomeEnvironment_RemoveFileFromRecent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Sorry, DalsaRio cannot handle more that {0} files at the same time., You try to display {1} files..
        /// </summary>
        public static string MaxAmountOfCliFileParameters {
            get {
                return ResourceManager.GetString("MaxAmountOfCliFileParameters", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: DalsaRio supports only DalsaRio, QRet  files as command line parameter..
        /// </summary>
        public static string DalsaRio_SupportsOnlyDalsaRioAndQRetFilesAsParameter_msg {
            get {
                return ResourceManager.GetString("DalsaRio_SupportsOnlyDalsaRioAndQRetFilesAsParameter_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: When running DalsaRio on systems with a DPI setting other than 96, the results of pipette "at cursor position" might not be accurate.
        /// </summary>
        public static string DalsaRio_SystemDPIWarning_msg {
            get {
                return ResourceManager.GetString("DalsaRio_SystemDPIWarning_msg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized message similar to: Session is locked..
        /// </summary>
        public static string SessionLocked {
            get {
                return ResourceManager.GetString("SessionLocked", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Contains string resource names.
        /// </summary>
        public class ResourceNames {
            
            public const string BeNiceToDalsaRio = "BeNiceToDalsaRio";
            
            public const string DefaultScreenSelector_NoActiveSession = "DefaultScreenSelector_NoActiveSession";
            
            public const string DefaultScreenSelector_NoRolesAssigned = "DefaultScreenSelector_NoRolesAssigned";
            
            public const string FileNotFound = "FileNotFound";
            
            public const string HelpWrapService_ContextUnknown_msg = "HelpWrapService_ContextUnknown_msg";
            
            public const string HelpWrapService_EmptyContextOrChapter_msg = "HelpWrapService_EmptyContextOrChapter_msg";
            
            public const string HelpWrapService_ErrorOccurred_msg = "HelpWrapService_ErrorOccurred_msg";
            
            public const string HelpWrapService_FileNotFound_msg = "HelpWrapService_FileNotFound_msg";
            
            public const string HelpWrapService_HelpPoolEmpty_msg = "HelpWrapService_HelpPoolEmpty_msg";
            
            public const string HelpWrapService_InvalidCulture_msg = "HelpWrapService_InvalidCulture_msg";
            
            public const string HelpWrapService_Success_msg = "HelpWrapService_Success_msg";
            
            public const string HomeEnvironment_FavoritesListFull = "HomeEnvironment_FavoritesListFull";
            
            public const string HomeEnvironment_FileAlreadyInFavoritesList = "HomeEnvironment_FileAlreadyInFavoritesList";
            
            public const string HomeEnvironment_RemoveFileFromFavorites = "HomeEnvironment_RemoveFileFromFavorites";
            
            public const string HomeEnvironment_RemoveFileFromRecent = "HomeEnvironment_RemoveFileFromRecent";
            
            public const string MaxAmountOfCliFileParameters = "MaxAmountOfCliFileParameters";
            
            public const string DalsaRio_SupportsOnlyDalsaRioAndQRetFilesAsParameter_msg = "DalsaRio_SupportsOnlyDalsaRioAndQRetFilesAsParameter_msg";
            
            public const string DalsaRio_SystemDPIWarning_msg = "DalsaRio_SystemDPIWarning_msg";
            
            public const string SessionLocked = "SessionLocked";
        }
        
        /// <summary>
        ///   MesageKeys for internationalized messages
        /// </summary>
        public class MessageKeys {
            
            private static MessageKey _beNiceToDalsaRio;
            
            private static MessageKey _defaultScreenSelectorNoActiveSession;
            
            private static MessageKey _defaultScreenSelectorNoRolesAssigned;
            
            private static MessageKey _fileNotFound;
            
            private static MessageKey _helpWrapServiceContextUnknown;
            
            private static MessageKey _helpWrapServiceEmptyContextOrChapter;
            
            private static MessageKey _helpWrapServiceErrorOccurred;
            
            private static MessageKey _helpWrapServiceFileNotFound;
            
            private static MessageKey _helpWrapServiceHelpPoolEmpty;
            
            private static MessageKey _helpWrapServiceInvalidCulture;
            
            private static MessageKey _helpWrapServiceSuccess;
            
            private static MessageKey _homeEnvironmentFavoritesListFull;
            
            private static MessageKey _homeEnvironmentFileAlreadyInFavoritesList;
            
            private static MessageKey _homeEnvironmentRemoveFileFromFavorites;
            
            private static MessageKey _homeEnvironmentRemoveFileFromRecent;
            
            private static MessageKey _maxAmountOfCliFileParameters;
            
            private static MessageKey _dalsarioSupportsOnlyDalsaRioAndQRetFilesAsParameter;
            
            private static MessageKey _dalsarioSystemDpiWarning;
            
            private static MessageKey _sessionLocked;
            
            public static MessageKey BeNiceToDalsaRio {
                get {
                    return _beNiceToDalsaRio;
                }
            }
            
            public static MessageKey DefaultScreenSelector_NoActiveSession {
                get {
                    return _defaultScreenSelectorNoActiveSession;
                }
            }
            
            public static MessageKey DefaultScreenSelector_NoRolesAssigned {
                get {
                    return _defaultScreenSelectorNoRolesAssigned;
                }
            }
            
            public static MessageKey FileNotFound {
                get {
                    return _fileNotFound;
                }
            }
            
            public static MessageKey HelpWrapService_ContextUnknown_msg {
                get {
                    return _helpWrapServiceContextUnknown;
                }
            }
            
            public static MessageKey HelpWrapService_EmptyContextOrChapter_msg {
                get {
                    return _helpWrapServiceEmptyContextOrChapter;
                }
            }
            
            public static MessageKey HelpWrapService_ErrorOccurred_msg {
                get {
                    return _helpWrapServiceErrorOccurred;
                }
            }
            
            public static MessageKey HelpWrapService_FileNotFound_msg {
                get {
                    return _helpWrapServiceFileNotFound;
                }
            }
            
            public static MessageKey HelpWrapService_HelpPoolEmpty_msg {
                get {
                    return _helpWrapServiceHelpPoolEmpty;
                }
            }
            
            public static MessageKey HelpWrapService_InvalidCulture_msg {
                get {
                    return _helpWrapServiceInvalidCulture;
                }
            }
            
            public static MessageKey HelpWrapService_Success_msg {
                get {
                    return _helpWrapServiceSuccess;
                }
            }
            
            public static MessageKey HomeEnvironment_FavoritesListFull {
                get {
                    return _homeEnvironmentFavoritesListFull;
                }
            }
            
            public static MessageKey HomeEnvironment_FileAlreadyInFavoritesList {
                get {
                    return _homeEnvironmentFileAlreadyInFavoritesList;
                }
            }
            
            public static MessageKey HomeEnvironment_RemoveFileFromFavorites {
                get {
                    return _homeEnvironmentRemoveFileFromFavorites;
                }
            }
            
            public static MessageKey HomeEnvironment_RemoveFileFromRecent {
                get {
                    return _homeEnvironmentRemoveFileFromRecent;
                }
            }
            
            public static MessageKey MaxAmountOfCliFileParameters {
                get {
                    return _maxAmountOfCliFileParameters;
                }
            }
            
            public static MessageKey DalsaRio_SupportsOnlyDalsaRioAndQRetFilesAsParameter_msg {
                get {
                    return _dalsarioSupportsOnlyDalsaRioAndQRetFilesAsParameter;
                }
            }
            
            public static MessageKey DalsaRio_SystemDPIWarning_msg {
                get {
                    return _dalsarioSystemDpiWarning;
                }
            }
            
            public static MessageKey SessionLocked {
                get {
                    return _sessionLocked;
                }
            }
            
            static MessageKeys() {
                _beNiceToDalsaRio = new MessageKey(Messages.ResourceManager, "BeNiceToDalsaRio", 1270010);
                _defaultScreenSelectorNoActiveSession = new MessageKey(Messages.ResourceManager, "DefaultScreenSelector_NoActiveSession", 1270001);
                _defaultScreenSelectorNoRolesAssigned = new MessageKey(Messages.ResourceManager, "DefaultScreenSelector_NoRolesAssigned", 1270002);
                _fileNotFound = new MessageKey(Messages.ResourceManager, "FileNotFound", 1270011);
                _helpWrapServiceContextUnknown = new MessageKey(Messages.ResourceManager, "HelpWrapService_ContextUnknown_msg", 1270018);
                _helpWrapServiceEmptyContextOrChapter = new MessageKey(Messages.ResourceManager, "HelpWrapService_EmptyContextOrChapter_msg", 1270017);
                _helpWrapServiceErrorOccurred = new MessageKey(Messages.ResourceManager, "HelpWrapService_ErrorOccurred_msg", 1270019);
                _helpWrapServiceFileNotFound = new MessageKey(Messages.ResourceManager, "HelpWrapService_FileNotFound_msg", 1270013);
                _helpWrapServiceHelpPoolEmpty = new MessageKey(Messages.ResourceManager, "HelpWrapService_HelpPoolEmpty_msg", 1270015);
                _helpWrapServiceInvalidCulture = new MessageKey(Messages.ResourceManager, "HelpWrapService_InvalidCulture_msg", 1270014);
                _helpWrapServiceSuccess = new MessageKey(Messages.ResourceManager, "HelpWrapService_Success_msg", 1270020);
                _homeEnvironmentFavoritesListFull = new MessageKey(Messages.ResourceManager, "HomeEnvironment_FavoritesListFull", 1270007);
                _homeEnvironmentFileAlreadyInFavoritesList = new MessageKey(Messages.ResourceManager, "HomeEnvironment_FileAlreadyInFavoritesList", 1270003);
                _homeEnvironmentRemoveFileFromFavorites = new MessageKey(Messages.ResourceManager, "HomeEnvironment_RemoveFileFromFavorites", 1270004);
                _homeEnvironmentRemoveFileFromRecent = new MessageKey(Messages.ResourceManager, "HomeEnvironment_RemoveFileFromRecent", 1270005);
                _maxAmountOfCliFileParameters = new MessageKey(Messages.ResourceManager, "MaxAmountOfCliFileParameters", 1270009);
                _dalsarioSupportsOnlyDalsaRioAndQRetFilesAsParameter = new MessageKey(Messages.ResourceManager, "DalsaRio_SupportsOnlyDalsaRioAndQRetFilesAsParameter_msg", 1270008);
                _dalsarioSystemDpiWarning = new MessageKey(Messages.ResourceManager, "DalsaRio_SystemDPIWarning_msg", 1270021);
                _sessionLocked = new MessageKey(Messages.ResourceManager, "SessionLocked", 1270012);
            }
        }
    }
}

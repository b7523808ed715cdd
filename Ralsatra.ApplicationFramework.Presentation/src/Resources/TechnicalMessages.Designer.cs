namespace Ralsatra.ApplicationFramework.Presentation.Resources {
    /// <summary>
    ///   Strongly typed resource class for accessing the technical messages of the presentation framework (TechnicalMessages.resx beside this file).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class TechnicalMessages {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    _resourceManager = new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Presentation.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture for all lookups through this class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment registry: cannot remove unknown registry.
        /// </summary>
        public static string EnvironmentRegistry_CannotRemoveUnknownRegistryException {
            get { return ResourceManager.GetString(ResourceNames.EnvironmentRegistry_CannotRemoveUnknownRegistryException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment registry: environment already registered.
        /// </summary>
        public static string EnvironmentRegistry_EnvironmentAlreadyRegisteredException {
            get { return ResourceManager.GetString(ResourceNames.EnvironmentRegistry_EnvironmentAlreadyRegisteredException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment selector view model base: activate environment by key key not found ({0}).
        /// </summary>
        public static string EnvironmentSelectorViewModelBase_ActivateEnvironmentByKey_KeyNotFoundException {
            get { return ResourceManager.GetString(ResourceNames.EnvironmentSelectorViewModelBase_ActivateEnvironmentByKey_KeyNotFoundException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment selector view model base: environment move not supported.
        /// </summary>
        public static string EnvironmentSelectorViewModelBase_EnvironmentMoveNotSupportedException {
            get { return ResourceManager.GetString(ResourceNames.EnvironmentSelectorViewModelBase_EnvironmentMoveNotSupportedException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment selector view model base: environment replace not supported.
        /// </summary>
        public static string EnvironmentSelectorViewModelBase_EnvironmentReplaceNotSupportedException {
            get { return ResourceManager.GetString(ResourceNames.EnvironmentSelectorViewModelBase_EnvironmentReplaceNotSupportedException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment selector view model base: unexpected collection change action.
        /// </summary>
        public static string EnvironmentSelectorViewModelBase_UnexpectedCollectionChangeActionException {
            get { return ResourceManager.GetString(ResourceNames.EnvironmentSelectorViewModelBase_UnexpectedCollectionChangeActionException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Environment selector view model base: user is not allowed to activate environment.
        /// </summary>
        public static string EnvironmentSelectorViewModelBase_UserIsNotAllowedToActivateEnvironmentException {
            get { return ResourceManager.GetString(ResourceNames.EnvironmentSelectorViewModelBase_UserIsNotAllowedToActivateEnvironmentException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to File dialog: directory path ({0}).
        /// </summary>
        public static string FileDialog_DirectoryPath_msg {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_DirectoryPath_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to File dialog: invalid filter entry ({0}).
        /// </summary>
        public static string FileDialog_InvalidFilterEntry_exc {
            get { return ResourceManager.GetString(ResourceNames.FileDialog_InvalidFilterEntry_exc, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flexible wizard view model base: cannot remove current page.
        /// </summary>
        public static string FlexibleWizardViewModelBase_CannotRemoveCurrentPage {
            get { return ResourceManager.GetString(ResourceNames.FlexibleWizardViewModelBase_CannotRemoveCurrentPage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flexible wizard view model base: no page to remove.
        /// </summary>
        public static string FlexibleWizardViewModelBase_NoPageToRemove {
            get { return ResourceManager.GetString(ResourceNames.FlexibleWizardViewModelBase_NoPageToRemove, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flexible wizard view model base: page already added.
        /// </summary>
        public static string FlexibleWizardViewModelBase_PageAlreadyAdded {
            get { return ResourceManager.GetString(ResourceNames.FlexibleWizardViewModelBase_PageAlreadyAdded, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mitavik view base: unexpected validation action ({0}).
        /// </summary>
        public static string MitavikViewBase_UnexpectedValidationActionException {
            get { return ResourceManager.GetString(ResourceNames.MitavikViewBase_UnexpectedValidationActionException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modal dialog view model base: invalid call to close dialog.
        /// </summary>
        public static string ModalDialogViewModelBase_InvalidCallToCloseDialogException {
            get { return ResourceManager.GetString(ResourceNames.ModalDialogViewModelBase_InvalidCallToCloseDialogException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Non modal dialog view model base: invalid call to close dialog.
        /// </summary>
        public static string NonModalDialogViewModelBase_InvalidCallToCloseDialogException {
            get { return ResourceManager.GetString(ResourceNames.NonModalDialogViewModelBase_InvalidCallToCloseDialogException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Progress dialog: unexpected dialog result.
        /// </summary>
        public static string ProgressDialog_UnexpectedDialogResultException {
            get { return ResourceManager.GetString(ResourceNames.ProgressDialog_UnexpectedDialogResultException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region does not contain view model.
        /// </summary>
        public static string RegionDoesNotContainViewModelException {
            get { return ResourceManager.GetString(ResourceNames.RegionDoesNotContainViewModelException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Undo manager: redo cannot perform redo.
        /// </summary>
        public static string UndoManager_Redo_CannotPerformRedoException {
            get { return ResourceManager.GetString(ResourceNames.UndoManager_Redo_CannotPerformRedoException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Undo manager: start composite undo item composite undo item already being created.
        /// </summary>
        public static string UndoManager_StartCompositeUndoItem_CompositeUndoItemAlreadyBeingCreatedException {
            get { return ResourceManager.GetString(ResourceNames.UndoManager_StartCompositeUndoItem_CompositeUndoItemAlreadyBeingCreatedException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Undo manager: undo cannot perform undo.
        /// </summary>
        public static string UndoManager_Undo_CannotPerformUndoException {
            get { return ResourceManager.GetString(ResourceNames.UndoManager_Undo_CannotPerformUndoException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Help was called in {0} (entry {1}, context {2}), but no help wrapper is registered.
        /// </summary>
        public static string ViewModelBase_HelpCalled_NoWrapper_msg {
            get { return ResourceManager.GetString(ResourceNames.ViewModelBase_HelpCalled_NoWrapper_msg, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The content control of a region must not have a content or a content binding.
        /// </summary>
        public static string ViewModelContentControlRegionAdapter_ContentAlreadySetException {
            get { return ResourceManager.GetString(ResourceNames.ViewModelContentControlRegionAdapter_ContentAlreadySetException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to View model items control region adapter: items control has items source.
        /// </summary>
        public static string ViewModelItemsControlRegionAdapter_ItemsControlHasItemsSourceException {
            get { return ResourceManager.GetString(ResourceNames.ViewModelItemsControlRegionAdapter_ItemsControlHasItemsSourceException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Closing of the main window intercepted; the application is closed through the application manager.
        /// </summary>
        public static string WindowClosingBehavior_InterceptedClosingApplicationLogMessage {
            get { return ResourceManager.GetString(ResourceNames.WindowClosingBehavior_InterceptedClosingApplicationLogMessage, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wizard view model base: no page has been enabled.
        /// </summary>
        public static string WizardViewModelBase_NoPageHasBeenEnabledException {
            get { return ResourceManager.GetString(ResourceNames.WizardViewModelBase_NoPageHasBeenEnabledException, _resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wizard view model base: no pages have been registered.
        /// </summary>
        public static string WizardViewModelBase_NoPagesHaveBeenRegisteredException {
            get { return ResourceManager.GetString(ResourceNames.WizardViewModelBase_NoPagesHaveBeenRegisteredException, _resourceCulture); }
        }

        /// <summary>
        ///   The resource names, as constants.
        /// </summary>
        public class ResourceNames {
            public const string EnvironmentRegistry_CannotRemoveUnknownRegistryException = "EnvironmentRegistry_CannotRemoveUnknownRegistryException";
            public const string EnvironmentRegistry_EnvironmentAlreadyRegisteredException = "EnvironmentRegistry_EnvironmentAlreadyRegisteredException";
            public const string EnvironmentSelectorViewModelBase_ActivateEnvironmentByKey_KeyNotFoundException = "EnvironmentSelectorViewModelBase_ActivateEnvironmentByKey_KeyNotFoundException";
            public const string EnvironmentSelectorViewModelBase_EnvironmentMoveNotSupportedException = "EnvironmentSelectorViewModelBase_EnvironmentMoveNotSupportedException";
            public const string EnvironmentSelectorViewModelBase_EnvironmentReplaceNotSupportedException = "EnvironmentSelectorViewModelBase_EnvironmentReplaceNotSupportedException";
            public const string EnvironmentSelectorViewModelBase_UnexpectedCollectionChangeActionException = "EnvironmentSelectorViewModelBase_UnexpectedCollectionChangeActionException";
            public const string EnvironmentSelectorViewModelBase_UserIsNotAllowedToActivateEnvironmentException = "EnvironmentSelectorViewModelBase_UserIsNotAllowedToActivateEnvironmentException";
            public const string FileDialog_DirectoryPath_msg = "FileDialog_DirectoryPath_msg";
            public const string FileDialog_InvalidFilterEntry_exc = "FileDialog_InvalidFilterEntry_exc";
            public const string FlexibleWizardViewModelBase_CannotRemoveCurrentPage = "FlexibleWizardViewModelBase_CannotRemoveCurrentPage";
            public const string FlexibleWizardViewModelBase_NoPageToRemove = "FlexibleWizardViewModelBase_NoPageToRemove";
            public const string FlexibleWizardViewModelBase_PageAlreadyAdded = "FlexibleWizardViewModelBase_PageAlreadyAdded";
            public const string MitavikViewBase_UnexpectedValidationActionException = "MitavikViewBase_UnexpectedValidationActionException";
            public const string ModalDialogViewModelBase_InvalidCallToCloseDialogException = "ModalDialogViewModelBase_InvalidCallToCloseDialogException";
            public const string NonModalDialogViewModelBase_InvalidCallToCloseDialogException = "NonModalDialogViewModelBase_InvalidCallToCloseDialogException";
            public const string ProgressDialog_UnexpectedDialogResultException = "ProgressDialog_UnexpectedDialogResultException";
            public const string RegionDoesNotContainViewModelException = "RegionDoesNotContainViewModelException";
            public const string UndoManager_Redo_CannotPerformRedoException = "UndoManager_Redo_CannotPerformRedoException";
            public const string UndoManager_StartCompositeUndoItem_CompositeUndoItemAlreadyBeingCreatedException = "UndoManager_StartCompositeUndoItem_CompositeUndoItemAlreadyBeingCreatedException";
            public const string UndoManager_Undo_CannotPerformUndoException = "UndoManager_Undo_CannotPerformUndoException";
            public const string ViewModelBase_HelpCalled_NoWrapper_msg = "ViewModelBase_HelpCalled_NoWrapper_msg";
            public const string ViewModelContentControlRegionAdapter_ContentAlreadySetException = "ViewModelContentControlRegionAdapter_ContentAlreadySetException";
            public const string ViewModelItemsControlRegionAdapter_ItemsControlHasItemsSourceException = "ViewModelItemsControlRegionAdapter_ItemsControlHasItemsSourceException";
            public const string WindowClosingBehavior_InterceptedClosingApplicationLogMessage = "WindowClosingBehavior_InterceptedClosingApplicationLogMessage";
            public const string WizardViewModelBase_NoPageHasBeenEnabledException = "WizardViewModelBase_NoPageHasBeenEnabledException";
            public const string WizardViewModelBase_NoPagesHaveBeenRegisteredException = "WizardViewModelBase_NoPagesHaveBeenRegisteredException";
        }

        /// <summary>
        ///   Strongly typed class with Ralsatra.ApplicationFramework.Internationalization.MessageKey exposed as static properties.
        /// </summary>
        public class MessageKeys {
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EnvironmentRegistry_CannotRemoveUnknownRegistryException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.EnvironmentRegistry_CannotRemoveUnknownRegistryException, 1240000);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EnvironmentRegistry_EnvironmentAlreadyRegisteredException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.EnvironmentRegistry_EnvironmentAlreadyRegisteredException, 1240001);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EnvironmentSelectorViewModelBase_ActivateEnvironmentByKey_KeyNotFoundException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.EnvironmentSelectorViewModelBase_ActivateEnvironmentByKey_KeyNotFoundException, 1240002);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EnvironmentSelectorViewModelBase_EnvironmentMoveNotSupportedException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.EnvironmentSelectorViewModelBase_EnvironmentMoveNotSupportedException, 1240003);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EnvironmentSelectorViewModelBase_EnvironmentReplaceNotSupportedException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.EnvironmentSelectorViewModelBase_EnvironmentReplaceNotSupportedException, 1240004);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EnvironmentSelectorViewModelBase_UnexpectedCollectionChangeActionException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.EnvironmentSelectorViewModelBase_UnexpectedCollectionChangeActionException, 1240005);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EnvironmentSelectorViewModelBase_UserIsNotAllowedToActivateEnvironmentException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.EnvironmentSelectorViewModelBase_UserIsNotAllowedToActivateEnvironmentException, 1240006);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_DirectoryPath_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.FileDialog_DirectoryPath_msg, 1240007);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FileDialog_InvalidFilterEntry_exc = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.FileDialog_InvalidFilterEntry_exc, 1240008);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FlexibleWizardViewModelBase_CannotRemoveCurrentPage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.FlexibleWizardViewModelBase_CannotRemoveCurrentPage, 1240009);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FlexibleWizardViewModelBase_NoPageToRemove = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.FlexibleWizardViewModelBase_NoPageToRemove, 1240010);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey FlexibleWizardViewModelBase_PageAlreadyAdded = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.FlexibleWizardViewModelBase_PageAlreadyAdded, 1240011);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey MitavikViewBase_UnexpectedValidationActionException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.MitavikViewBase_UnexpectedValidationActionException, 1240012);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ModalDialogViewModelBase_InvalidCallToCloseDialogException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ModalDialogViewModelBase_InvalidCallToCloseDialogException, 1240013);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey NonModalDialogViewModelBase_InvalidCallToCloseDialogException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.NonModalDialogViewModelBase_InvalidCallToCloseDialogException, 1240014);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ProgressDialog_UnexpectedDialogResultException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ProgressDialog_UnexpectedDialogResultException, 1240015);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey RegionDoesNotContainViewModelException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RegionDoesNotContainViewModelException, 1240016);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UndoManager_Redo_CannotPerformRedoException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.UndoManager_Redo_CannotPerformRedoException, 1240017);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UndoManager_StartCompositeUndoItem_CompositeUndoItemAlreadyBeingCreatedException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.UndoManager_StartCompositeUndoItem_CompositeUndoItemAlreadyBeingCreatedException, 1240018);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey UndoManager_Undo_CannotPerformUndoException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.UndoManager_Undo_CannotPerformUndoException, 1240019);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ViewModelBase_HelpCalled_NoWrapper_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ViewModelBase_HelpCalled_NoWrapper_msg, 1240020);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ViewModelContentControlRegionAdapter_ContentAlreadySetException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ViewModelContentControlRegionAdapter_ContentAlreadySetException, 1240021);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ViewModelItemsControlRegionAdapter_ItemsControlHasItemsSourceException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ViewModelItemsControlRegionAdapter_ItemsControlHasItemsSourceException, 1240022);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey WindowClosingBehavior_InterceptedClosingApplicationLogMessage = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.WindowClosingBehavior_InterceptedClosingApplicationLogMessage, 1240023);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey WizardViewModelBase_NoPageHasBeenEnabledException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.WizardViewModelBase_NoPageHasBeenEnabledException, 1240024);
            public static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey WizardViewModelBase_NoPagesHaveBeenRegisteredException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.WizardViewModelBase_NoPagesHaveBeenRegisteredException, 1240025);
        }
    }
}

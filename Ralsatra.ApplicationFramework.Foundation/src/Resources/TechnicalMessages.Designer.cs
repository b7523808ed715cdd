namespace Ralsatra.ApplicationFramework.Foundation.Resources {
    
    
    /// <summary>
    ///   Strongly typed resource classes for accessing technical messages.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class TechnicalMessages {
    
        private static global::System.Resources.ResourceManager _resourceManager;
    
        private static object _internalSyncObject;
    
        private static global::System.Globalization.CultureInfo _resourceCulture;
    
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TechnicalMessages() {
        }
    
        /// <summary>
        ///   Returns the object used to synchronize the creation of the ResourceManager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    lock (InternalSyncObject) {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Foundation.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string AsyncServiceBase_HandleAlreadyInUseArgumentException {
            get {
                return ResourceManager.GetString("AsyncServiceBase_HandleAlreadyInUseArgumentException", _resourceCulture);
            }
        }
        
        public static string AsyncServiceCompletedEventArgs_InvalidOperationDueToCancelException {
            get {
                return ResourceManager.GetString("AsyncServiceCompletedEventArgs_InvalidOperationDueToCancelException", _resourceCulture);
            }
        }
        
        public static string AsyncServiceCompletedEventArgs_InvalidOperationDueToErrorException {
            get {
                return ResourceManager.GetString("AsyncServiceCompletedEventArgs_InvalidOperationDueToErrorException", _resourceCulture);
            }
        }
        
        public static string AuthenticationFailedResponse_InvalidAccessToUserPropertyException {
            get {
                return ResourceManager.GetString("AuthenticationFailedResponse_InvalidAccessToUserPropertyException", _resourceCulture);
            }
        }
        
        public static string ChangeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_ {
            get {
                return ResourceManager.GetString("ChangeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_" +
                        "received_from_unknown_instance_", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Ex" +
                        "ception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneByReflection_NoString_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneByReflection_NoString_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneByReflection_StackCloneNotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneByReflection_StackCloneNotSupported_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneDictionary_ValueShouldNotBeNull_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneDictionary_ValueShouldNotBeNull_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneList_CloningGenericCollection_NotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneList_CloningGenericCollection_NotSupported_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exceptio" +
                        "n", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneList_ExpectedEnumerable_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneList_ExpectedEnumerable_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneList_ExpectedIList_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneList_ExpectedIList_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneList_ExpectedThatValueIsWritable_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneList_ExpectedThatValueIsWritable_Exception", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneList_ObjectNotAnArray {
            get {
                return ResourceManager.GetString("CloneBase_CloneList_ObjectNotAnArray", _resourceCulture);
            }
        }
        
        public static string CloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception {
            get {
                return ResourceManager.GetString("CloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception", _resourceCulture);
            }
        }
        
        public static string InnerListIsNotGenericListException {
            get {
                return ResourceManager.GetString("InnerListIsNotGenericListException", _resourceCulture);
            }
        }
        
        public static string ObjectModelBase_ICollectionTypeNotComparedException {
            get {
                return ResourceManager.GetString("ObjectModelBase_ICollectionTypeNotComparedException", _resourceCulture);
            }
        }
        
        public static string ObjectModelBase_NonBooleanTokenFoundException {
            get {
                return ResourceManager.GetString("ObjectModelBase_NonBooleanTokenFoundException", _resourceCulture);
            }
        }
        
        public static string ObjectModelBase_NonNumericalTokenFoundException {
            get {
                return ResourceManager.GetString("ObjectModelBase_NonNumericalTokenFoundException", _resourceCulture);
            }
        }
        
        public static string PropertyHelper_InvalidPropertyExpressionException {
            get {
                return ResourceManager.GetString("PropertyHelper_InvalidPropertyExpressionException", _resourceCulture);
            }
        }
        
        public static string PropertyIsNotDefinedOnTypeException {
            get {
                return ResourceManager.GetString("PropertyIsNotDefinedOnTypeException", _resourceCulture);
            }
        }
        
        public static string RalsatraArgumentException_CompleteFormat {
            get {
                return ResourceManager.GetString("RalsatraArgumentException_CompleteFormat", _resourceCulture);
            }
        }
        
        public static string RalsatraArgumentException_ParameterFormat {
            get {
                return ResourceManager.GetString("RalsatraArgumentException_ParameterFormat", _resourceCulture);
            }
        }
        
        public static string RalsatraObservableCollection_PropertyDoesNotExistException {
            get {
                return ResourceManager.GetString("RalsatraObservableCollection_PropertyDoesNotExistException", _resourceCulture);
            }
        }
        
        public static string RalsatraObservableCollection_WrongTypeArgumentException {
            get {
                return ResourceManager.GetString("RalsatraObservableCollection_WrongTypeArgumentException", _resourceCulture);
            }
        }
        
        public static string RalsatraObservableList_InvalidPropertyNameException {
            get {
                return ResourceManager.GetString("RalsatraObservableList_InvalidPropertyNameException", _resourceCulture);
            }
        }
        
        public static string RalsatraObservableTransactionalList_CalledBeginTransactionTwiceException {
            get {
                return ResourceManager.GetString("RalsatraObservableTransactionalList_CalledBeginTransactionTwiceException", _resourceCulture);
            }
        }
        
        public static string RalsatraObservableTransactionalList_CalledEndTransactionTwiceException {
            get {
                return ResourceManager.GetString("RalsatraObservableTransactionalList_CalledEndTransactionTwiceException", _resourceCulture);
            }
        }
        
        public static string RemoteStateMonitorController_AddEventReturnedNull {
            get {
                return ResourceManager.GetString("RemoteStateMonitorController_AddEventReturnedNull", _resourceCulture);
            }
        }
        
        public static string RemoteStateMonitorController_StartRunReturnedNull {
            get {
                return ResourceManager.GetString("RemoteStateMonitorController_StartRunReturnedNull", _resourceCulture);
            }
        }
        
        public static string ServiceUserAuthenticationService_RALSATRAServiceUser {
            get {
                return ResourceManager.GetString("ServiceUserAuthenticationService_RALSATRAServiceUser", _resourceCulture);
            }
        }
        
        public static string ServiceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed {
            get {
                return ResourceManager.GetString("ServiceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed", _resourceCulture);
            }
        }
        
        public static string SessionController_CannotCheckRightsException {
            get {
                return ResourceManager.GetString("SessionController_CannotCheckRightsException", _resourceCulture);
            }
        }
        
        public static string SessionController_CannotEndSessionException {
            get {
                return ResourceManager.GetString("SessionController_CannotEndSessionException", _resourceCulture);
            }
        }
        
        public static string SessionController_CannotStartNewSessionException {
            get {
                return ResourceManager.GetString("SessionController_CannotStartNewSessionException", _resourceCulture);
            }
        }
        
        public static string SessionController_CannotUnlockSessionException {
            get {
                return ResourceManager.GetString("SessionController_CannotUnlockSessionException", _resourceCulture);
            }
        }
        
        public static string SessionController_NoActiveSessionException {
            get {
                return ResourceManager.GetString("SessionController_NoActiveSessionException", _resourceCulture);
            }
        }
        
        public static string TimeoutTimer_TimerAlreadyStartedException {
            get {
                return ResourceManager.GetString("TimeoutTimer_TimerAlreadyStartedException", _resourceCulture);
            }
        }
        
        public static string TimeoutTimer_TimerNotStartedException {
            get {
                return ResourceManager.GetString("TimeoutTimer_TimerNotStartedException", _resourceCulture);
            }
        }
        
        public static string TransferObjectBase_CreateReferenceValidatorFailed {
            get {
                return ResourceManager.GetString("TransferObjectBase_CreateReferenceValidatorFailed", _resourceCulture);
            }
        }
        
        public static string User_NoRolesAreDefinedException {
            get {
                return ResourceManager.GetString("User_NoRolesAreDefinedException", _resourceCulture);
            }
        }
        
        public static string ValidationBase_NoMessageForValidationKeyFoundException {
            get {
                return ResourceManager.GetString("ValidationBase_NoMessageForValidationKeyFoundException", _resourceCulture);
            }
        }
        
        public static string XmlSignatureService_InvalidXmlDocumentNoRootElementFound {
            get {
                return ResourceManager.GetString("XmlSignatureService_InvalidXmlDocumentNoRootElementFound", _resourceCulture);
            }
        }
        
        public class ResourceNames {
            
            public const string AsyncServiceBase_HandleAlreadyInUseArgumentException = "AsyncServiceBase_HandleAlreadyInUseArgumentException";
            
            public const string AsyncServiceCompletedEventArgs_InvalidOperationDueToCancelException = "AsyncServiceCompletedEventArgs_InvalidOperationDueToCancelException";
            
            public const string AsyncServiceCompletedEventArgs_InvalidOperationDueToErrorException = "AsyncServiceCompletedEventArgs_InvalidOperationDueToErrorException";
            
            public const string AuthenticationFailedResponse_InvalidAccessToUserPropertyException = "AuthenticationFailedResponse_InvalidAccessToUserPropertyException";
            
            public const string ChangeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_ = "ChangeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_";

            public const string CloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception = "CloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception";
            
            public const string CloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception = "CloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception";
            
            public const string CloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception = "CloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception";
            
            public const string CloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception = "CloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception";
            
            public const string CloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception = "CloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception";
            
            public const string CloneBase_CloneByReflection_NoString_Exception = "CloneBase_CloneByReflection_NoString_Exception";
            
            public const string CloneBase_CloneByReflection_StackCloneNotSupported_Exception = "CloneBase_CloneByReflection_StackCloneNotSupported_Exception";
            
            public const string CloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception = "CloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception";
            
            public const string CloneBase_CloneDictionary_ValueShouldNotBeNull_Exception = "CloneBase_CloneDictionary_ValueShouldNotBeNull_Exception";
            
            public const string CloneBase_CloneList_CloningGenericCollection_NotSupported_Exception = "CloneBase_CloneList_CloningGenericCollection_NotSupported_Exception";
            
            public const string CloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception = "CloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception";
            
            public const string CloneBase_CloneList_ExpectedEnumerable_Exception = "CloneBase_CloneList_ExpectedEnumerable_Exception";
            
            public const string CloneBase_CloneList_ExpectedIList_Exception = "CloneBase_CloneList_ExpectedIList_Exception";
            
            public const string CloneBase_CloneList_ExpectedThatValueIsWritable_Exception = "CloneBase_CloneList_ExpectedThatValueIsWritable_Exception";
            
            public const string CloneBase_CloneList_ObjectNotAnArray = "CloneBase_CloneList_ObjectNotAnArray";
            
            public const string CloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception = "CloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception";
            
            public const string InnerListIsNotGenericListException = "InnerListIsNotGenericListException";
            
            public const string ObjectModelBase_ICollectionTypeNotComparedException = "ObjectModelBase_ICollectionTypeNotComparedException";
            
            public const string ObjectModelBase_NonBooleanTokenFoundException = "ObjectModelBase_NonBooleanTokenFoundException";
            
            public const string ObjectModelBase_NonNumericalTokenFoundException = "ObjectModelBase_NonNumericalTokenFoundException";
            
            public const string PropertyHelper_InvalidPropertyExpressionException = "PropertyHelper_InvalidPropertyExpressionException";
            
            public const string PropertyIsNotDefinedOnTypeException = "PropertyIsNotDefinedOnTypeException";
            
            public const string RalsatraArgumentException_CompleteFormat = "RalsatraArgumentException_CompleteFormat";
            
            public const string RalsatraArgumentException_ParameterFormat = "RalsatraArgumentException_ParameterFormat";
            
            public const string RalsatraObservableCollection_PropertyDoesNotExistException = "RalsatraObservableCollection_PropertyDoesNotExistException";
            
            public const string RalsatraObservableCollection_WrongTypeArgumentException = "RalsatraObservableCollection_WrongTypeArgumentException";
            
            public const string RalsatraObservableList_InvalidPropertyNameException = "RalsatraObservableList_InvalidPropertyNameException";
            
            public const string RalsatraObservableTransactionalList_CalledBeginTransactionTwiceException = "RalsatraObservableTransactionalList_CalledBeginTransactionTwiceException";
            
            public const string RalsatraObservableTransactionalList_CalledEndTransactionTwiceException = "RalsatraObservableTransactionalList_CalledEndTransactionTwiceException";

            public const string RemoteStateMonitorController_AddEventReturnedNull = "RemoteStateMonitorController_AddEventReturnedNull";
            
            public const string RemoteStateMonitorController_StartRunReturnedNull = "RemoteStateMonitorController_StartRunReturnedNull";

            public const string ServiceUserAuthenticationService_RALSATRAServiceUser = "ServiceUserAuthenticationService_RALSATRAServiceUser";
            
            public const string ServiceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed = "ServiceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed";
            
            public const string SessionController_CannotCheckRightsException = "SessionController_CannotCheckRightsException";
            
            public const string SessionController_CannotEndSessionException = "SessionController_CannotEndSessionException";
            
            public const string SessionController_CannotStartNewSessionException = "SessionController_CannotStartNewSessionException";
            
            public const string SessionController_CannotUnlockSessionException = "SessionController_CannotUnlockSessionException";
            
            public const string SessionController_NoActiveSessionException = "SessionController_NoActiveSessionException";
            
            public const string TimeoutTimer_TimerAlreadyStartedException = "TimeoutTimer_TimerAlreadyStartedException";
            
            public const string TimeoutTimer_TimerNotStartedException = "TimeoutTimer_TimerNotStartedException";

            public const string TransferObjectBase_CreateReferenceValidatorFailed = "TransferObjectBase_CreateReferenceValidatorFailed";

            public const string User_NoRolesAreDefinedException = "User_NoRolesAreDefinedException";
            
            public const string ValidationBase_NoMessageForValidationKeyFoundException = "ValidationBase_NoMessageForValidationKeyFoundException";
            
            public const string XmlSignatureService_InvalidXmlDocumentNoRootElementFound = "XmlSignatureService_InvalidXmlDocumentNoRootElementFound";
        }
        
        /// <summary>
        ///   Strongly typed class with Ralsatra.ApplicationFramework.Internationalization.MessageKey exposed as static properties.
        /// </summary>
        public class MessageKeys {
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _asyncServiceBase_HandleAlreadyInUseArgumentException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _asyncServiceCompletedEventArgs_InvalidOperationDueToCancelException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _asyncServiceCompletedEventArgs_InvalidOperationDueToErrorException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _authenticationFailedResponse_InvalidAccessToUserPropertyException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _changeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneByReflection_NoString_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneByReflection_StackCloneNotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneDictionary_ValueShouldNotBeNull_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneList_CloningGenericCollection_NotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneList_ExpectedEnumerable_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneList_ExpectedIList_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneList_ExpectedThatValueIsWritable_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneList_ObjectNotAnArray;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _cloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _innerListIsNotGenericListException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _objectModelBase_ICollectionTypeNotComparedException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _objectModelBase_NonBooleanTokenFoundException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _objectModelBase_NonNumericalTokenFoundException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _propertyHelper_InvalidPropertyExpressionException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _propertyIsNotDefinedOnTypeException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraArgumentException_CompleteFormat;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraArgumentException_ParameterFormat;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraObservableCollection_PropertyDoesNotExistException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraObservableCollection_WrongTypeArgumentException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraObservableList_InvalidPropertyNameException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraObservableTransactionalList_CalledBeginTransactionTwiceException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _ralsatraObservableTransactionalList_CalledEndTransactionTwiceException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _remoteStateMonitorController_AddEventReturnedNull;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _remoteStateMonitorController_StartRunReturnedNull;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _serviceUserAuthenticationService_RALSATRAServiceUser;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _serviceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _sessionController_CannotCheckRightsException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _sessionController_CannotEndSessionException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _sessionController_CannotStartNewSessionException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _sessionController_CannotUnlockSessionException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _sessionController_NoActiveSessionException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _timeoutTimer_TimerAlreadyStartedException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _timeoutTimer_TimerNotStartedException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _transferObjectBase_CreateReferenceValidatorFailed;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _user_NoRolesAreDefinedException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _validationBase_NoMessageForValidationKeyFoundException;
            
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _xmlSignatureService_InvalidXmlDocumentNoRootElementFound;
            
            public MessageKeys() {
            }
            
            static MessageKeys() {
                _asyncServiceBase_HandleAlreadyInUseArgumentException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.AsyncServiceBase_HandleAlreadyInUseArgumentException, 1120000);
                _asyncServiceCompletedEventArgs_InvalidOperationDueToCancelException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.AsyncServiceCompletedEventArgs_InvalidOperationDueToCancelException, 1120001);
                _asyncServiceCompletedEventArgs_InvalidOperationDueToErrorException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.AsyncServiceCompletedEventArgs_InvalidOperationDueToErrorException, 1120002);
                _authenticationFailedResponse_InvalidAccessToUserPropertyException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.AuthenticationFailedResponse_InvalidAccessToUserPropertyException, 1120003);
                _changeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_ = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ChangeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_, 1120004);
                _cloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception, 1120041);
                _cloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception, 1120032);
                _cloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception, 1120029);
                _cloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception, 1120030);
                _cloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception, 1120031);
                _cloneBase_CloneByReflection_NoString_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneByReflection_NoString_Exception, 1120027);
                _cloneBase_CloneByReflection_StackCloneNotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneByReflection_StackCloneNotSupported_Exception, 1120028);
                _cloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception, 1120039);
                _cloneBase_CloneDictionary_ValueShouldNotBeNull_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneDictionary_ValueShouldNotBeNull_Exception, 1120040);
                _cloneBase_CloneList_CloningGenericCollection_NotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneList_CloningGenericCollection_NotSupported_Exception, 1120036);
                _cloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception, 1120037);
                _cloneBase_CloneList_ExpectedEnumerable_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneList_ExpectedEnumerable_Exception, 1120033);
                _cloneBase_CloneList_ExpectedIList_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneList_ExpectedIList_Exception, 1120034);
                _cloneBase_CloneList_ExpectedThatValueIsWritable_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneList_ExpectedThatValueIsWritable_Exception, 1120035);
                _cloneBase_CloneList_ObjectNotAnArray = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneList_ObjectNotAnArray, 1120044);
                _cloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.CloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception, 1120038);
                _innerListIsNotGenericListException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.InnerListIsNotGenericListException, 1120005);
                _objectModelBase_ICollectionTypeNotComparedException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ObjectModelBase_ICollectionTypeNotComparedException, 1120006);
                _objectModelBase_NonBooleanTokenFoundException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ObjectModelBase_NonBooleanTokenFoundException, 1120007);
                _objectModelBase_NonNumericalTokenFoundException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ObjectModelBase_NonNumericalTokenFoundException, 1120008);
                _propertyHelper_InvalidPropertyExpressionException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.PropertyHelper_InvalidPropertyExpressionException, 1120009);
                _propertyIsNotDefinedOnTypeException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.PropertyIsNotDefinedOnTypeException, 1120010);
                _ralsatraArgumentException_CompleteFormat = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RalsatraArgumentException_CompleteFormat, 1120011);
                _ralsatraArgumentException_ParameterFormat = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RalsatraArgumentException_ParameterFormat, 1120012);
                _ralsatraObservableCollection_PropertyDoesNotExistException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RalsatraObservableCollection_PropertyDoesNotExistException, 1120013);
                _ralsatraObservableCollection_WrongTypeArgumentException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RalsatraObservableCollection_WrongTypeArgumentException, 1120014);
                _ralsatraObservableList_InvalidPropertyNameException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RalsatraObservableList_InvalidPropertyNameException, 1120015);
                _ralsatraObservableTransactionalList_CalledBeginTransactionTwiceException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RalsatraObservableTransactionalList_CalledBeginTransactionTwiceException, 1120016);
                _ralsatraObservableTransactionalList_CalledEndTransactionTwiceException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RalsatraObservableTransactionalList_CalledEndTransactionTwiceException, 1120017);
                _remoteStateMonitorController_AddEventReturnedNull = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RemoteStateMonitorController_AddEventReturnedNull, 1120047);
                _remoteStateMonitorController_StartRunReturnedNull = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.RemoteStateMonitorController_StartRunReturnedNull, 1120048);
                _serviceUserAuthenticationService_RALSATRAServiceUser = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ServiceUserAuthenticationService_RALSATRAServiceUser, 1120045);
                _serviceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ServiceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed, 1120046);
                _sessionController_CannotCheckRightsException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.SessionController_CannotCheckRightsException, 1120018);
                _sessionController_CannotEndSessionException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.SessionController_CannotEndSessionException, 1120019);
                _sessionController_CannotStartNewSessionException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.SessionController_CannotStartNewSessionException, 1120020);
                _sessionController_CannotUnlockSessionException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.SessionController_CannotUnlockSessionException, 1120021);
                _sessionController_NoActiveSessionException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.SessionController_NoActiveSessionException, 1120022);
                _timeoutTimer_TimerAlreadyStartedException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.TimeoutTimer_TimerAlreadyStartedException, 1120023);
                _timeoutTimer_TimerNotStartedException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.TimeoutTimer_TimerNotStartedException, 1120024);
                _transferObjectBase_CreateReferenceValidatorFailed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.TransferObjectBase_CreateReferenceValidatorFailed, 1120042);
                _user_NoRolesAreDefinedException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.User_NoRolesAreDefinedException, 1120025);
                _validationBase_NoMessageForValidationKeyFoundException = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.ValidationBase_NoMessageForValidationKeyFoundException, 1120026);
                _xmlSignatureService_InvalidXmlDocumentNoRootElementFound = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, ResourceNames.XmlSignatureService_InvalidXmlDocumentNoRootElementFound, 1120043);
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AsyncServiceBase_HandleAlreadyInUseArgumentException {
                get {
                    return _asyncServiceBase_HandleAlreadyInUseArgumentException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AsyncServiceCompletedEventArgs_InvalidOperationDueToCancelException {
                get {
                    return _asyncServiceCompletedEventArgs_InvalidOperationDueToCancelException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AsyncServiceCompletedEventArgs_InvalidOperationDueToErrorException {
                get {
                    return _asyncServiceCompletedEventArgs_InvalidOperationDueToErrorException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AuthenticationFailedResponse_InvalidAccessToUserPropertyException {
                get {
                    return _authenticationFailedResponse_InvalidAccessToUserPropertyException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ChangeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_ {
                get {
                    return _changeObserver_Instance_CollectionChanged_Assert_that_CollectionChanged_is_not_received_from_unknown_instance_;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception {
                get {
                    return _cloneBase_CloneByReflection_CloningOfQueue_NotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception {
                get {
                    return _cloneBase_CloneByReflection_CloningProperty_IsNotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception {
                get {
                    return _cloneBase_CloneByReflection_CloningPropertyType_NotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception {
                get {
                    return _cloneBase_CloneByReflection_CloningPropertyType_UnknownInterface_NotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception {
                get {
                    return _cloneBase_CloneByReflection_CloningViaICloneable_NotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneByReflection_NoString_Exception {
                get {
                    return _cloneBase_CloneByReflection_NoString_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneByReflection_StackCloneNotSupported_Exception {
                get {
                    return _cloneBase_CloneByReflection_StackCloneNotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception {
                get {
                    return _cloneBase_CloneDictionary_ExpectedImplementationOfIDictionary_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneDictionary_ValueShouldNotBeNull_Exception {
                get {
                    return _cloneBase_CloneDictionary_ValueShouldNotBeNull_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneList_CloningGenericCollection_NotSupported_Exception {
                get {
                    return _cloneBase_CloneList_CloningGenericCollection_NotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception {
                get {
                    return _cloneBase_CloneList_CloningOfVariousGenericCollectionTypes_NotSupported_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneList_ExpectedEnumerable_Exception {
                get {
                    return _cloneBase_CloneList_ExpectedEnumerable_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneList_ExpectedIList_Exception {
                get {
                    return _cloneBase_CloneList_ExpectedIList_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneList_ExpectedThatValueIsWritable_Exception {
                get {
                    return _cloneBase_CloneList_ExpectedThatValueIsWritable_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneList_ObjectNotAnArray {
                get {
                    return _cloneBase_CloneList_ObjectNotAnArray;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception {
                get {
                    return _cloneBase_CloneList_UnkownType_ShouldNeverHappen_Exception;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey InnerListIsNotGenericListException {
                get {
                    return _innerListIsNotGenericListException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ObjectModelBase_ICollectionTypeNotComparedException {
                get {
                    return _objectModelBase_ICollectionTypeNotComparedException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ObjectModelBase_NonBooleanTokenFoundException {
                get {
                    return _objectModelBase_NonBooleanTokenFoundException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ObjectModelBase_NonNumericalTokenFoundException {
                get {
                    return _objectModelBase_NonNumericalTokenFoundException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey PropertyHelper_InvalidPropertyExpressionException {
                get {
                    return _propertyHelper_InvalidPropertyExpressionException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey PropertyIsNotDefinedOnTypeException {
                get {
                    return _propertyIsNotDefinedOnTypeException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraArgumentException_CompleteFormat {
                get {
                    return _ralsatraArgumentException_CompleteFormat;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraArgumentException_ParameterFormat {
                get {
                    return _ralsatraArgumentException_ParameterFormat;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraObservableCollection_PropertyDoesNotExistException {
                get {
                    return _ralsatraObservableCollection_PropertyDoesNotExistException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraObservableCollection_WrongTypeArgumentException {
                get {
                    return _ralsatraObservableCollection_WrongTypeArgumentException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraObservableList_InvalidPropertyNameException {
                get {
                    return _ralsatraObservableList_InvalidPropertyNameException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraObservableTransactionalList_CalledBeginTransactionTwiceException {
                get {
                    return _ralsatraObservableTransactionalList_CalledBeginTransactionTwiceException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraObservableTransactionalList_CalledEndTransactionTwiceException {
                get {
                    return _ralsatraObservableTransactionalList_CalledEndTransactionTwiceException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoteStateMonitorController_AddEventReturnedNull {
                get {
                    return _remoteStateMonitorController_AddEventReturnedNull;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoteStateMonitorController_StartRunReturnedNull {
                get {
                    return _remoteStateMonitorController_StartRunReturnedNull;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ServiceUserAuthenticationService_RALSATRAServiceUser {
                get {
                    return _serviceUserAuthenticationService_RALSATRAServiceUser;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ServiceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed {
                get {
                    return _serviceUserAuthenticationService_RALSATRAServiceUserAuthenticationFailed;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_CannotCheckRightsException {
                get {
                    return _sessionController_CannotCheckRightsException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_CannotEndSessionException {
                get {
                    return _sessionController_CannotEndSessionException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_CannotStartNewSessionException {
                get {
                    return _sessionController_CannotStartNewSessionException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_CannotUnlockSessionException {
                get {
                    return _sessionController_CannotUnlockSessionException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_NoActiveSessionException {
                get {
                    return _sessionController_NoActiveSessionException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TimeoutTimer_TimerAlreadyStartedException {
                get {
                    return _timeoutTimer_TimerAlreadyStartedException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TimeoutTimer_TimerNotStartedException {
                get {
                    return _timeoutTimer_TimerNotStartedException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TransferObjectBase_CreateReferenceValidatorFailed {
                get {
                    return _transferObjectBase_CreateReferenceValidatorFailed;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey User_NoRolesAreDefinedException {
                get {
                    return _user_NoRolesAreDefinedException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ValidationBase_NoMessageForValidationKeyFoundException {
                get {
                    return _validationBase_NoMessageForValidationKeyFoundException;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey XmlSignatureService_InvalidXmlDocumentNoRootElementFound {
                get {
                    return _xmlSignatureService_InvalidXmlDocumentNoRootElementFound;
                }
            }
        }
    }
}

#define CODE_ANALYSIS

namespace Ralsatra.ApplicationFramework.Foundation.Resources {
    using System.Reflection;
    
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    public class Messages {
        
        private static global::System.Resources.ResourceManager resourceManager;
        
        private static object internalSyncObject;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages() {
        }
        
        public static object InternalSyncObject {
            get {
                if ((internalSyncObject == null)) {
                    System.Threading.Interlocked.CompareExchange(ref internalSyncObject, new object(), null);
                }
                return internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceManager == null)) {
                    object syncObject;
                    System.Threading.Monitor.Enter(syncObject = InternalSyncObject);
                    try {
                        if ((resourceManager == null)) {
                            System.Threading.Interlocked.Exchange<System.Resources.ResourceManager>(ref resourceManager, new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.Foundation.Resources.Messages", typeof(Messages).Assembly));
                        }
                    }
                    finally { System.Threading.Monitor.Exit(syncObject); }
                }
                return resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ServiceUserKey {
            get {
                return ResourceManager.GetString("ServiceUserKey", resourceCulture);
            }
        }
        
        public static string Enum_UserAccountStatus_Activated {
            get {
                return ResourceManager.GetString("Enum_UserAccountStatus_Activated", resourceCulture);
            }
        }
        
        public static string Enum_UserAccountStatus_Deactivated {
            get {
                return ResourceManager.GetString("Enum_UserAccountStatus_Deactivated", resourceCulture);
            }
        }
        
        public static string QiasymphonySignerService_FileNotFound {
            get {
                return ResourceManager.GetString("QiasymphonySignerService_FileNotFound", resourceCulture);
            }
        }
        
        public static string QiasymphonySignerService_InvalidSignature {
            get {
                return ResourceManager.GetString("QiasymphonySignerService_InvalidSignature", resourceCulture);
            }
        }
        
        public static string QiasymphonySignerService_InvalidXmlData {
            get {
                return ResourceManager.GetString("QiasymphonySignerService_InvalidXmlData", resourceCulture);
            }
        }
        
        public static string QiasymphonySignerService_SignatureNotFound {
            get {
                return ResourceManager.GetString("QiasymphonySignerService_SignatureNotFound", resourceCulture);
            }
        }
        
        public static string QiasymphonySignerService_UnauthorizedAccess {
            get {
                return ResourceManager.GetString("QiasymphonySignerService_UnauthorizedAccess", resourceCulture);
            }
        }
        
        public static string Role_ExpiryTimeHasToBeGreaterThanZero_Validation {
            get {
                return ResourceManager.GetString("Role_ExpiryTimeHasToBeGreaterThanZero_Validation", resourceCulture);
            }
        }
        
        public static string SessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg {
            get {
                return ResourceManager.GetString("SessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg", resourceCulture);
            }
        }
        
        public static string SessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg {
            get {
                return ResourceManager.GetString("SessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg", resourceCulture);
            }
        }
        
        public static string SessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg {
            get {
                return ResourceManager.GetString("SessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_E" +
                        "rrorMsg", resourceCulture);
            }
        }
        
        public static string User_AtLeastOneRoleHasToBeDefined_Validation {
            get {
                return ResourceManager.GetString("User_AtLeastOneRoleHasToBeDefined_Validation", resourceCulture);
            }
        }
        
        public static string XmlSignatureService_MoreThanOneSignatureFoundException {
            get {
                return ResourceManager.GetString("XmlSignatureService_MoreThanOneSignatureFoundException", resourceCulture);
            }
        }
        
        public static string XmlSignatureService_NoSignatureFoundException {
            get {
                return ResourceManager.GetString("XmlSignatureService_NoSignatureFoundException", resourceCulture);
            }
        }
        
        public class ResourceNames {
            
            public const string ServiceUserKey = "ServiceUserKey";
            
            public const string Enum_UserAccountStatus_Activated = "Enum_UserAccountStatus_Activated";
            
            public const string Enum_UserAccountStatus_Deactivated = "Enum_UserAccountStatus_Deactivated";
            
            public const string QiasymphonySignerService_FileNotFound = "QiasymphonySignerService_FileNotFound";
            
            public const string QiasymphonySignerService_InvalidSignature = "QiasymphonySignerService_InvalidSignature";
            
            public const string QiasymphonySignerService_InvalidXmlData = "QiasymphonySignerService_InvalidXmlData";
            
            public const string QiasymphonySignerService_SignatureNotFound = "QiasymphonySignerService_SignatureNotFound";
            
            public const string QiasymphonySignerService_UnauthorizedAccess = "QiasymphonySignerService_UnauthorizedAccess";
            
            public const string Role_ExpiryTimeHasToBeGreaterThanZero_Validation = "Role_ExpiryTimeHasToBeGreaterThanZero_Validation";
            
            public const string SessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg = "SessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg";
            
            public const string SessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg = "SessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg";
            
            public const string SessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg = "SessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg";
            
            public const string User_AtLeastOneRoleHasToBeDefined_Validation = "User_AtLeastOneRoleHasToBeDefined_Validation";
            
            public const string XmlSignatureService_MoreThanOneSignatureFoundException = "XmlSignatureService_MoreThanOneSignatureFoundException";
            
            public const string XmlSignatureService_NoSignatureFoundException = "XmlSignatureService_NoSignatureFoundException";

            public ResourceNames() {
            }
        }
        
        public class MessageKeys {
            static MessageKeys() {
                serviceUserKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "ServiceUserKey", 1160000);
                enum_UserAccountStatus_Activated = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "Enum_UserAccountStatus_Activated", 1110003);
                enum_UserAccountStatus_Deactivated = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "Enum_UserAccountStatus_Deactivated", 1110004);
                qiasymphonySignerService_FileNotFound = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "QiasymphonySignerService_FileNotFound", 1110009);
                qiasymphonySignerService_InvalidSignature = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "QiasymphonySignerService_InvalidSignature", 1110011);
                qiasymphonySignerService_InvalidXmlData = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "QiasymphonySignerService_InvalidXmlData", 1110014);
                qiasymphonySignerService_SignatureNotFound = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "QiasymphonySignerService_SignatureNotFound", 1110012);
                qiasymphonySignerService_UnauthorizedAccess = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "QiasymphonySignerService_UnauthorizedAccess", 1110010);
                role_ExpiryTimeHasToBeGreaterThanZero_Validation = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "Role_ExpiryTimeHasToBeGreaterThanZero_Validation", 1110005);
                sessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "SessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg", 1110000);
                sessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "SessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg", 1110001);
                sessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "SessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg", 1110002);
                user_AtLeastOneRoleHasToBeDefined_Validation = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "User_AtLeastOneRoleHasToBeDefined_Validation", 1110006);
                xmlSignatureService_MoreThanOneSignatureFoundException = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "XmlSignatureService_MoreThanOneSignatureFoundException", 1110008);
                xmlSignatureService_NoSignatureFoundException = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "XmlSignatureService_NoSignatureFoundException", 1110007);
            }

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey serviceUserKey;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey enum_UserAccountStatus_Activated;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey enum_UserAccountStatus_Deactivated;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey qiasymphonySignerService_FileNotFound;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey qiasymphonySignerService_InvalidSignature;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey qiasymphonySignerService_InvalidXmlData;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey qiasymphonySignerService_SignatureNotFound;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey qiasymphonySignerService_UnauthorizedAccess;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey role_ExpiryTimeHasToBeGreaterThanZero_Validation;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey sessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey sessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey sessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey user_AtLeastOneRoleHasToBeDefined_Validation;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey xmlSignatureService_MoreThanOneSignatureFoundException;

            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey xmlSignatureService_NoSignatureFoundException;

            public MessageKeys() {
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ServiceUserKey {
                get {
                    return serviceUserKey;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_UserAccountStatus_Activated {
                get {
                    return enum_UserAccountStatus_Activated;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_UserAccountStatus_Deactivated {
                get {
                    return enum_UserAccountStatus_Deactivated;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey QiasymphonySignerService_FileNotFound {
                get {
                    return qiasymphonySignerService_FileNotFound;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey QiasymphonySignerService_InvalidSignature {
                get {
                    return qiasymphonySignerService_InvalidSignature;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey QiasymphonySignerService_InvalidXmlData {
                get {
                    return qiasymphonySignerService_InvalidXmlData;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey QiasymphonySignerService_SignatureNotFound {
                get {
                    return qiasymphonySignerService_SignatureNotFound;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey QiasymphonySignerService_UnauthorizedAccess {
                get {
                    return qiasymphonySignerService_UnauthorizedAccess;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Role_ExpiryTimeHasToBeGreaterThanZero_Validation {
                get {
                    return role_ExpiryTimeHasToBeGreaterThanZero_Validation;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg {
                get {
                    return sessionController_AuthenticationError_InvalidUserNameOrPassword_ErrorMsg;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg {
                get {
                    return sessionController_AuthenticationError_NoAuthorizationForMode_ErrorMsg;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg {
                get {
                    return sessionController_AuthenticationError_TooManyFailedAttemptsOrUserIsDeactivated_ErrorMsg;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey User_AtLeastOneRoleHasToBeDefined_Validation {
                get {
                    return user_AtLeastOneRoleHasToBeDefined_Validation;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey XmlSignatureService_MoreThanOneSignatureFoundException {
                get {
                    return xmlSignatureService_MoreThanOneSignatureFoundException;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey XmlSignatureService_NoSignatureFoundException {
                get {
                    return xmlSignatureService_NoSignatureFoundException;
                }
            }
        }
    }
}

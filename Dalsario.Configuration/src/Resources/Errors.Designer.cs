using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Dalsario.Configuration.Resources
{
    [GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0"), DebuggerNonUserCode, SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Errors
    {
        public class MessageKeys
        {
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _afterFailedLoginKey;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _portRangeKey;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _portKey;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _smtpPasswordKey;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _smtpServerAddressKey;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _smtpUserKey;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _standardExportPathKey;

            static MessageKeys()
            {
                _afterFailedLoginKey = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, IntegrityChecker.StringTable.GetString(2776), 1410007);
                _portRangeKey = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, IntegrityChecker.StringTable.GetString(2870), 1410002);
                _portKey = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, IntegrityChecker.StringTable.GetString(2950), 1410001);
                _smtpPasswordKey = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, IntegrityChecker.StringTable.GetString(3020), 1410004);
                _smtpServerAddressKey = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, IntegrityChecker.StringTable.GetString(3106), 1410000);
                _smtpUserKey = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, IntegrityChecker.StringTable.GetString(3202), 1410003);
                _standardExportPathKey = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Errors.ResourceManager, IntegrityChecker.StringTable.GetString(3280), 1410009);
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailSettings_AfterFailedLogin_validation_msg
            {
                get
                {
                    return MessageKeys._afterFailedLoginKey;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailSettings_Port_RangeValidation_msg
            {
                get
                {
                    return MessageKeys._portRangeKey;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailSettings_Port_validation_msg
            {
                get
                {
                    return MessageKeys._portKey;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailSettings_SMTPPassword_validation_msg
            {
                get
                {
                    return MessageKeys._smtpPasswordKey;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailSettings_SMTPServerAddress_validation_msg
            {
                get
                {
                    return MessageKeys._smtpServerAddressKey;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailSettings_SMTPUser_validation_msg
            {
                get
                {
                    return MessageKeys._smtpUserKey;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EmailSettings_StandardExportPath_Validation_msg
            {
                get
                {
                    return MessageKeys._standardExportPathKey;
                }
            }
        }

        public class ResourceNames
        {
            public const string EmailSettings_AfterFailedLogin_validation_msg = "EmailSettings_AfterFailedLogin_validation_msg";
            public const string EmailSettings_Port_RangeValidation_msg = "EmailSettings_Port_RangeValidation_msg";
            public const string EmailSettings_Port_validation_msg = "EmailSettings_Port_validation_msg";
            public const string EmailSettings_SMTPPassword_validation_msg = "EmailSettings_SMTPPassword_validation_msg";
            public const string EmailSettings_SMTPServerAddress_validation_msg = "EmailSettings_SMTPServerAddress_validation_msg";
            public const string EmailSettings_SMTPUser_validation_msg = "EmailSettings_SMTPUser_validation_msg";
            public const string EmailSettings_StandardExportPath_Validation_msg = "EmailSettings_StandardExportPath_Validation_msg";
        }

        private static ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static CultureInfo _resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Errors()
        {
        }

        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(Errors._internalSyncObject, null))
                {
                    Interlocked.CompareExchange(ref Errors._internalSyncObject, new object(), (object)null);
                }
                return Errors._internalSyncObject;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals((object)Errors._resourceManager, (object)null))
                {
                    Monitor.Enter(Errors.InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals((object)Errors._resourceManager, (object)null)) Interlocked.Exchange<ResourceManager>(ref Errors._resourceManager, new ResourceManager("Dalsario.Configuration.Resources.Errors", typeof(Errors).Assembly));
                    }
                    finally
                    {
                        Monitor.Exit(Errors.InternalSyncObject);
                    }
                }
                return Errors._resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return Errors._resourceCulture;
            }
            set
            {
                Errors._resourceCulture = value;
            }
        }

        public static string EmailSettings_AfterFailedLogin_validation_msg
        {
            get
            {
                return ResourceManager.GetString(IntegrityChecker.StringTable.GetString(2776), _resourceCulture);
            }
        }

        public static string EmailSettings_Port_RangeValidation_msg
        {
            get
            {
                return ResourceManager.GetString(IntegrityChecker.StringTable.GetString(2870), _resourceCulture);
            }
        }

        public static string EmailSettings_Port_validation_msg
        {
            get
            {
                return ResourceManager.GetString(IntegrityChecker.StringTable.GetString(2950), _resourceCulture);
            }
        }

        public static string EmailSettings_SMTPPassword_validation_msg
        {
            get
            {
                return ResourceManager.GetString(IntegrityChecker.StringTable.GetString(3020), _resourceCulture);
            }
        }

        public static string EmailSettings_SMTPServerAddress_validation_msg
        {
            get
            {
                return ResourceManager.GetString(IntegrityChecker.StringTable.GetString(3106), _resourceCulture);
            }
        }

        public static string EmailSettings_SMTPUser_validation_msg
        {
            get
            {
                return ResourceManager.GetString(IntegrityChecker.StringTable.GetString(3202), _resourceCulture);
            }
        }

        public static string EmailSettings_StandardExportPath_Validation_msg
        {
            get
            {
                return ResourceManager.GetString(IntegrityChecker.StringTable.GetString(3280), _resourceCulture);
            }
        }
    }
}

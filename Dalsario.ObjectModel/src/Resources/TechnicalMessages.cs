#define CODE_ANALYSIS

namespace Dalsario.ObjectModel.Resources
{
    using global::Ralsatra.ApplicationFramework.Internationalization;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Threading;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [DebuggerNonUserCode]
    public class TechnicalMessages
    {
        private static ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static CultureInfo _resourceCulture;

        /// <summary>
        ///   Initializes a new instance of the <see cref="TechnicalMessages" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TechnicalMessages()
        {
        }

        /// <summary>
        /// Gets the internal sync object used when loading the resources.
        /// </summary>
        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }

                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
#pragma warning disable PhysicalSource
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("Dalsario.ObjectModel.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly));
#pragma warning restore PhysicalSource
                        }
                    }
                    finally
                    {
                        Monitor.Exit(InternalSyncObject);
                    }
                }

                return _resourceManager;
            }
        }

        /// <summary>
        ///   Gets or sets the culture used for the lookup.
        /// </summary>
        /// <value>The culture.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }

            set
            {
                _resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized message string similar to 'Unsupported validator type: '{0}''.
        /// </summary>
        public static string UnsupportedValidatorType
        {
            get
            {
                return ResourceManager.GetString((global::Dalsario.ObjectModel.Resources.TechnicalMessages.ResourceNames.UnsupportedValidatorType), _resourceCulture);
            }
        }

        /// <summary>
        /// Defines message key objects for the resource file.
        /// </summary>
        public class MessageKeys
        {
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _UnsupportedValidatorType = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, global::Dalsario.ObjectModel.Resources.TechnicalMessages.ResourceNames.UnsupportedValidatorType, 240000);

            /// <summary>
            ///   Gets the message key for TechnicalMessages.UnsupportedValidatorType resource string.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UnsupportedValidatorType
            {
                get
                {
                    return _UnsupportedValidatorType;
                }
            }
        }

        /// <summary>
        /// Defines resource name constants.
        /// </summary>
        /// <remarks>
        ///   Use these constants to make references robust against typos and removal of resource strings.
        /// </remarks>
        public class ResourceNames
        {
            /// <summary>
            ///   The resource name 'UnsupportedValidatorType'.
            /// </summary>
            public const string UnsupportedValidatorType = "UnsupportedValidatorType";
        }
    }
}

internal class ILLicenseModule
{
#pragma warning disable 169

    /// <summary>
    ///   Initializes a new instance of the <see cref="ILLicenseModule" /> class.
    /// </summary>
    public ILLicenseModule()
    {
        // Nothing to do in this instance.
    }

#pragma warning restore 169
}

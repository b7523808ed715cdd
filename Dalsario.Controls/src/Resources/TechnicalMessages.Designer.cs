namespace Dalsario.Controls.Resources
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using System.Resources;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;
    using System.ComponentModel;
    
    ///<summary>
    /// TechnicalMessages.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    public class TechnicalMessages
    {
        private static System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static System.Globalization.CultureInfo _resourceCulture;
        
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TechnicalMessages()
        { }
        
        /// <summary>
        /// Internal synchronization object.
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
        /// The ResourceManager instance holding the resource data.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("Dalsario.Controls.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly));
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// The culture to use when performing translations. Overrides CurrentCulture
        /// and CurrentUICulture during the lifetime of this class.
        /// </summary>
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
        ///  Looks up a localized string similar to The input value is not valid..
        /// </summary>
        public static string Input_Value_Not_Valid
        {
            get
            {
                return ResourceManager.GetString("Input_Value_Not_Valid", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to The input should not be smaller than {0} or bigger than {1}!.
        /// </summary>
        public static string ValueRange_Max_Min
        {
            get
            {
                return ResourceManager.GetString("ValueRange_Max_Min", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Message resources names.
        /// </summary>
        public class ResourceNames
        {
            
            /// <summary>
            /// Message resource key: "Input_Value_Not_Valid".
            /// </summary>
            public const string Input_Value_Not_Valid = "Input_Value_Not_Valid";
            
            /// <summary>
            /// Message resource key: "ValueRange_Max_Min".
            /// </summary>
            public const string ValueRange_Max_Min = "ValueRange_Max_Min";
        }
        
        /// <summary>
        /// Message auto-generated message keys.
        /// </summary>
        public class MessageKeys
        {
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey GLPJKEMKJIBNAFLIHADBLPFONELGAKJALECL;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey CFANEIFLCPAOIALEFPJMIOJJHJFLMAJNNOBB;

            static MessageKeys()
            {
//  The input value is not valid.
GLPJKEMKJIBNAFLIHADBLPFONELGAKJALECL = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "Input_Value_Not_Valid", 1560000);

//  The input should not be smaller than {0} or bigger than {1}!
CFANEIFLCPAOIALEFPJMIOJJHJFLMAJNNOBB = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(TechnicalMessages.ResourceManager, "ValueRange_Max_Min", 1560001);
            }

            /// <summary>
            /// Message key for resource: "Input_Value_Not_Valid".
            /// <br/>  The input value is not valid.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Input_Value_Not_Valid => GLPJKEMKJIBNAFLIHADBLPFONELGAKJALECL;

            /// <summary>
            /// Message key for resource: "ValueRange_Max_Min".
            /// <br />  The input should not be smaller than {0} or bigger than {1}!
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ValueRange_Max_Min => CFANEIFLCPAOIALEFPJMIOJJHJFLMAJNNOBB;
        }
    }
}

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Resources
{
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Labels
    {
        private static System.Resources.ResourceManager resourceMan;
        private static object resourceManLock;
        private static System.Globalization.CultureInfo resourceCulture;
        
        public Labels()
        {
        }

        
        public static object InternalSyncObject
        {
            get
            {
                if ((resourceManLock == null))
                {
                    object tmpNewObject = new object();
                    global::System.Threading.Interlocked.CompareExchange(ref resourceManLock, tmpNewObject, null);
                }
                return resourceManLock;
            }
        }

        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(resourceMan, null))
                        {
                            System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Resources.Labels", typeof(Labels).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref resourceMan, temp);
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return resourceMan;
            }
        }

        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        
        public static string CopyAnalysisParametersView_CopySettingsTo
        {
            get
            {
                return ResourceManager.GetString("CopyAnalysisParametersView_CopySettingsTo", resourceCulture);
            }
        }
        
        public static string CopyAnalysisParametersView_Ok
        {
            get
            {
                return ResourceManager.GetString("CopyAnalysisParametersView_Ok", resourceCulture);
            }
        }
        
        public static string CopyAnalysisParametersView_OkButton_Disable_Tooltip
        {
            get
            {
                return ResourceManager.GetString("CopyAnalysisParametersView_OkButton_Disable_Tooltip", resourceCulture);
            }
        }
        
        public static string DisplayName_CopyAnalysisParametersViewModel
        {
            get
            {
                return ResourceManager.GetString("DisplayName_CopyAnalysisParametersViewModel", resourceCulture);
            }
        }
        
        public class ResourceNames
        {
            
            /// <summary>
            ///   Represents the string resource with the name 'CopyAnalysisParametersView_CopySettingsTo'.
            /// </summary>
            public const string CopyAnalysisParametersView_CopySettingsTo = "CopyAnalysisParametersView_CopySettingsTo";
            
            /// <summary>
            ///   Represents the string resource with the name 'CopyAnalysisParametersView_Ok'.
            /// </summary>
            public const string CopyAnalysisParametersView_Ok = "CopyAnalysisParametersView_Ok";
            
            /// <summary>
            ///   Represents the string resource with the name 'CopyAnalysisParametersView_OkButton_Disable_Tooltip'.
            /// </summary>
            public const string CopyAnalysisParametersView_OkButton_Disable_Tooltip = "CopyAnalysisParametersView_OkButton_Disable_Tooltip";
            
            /// <summary>
            ///   Represents the string resource with the name 'DisplayName_CopyAnalysisParametersViewModel'.
            /// </summary>
            public const string DisplayName_CopyAnalysisParametersViewModel = "DisplayName_CopyAnalysisParametersViewModel";
        }
        
        public class MessageKeys
        {
            
            #region Static Fields
            
            private static readonly MessageKey _copyAnalysisParametersView_CopySettingsTo = new MessageKey(Labels.ResourceManager, ResourceNames.CopyAnalysisParametersView_CopySettingsTo, 20177000);
            private static readonly MessageKey _copyAnalysisParametersView_Ok = new MessageKey(Labels.ResourceManager, ResourceNames.CopyAnalysisParametersView_Ok, 20177001);
            private static readonly MessageKey _copyAnalysisParametersView_OkButton_Disable_Tooltip = new MessageKey(Labels.ResourceManager, ResourceNames.CopyAnalysisParametersView_OkButton_Disable_Tooltip, 20177002);
            private static readonly MessageKey _displayName_CopyAnalysisParametersViewModel = new MessageKey(Labels.ResourceManager, ResourceNames.DisplayName_CopyAnalysisParametersViewModel, 20177003);
            
            #endregion
            
            #region Public Properties
            
            /// <summary>
            ///   Gets the MessageKey for the string resource with the name 'CopyAnalysisParametersView_CopySettingsTo'.
            /// </summary>
            public static MessageKey CopyAnalysisParametersView_CopySettingsTo
            {
                get
                {
                    return _copyAnalysisParametersView_CopySettingsTo;
                }
            }
            
            /// <summary>
            ///   Gets the MessageKey for the string resource with the name 'CopyAnalysisParametersView_Ok'.
            /// </summary>
            public static MessageKey CopyAnalysisParametersView_Ok
            {
                get
                {
                    return _copyAnalysisParametersView_Ok;
                }
            }
            
            /// <summary>
            ///   Gets the MessageKey for the string resource with the name 'CopyAnalysisParametersView_OkButton_Disable_Tooltip'.
            /// </summary>
            public static MessageKey CopyAnalysisParametersView_OkButton_Disable_Tooltip
            {
                get
                {
                    return _copyAnalysisParametersView_OkButton_Disable_Tooltip;
                }
            }
            
            /// <summary>
            ///   Gets the MessageKey for the string resource with the name 'DisplayName_CopyAnalysisParametersViewModel'.
            /// </summary>
            public static MessageKey DisplayName_CopyAnalysisParametersViewModel
            {
                get
                {
                    return _displayName_CopyAnalysisParametersViewModel;
                }
            }
            #endregion
        }
    }
}

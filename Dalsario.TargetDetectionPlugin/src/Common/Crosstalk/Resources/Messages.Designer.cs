namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Messages
    {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        #region PM review FDD 1, services for resources should be cached for better performance

        public Messages() { }

        /// <summary>
        /// Used to lock accesses to the resource manager instance.
        /// </summary>
        /// <remarks>
        /// Objects that are not usually shared across threads require that they handle that.
        /// In this case, we are generating locks ourselves for ResourceManager calls that are 
        /// inherently shared across threads.
        /// </remarks>
        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    // Lock the instance to prevent during multi-threaded situations
                    //
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        // NOTE: Check for the double-checked locking
                        //
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager,
                                new global::System.Resources.ResourceManager("Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Messages",
                                    typeof(Messages).Assembly));
                        }
                    }
                    finally
                    {
                        // Release the lock
                        //
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        #endregion

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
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
        ///   Looks up a localized string similar to Compensation factors already exist..
        /// </summary>
        public static string CoefficientFactorsAlreadySaved
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CoefficientFactorsAlreadySaved, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overwritten compensation factors for pair {0} with values targetCompensationFactor:{1}, referenceCompensationFactor:{2}, rSquared:{3}..
        /// </summary>
        public static string CoefficientFactorsSerializationService_CompensationFactor_overwritten
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CoefficientFactorsSerializationService_CompensationFactor_overwritten, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Removed compensation factors with Id {0}..
        /// </summary>
        public static string CoefficientFactorsSerializationService_CompensationFactor_removed
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CoefficientFactorsSerializationService_CompensationFactor_removed, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saved compensation factors set: name:{0}, bank:{1}, future usage:{2}, cycler:{3}, creator:{4}, description:{5}, number of factors:{6}..
        /// </summary>
        public static string CoefficientFactorsSerializationService_CompensationFactor_saved
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CoefficientFactorsSerializationService_CompensationFactor_saved, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No Crosstalk compensation.
        /// </summary>
        public static string CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No crosstalk compensation was calculated..
        /// </summary>
        public static string CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Combination not possible due to invalid/missing data..
        /// </summary>
        public static string CrosstalkSettingsView_CombinationNotPossible_tooltip
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CrosstalkSettingsView_CombinationNotPossible_tooltip, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You have unsaved changes, which will be lost on changing the analysis..
        /// </summary>
        public static string CrosstalkSettingsView_UnloadConfirmation
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.CrosstalkSettingsView_UnloadConfirmation, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete Confirmation.
        /// </summary>
        public static string LoadCompensationFactorsView_FactorsDeleteConfirmation_hdr
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.LoadCompensationFactorsView_FactorsDeleteConfirmation_hdr, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete the selected compensation factors?.
        /// </summary>
        public static string LoadCompensationFactorsView_FactorsDeleteConfirmation_wrn
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.LoadCompensationFactorsView_FactorsDeleteConfirmation_wrn, _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Only possible to exclude pairs.
        /// </summary>
        public static string SelectableCrosstalkPairContainer_Disable_tooltip
        {
            get
            {
                return ResourceManager.GetString(Resources.Messages.ResourceNames.SelectableCrosstalkPairContainer_Disable_tooltip, _resourceCulture);
            }
        }

        #region PM reviewt FDD 3, ResourceNames per resource
        /// <summary>
        ///   A class that contains all the resource names of this 
        ///   strongly typed resource class.
        /// </summary>
        public class ResourceNames
        {
            public const string CoefficientFactorsAlreadySaved = "CoefficientFactorsAlreadySaved";
            public const string CoefficientFactorsSerializationService_CompensationFactor_overwritten = "CoefficientFactorsSerializationService_CompensationFactor_overwritten";
            public const string CoefficientFactorsSerializationService_CompensationFactor_removed = "CoefficientFactorsSerializationService_CompensationFactor_removed";
            public const string CoefficientFactorsSerializationService_CompensationFactor_saved = "CoefficientFactorsSerializationService_CompensationFactor_saved";
            public const string CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption = "CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption";
            public const string CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg = "CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg";
            public const string CrosstalkSettingsView_CombinationNotPossible_tooltip = "CrosstalkSettingsView_CombinationNotPossible_tooltip";
            public const string CrosstalkSettingsView_UnloadConfirmation = "CrosstalkSettingsView_UnloadConfirmation";
            public const string LoadCompensationFactorsView_FactorsDeleteConfirmation_hdr = "LoadCompensationFactorsView_FactorsDeleteConfirmation_hdr";
            public const string LoadCompensationFactorsView_FactorsDeleteConfirmation_wrn = "LoadCompensationFactorsView_FactorsDeleteConfirmation_wrn";
            public const string SelectableCrosstalkPairContainer_Disable_tooltip = "SelectableCrosstalkPairContainer_Disable_tooltip";
        }

        #endregion

        #region PM reviewt FDD 3, resource keys per resource
        /// <summary>
        ///   A class that contains all the resource keys of this 
        ///   strongly typed resource class.
        /// </summary>
        public class MessageKeys
        {
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _coefficientFactorsAlreadySaved;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _coefficientFactorsSerializationService_CompensationFactor_overwritten;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _coefficientFactorsSerializationService_CompensationFactor_removed;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _coefficientFactorsSerializationService_CompensationFactor_saved;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_CombinationNotPossible_tooltip;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _crosstalkSettingsView_UnloadConfirmation;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _loadCompensationFactorsView_FactorsDeleteConfirmation_hdr;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _loadCompensationFactorsView_FactorsDeleteConfirmation_wrn;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey _selectableCrosstalkPairContainer_Disable_tooltip;

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CoefficientFactorsAlreadySaved
            {
                get
                {
                    return _coefficientFactorsAlreadySaved;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CoefficientFactorsSerializationService_CompensationFactor_overwritten
            {
                get
                {
                    return _coefficientFactorsSerializationService_CompensationFactor_overwritten;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CoefficientFactorsSerializationService_CompensationFactor_removed
            {
                get
                {
                    return _coefficientFactorsSerializationService_CompensationFactor_removed;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CoefficientFactorsSerializationService_CompensationFactor_saved
            {
                get
                {
                    return _coefficientFactorsSerializationService_CompensationFactor_saved;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption
            {
                get
                {
                    return _crosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg
            {
                get
                {
                    return _crosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_CombinationNotPossible_tooltip
            {
                get
                {
                    return _crosstalkSettingsView_CombinationNotPossible_tooltip;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CrosstalkSettingsView_UnloadConfirmation
            {
                get
                {
                    return _crosstalkSettingsView_UnloadConfirmation;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadCompensationFactorsView_FactorsDeleteConfirmation_hdr
            {
                get
                {
                    return _loadCompensationFactorsView_FactorsDeleteConfirmation_hdr;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey LoadCompensationFactorsView_FactorsDeleteConfirmation_wrn
            {
                get
                {
                    return _loadCompensationFactorsView_FactorsDeleteConfirmation_wrn;
                }
            }

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SelectableCrosstalkPairContainer_Disable_tooltip
            {
                get
                {
                    return _selectableCrosstalkPairContainer_Disable_tooltip;
                }
            }
            static MessageKeys()
            {
                _coefficientFactorsAlreadySaved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CoefficientFactorsAlreadySaved, 20000003);
                _coefficientFactorsSerializationService_CompensationFactor_overwritten = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CoefficientFactorsSerializationService_CompensationFactor_overwritten, 20000008);
                _coefficientFactorsSerializationService_CompensationFactor_removed = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CoefficientFactorsSerializationService_CompensationFactor_removed, 20000009);
                _coefficientFactorsSerializationService_CompensationFactor_saved = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CoefficientFactorsSerializationService_CompensationFactor_saved, 20000006);
                _crosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption, 20000011);
                _crosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg, 20000012);
                _crosstalkSettingsView_CombinationNotPossible_tooltip = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CrosstalkSettingsView_CombinationNotPossible_tooltip, 20000010);
                _crosstalkSettingsView_UnloadConfirmation = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.CrosstalkSettingsView_UnloadConfirmation, 20000000);
                _loadCompensationFactorsView_FactorsDeleteConfirmation_hdr = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.LoadCompensationFactorsView_FactorsDeleteConfirmation_hdr, 20000001);
                _loadCompensationFactorsView_FactorsDeleteConfirmation_wrn = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.LoadCompensationFactorsView_FactorsDeleteConfirmation_wrn, 20000002);
                _selectableCrosstalkPairContainer_Disable_tooltip = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, Resources.Messages.ResourceNames.SelectableCrosstalkPairContainer_Disable_tooltip, 20000004);
            }
        }

        #endregion

    }
}

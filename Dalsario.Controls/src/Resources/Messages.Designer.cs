namespace Dalsario.Controls.Resources
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using System.Resources;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;
    using System.ComponentModel;
    
    ///<summary>
    /// Messages.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    public partial class Messages
    {
        private static System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static System.Globalization.CultureInfo _resourceCulture;
        
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages()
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
                            Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("Dalsario.Controls.Resources.Messages", typeof(Messages).Assembly));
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
        ///  Looks up a localized string similar to If you delete this phase, all the record / playback settings in this phase will also be deleted.	Do you want to delete this phase?  1 / 1 / 0 / 0.
        /// </summary>
        public static string DeletePhaseMessage
        {
            get
            {
                return ResourceManager.GetString("DeletePhaseMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Duration has to be at least {1} minutes and at maximum {2} minutes..
        /// </summary>
        public static string DurationValidationError_Format
        {
            get
            {
                return ResourceManager.GetString("DurationValidationError_Format", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to This channel is already used in {0}, if you edit it, all usages will be edited.	Do you want to continue? 1 / 0 / 0 / 10.
        /// </summary>
        public static string EditChannelViewModel_EditUsedChannelConfirmationMessage
        {
            get
            {
                return ResourceManager.GetString("EditChannelViewModel_EditUsedChannelConfirmationMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to This channel will be deleted.	Do you want to continue? 1 / 2 / 0 / 10.
        /// </summary>
        public static string EditChannelViewModel_RemoveChannelConfirmationMessage
        {
            get
            {
                return ResourceManager.GetString("EditChannelViewModel_RemoveChannelConfirmationMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to This channel is already used in {0}, all usage will also be deleted	Do you want to continue? 1 / 2 / 0 / 10.
        /// </summary>
        public static string EditChannelViewModel_RemoveUsedChannelConfirmationMessage
        {
            get
            {
                return ResourceManager.GetString("EditChannelViewModel_RemoveUsedChannelConfirmationMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to  The extended hold time of {2} will be added at the end of this phase..
        /// </summary>
        public static string Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded
        {
            get
            {
                return ResourceManager.GetString("Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to The shortened hold time of {2} will be added at the end of this phase..
        /// </summary>
        public static string Experiment_RunProfile_RunPhaseShortenHoldTimeAdded
        {
            get
            {
                return ResourceManager.GetString("Experiment_RunProfile_RunPhaseShortenHoldTimeAdded", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to {0} cycles, each with {1} of temperature change and target of {2} will be added at the end of this phase.
        /// </summary>
        public static string Experiment_RunProfile_RunPhaseTouchdownAdded
        {
            get
            {
                return ResourceManager.GetString("Experiment_RunProfile_RunPhaseTouchdownAdded", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to {0} cycles, each with {1} of temperature change and target of {2} will added at the end of this phase.
        /// </summary>
        public static string Experiment_RunProfile_RunPhaseTouchupAdded
        {
            get
            {
                return ResourceManager.GetString("Experiment_RunProfile_RunPhaseTouchupAdded", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to {0}x.
        /// </summary>
        public static string TouchDownViewModel_CycleAmount
        {
            get
            {
                return ResourceManager.GetString("TouchDownViewModel_CycleAmount", _resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to {0} °C.
        /// </summary>
        public static string TouchDownViewModel_TemperatureDelta
        {
            get
            {
                return ResourceManager.GetString("TouchDownViewModel_TemperatureDelta", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Message resources names.
        /// </summary>
        public class ResourceNames
        {
            
            /// <summary>
            /// Message resource key: "DeletePhaseMessage".
            /// </summary>
            public const string DeletePhaseMessage = "DeletePhaseMessage";
            
            /// <summary>
            /// Message resource key: "DurationValidationError_Format".
            /// </summary>
            public const string DurationValidationError_Format = "DurationValidationError_Format";
            
            /// <summary>
            /// Message resource key: "EditChannelViewModel_EditUsedChannelConfirmationMessage".
            /// </summary>
            public const string EditChannelViewModel_EditUsedChannelConfirmationMessage = "EditChannelViewModel_EditUsedChannelConfirmationMessage";
            
            /// <summary>
            /// Message resource key: "EditChannelViewModel_RemoveChannelConfirmationMessage".
            /// </summary>
            public const string EditChannelViewModel_RemoveChannelConfirmationMessage = "EditChannelViewModel_RemoveChannelConfirmationMessage";
            
            /// <summary>
            /// Message resource key: "EditChannelViewModel_RemoveUsedChannelConfirmationMessage".
            /// </summary>
            public const string EditChannelViewModel_RemoveUsedChannelConfirmationMessage = "EditChannelViewModel_RemoveUsedChannelConfirmationMessage";
            
            /// <summary>
            /// Message resource key: "Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded".
            /// </summary>
            public const string Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded = "Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded";
            
            /// <summary>
            /// Message resource key: "Experiment_RunProfile_RunPhaseShortenHoldTimeAdded".
            /// </summary>
            public const string Experiment_RunProfile_RunPhaseShortenHoldTimeAdded = "Experiment_RunProfile_RunPhaseShortenHoldTimeAdded";
            
            /// <summary>
            /// Message resource key: "Experiment_RunProfile_RunPhaseTouchdownAdded".
            /// </summary>
            public const string Experiment_RunProfile_RunPhaseTouchdownAdded = "Experiment_RunProfile_RunPhaseTouchdownAdded";
            
            /// <summary>
            /// Message resource key: "Experiment_RunProfile_RunPhaseTouchupAdded".
            /// </summary>
            public const string Experiment_RunProfile_RunPhaseTouchupAdded = "Experiment_RunProfile_RunPhaseTouchupAdded";
            
            /// <summary>
            /// Message resource key: "TouchDownViewModel_CycleAmount".
            /// </summary>
            public const string TouchDownViewModel_CycleAmount = "TouchDownViewModel_CycleAmount";
            
            /// <summary>
            /// Message resource key: "TouchDownViewModel_TemperatureDelta".
            /// </summary>
            public const string TouchDownViewModel_TemperatureDelta = "TouchDownViewModel_TemperatureDelta";
        }
        
        /// <summary>
        /// Message auto-generated message keys.
        /// </summary>
        public class MessageKeys
        {
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EFPFIMFPEAMGCLNDELMOKDEKJCMIOELOJEIL;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey KFPLPFMFPGMLMEEGLOIDCMNNGCIKPLPAAJLA;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey JAJPHLPPCKOENNABPIKBCMPNKBACFFJEAPJP;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey IACNNMAKIBKDGAPOGINOGCDKDCKIKNFGPACK;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey EKBLHIEFPEAJOEILCCIAPFIKABBNBKDJLDHO;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey KFHIDKLEHGJFNEAFLPAJKGMPANLILMLCPGDB;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey HLPEHOPCBOOJFDHDBLACCLADFNMPJECEPDOP;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey PJGBGNJPGGNDNDCNFKLCNGKDFOJLFLLACGLE;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey ELBHHKGOCAADHOONCENCDMOPHNGGIICJCLEG;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey KGKIMMPCDFJOKGGEFJMMFFILNNDMIEPLELMP;
            private static readonly Ralsatra.ApplicationFramework.Internationalization.MessageKey GGEIMHFPBEGOLECEAKECOHOOIAHAMILMDCAF;

            static MessageKeys()
            {
//  If you delete this phase, all the record / playback settings in this phase will also be deleted.\tDo you want to delete this phase?  1 / 1 / 0 / 0
EFPFIMFPEAMGCLNDELMOKDEKJCMIOELOJEIL = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "DeletePhaseMessage", 1460000);

//  Duration has to be at least {1} minutes and at maximum {2} minutes.
KFPLPFMFPGMLMEEGLOIDCMNNGCIKPLPAAJLA = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "DurationValidationError_Format", 1460001);

//  This channel is already used in {0}, if you edit it, all usages will be edited.\tDo you want to continue? 1 / 0 / 0 / 10
JAJPHLPPCKOENNABPIKBCMPNKBACFFJEAPJP = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "EditChannelViewModel_EditUsedChannelConfirmationMessage", 1460006);

//  This channel will be deleted.\tDo you want to continue? 1 / 2 / 0 / 10
IACNNMAKIBKDGAPOGINOGCDKDCKIKNFGPACK = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "EditChannelViewModel_RemoveChannelConfirmationMessage", 1460003);

//  This channel is already used in {0}, all usage will also be deleted\tDo you want to continue? 1 / 2 / 0 / 10
EKBLHIEFPEAJOEILCCIAPFIKABBNBKDJLDHO = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "EditChannelViewModel_RemoveUsedChannelConfirmationMessage", 1460005);

//  The extended hold time of {2} will be added at the end of this phase.
KFHIDKLEHGJFNEAFLPAJKGMPANLILMLCPGDB = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded", 1460009);

//  The shortened hold time of {2} will be added at the end of this phase.
HLPEHOPCBOOJFDHDBLACCLADFNMPJECEPDOP = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "Experiment_RunProfile_RunPhaseShortenHoldTimeAdded", 1460010);

//  {0} cycles, each with {1} of temperature change and target of {2} will be added at the end of this phase
PJGBGNJPGGNDNDCNFKLCNGKDFOJLFLLACGLE = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "Experiment_RunProfile_RunPhaseTouchdownAdded", 1460007);

//  {0} cycles, each with {1} of temperature change and target of {2} will added at the end of this phase
ELBHHKGOCAADHOONCENCDMOPHNGGIICJCLEG = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "Experiment_RunProfile_RunPhaseTouchupAdded", 1460008);

//  {0}x
KGKIMMPCDFJOKGGEFJMMFFILNNDMIEPLELMP = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "TouchDownViewModel_CycleAmount", 1460011);

//  {0} °C
GGEIMHFPBEGOLECEAKECOHOOIAHAMILMDCAF = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, "TouchDownViewModel_TemperatureDelta", 1460012);
            }

            /// <summary>
            /// Message key for resource: "DeletePhaseMessage".
            /// <br/>  If you delete this phase, all the record / playback settings in this phase will also be deleted.	Do you want to delete this phase?  1 / 1 / 0 / 0
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DeletePhaseMessage => EFPFIMFPEAMGCLNDELMOKDEKJCMIOELOJEIL;

            /// <summary>
            /// Message key for resource: "DurationValidationError_Format".
            /// <br />  Duration has to be at least {1} minutes and at maximum {2} minutes.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DurationValidationError_Format => KFPLPFMFPGMLMEEGLOIDCMNNGCIKPLPAAJLA;

            /// <summary>
            /// Message key for resource: "EditChannelViewModel_EditUsedChannelConfirmationMessage".
            /// <br />  This channel is already used in {0}, if you edit it, all usages will be edited.	Do you want to continue? 1 / 0 / 0 / 10
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelViewModel_EditUsedChannelConfirmationMessage => JAJPHLPPCKOENNABPIKBCMPNKBACFFJEAPJP;

            /// <summary>
            /// Message key for resource: "EditChannelViewModel_RemoveChannelConfirmationMessage".
            /// <br />  This channel will be deleted.	Do you want to continue? 1 / 2 / 0 / 10
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelViewModel_RemoveChannelConfirmationMessage => IACNNMAKIBKDGAPOGINOGCDKDCKIKNFGPACK;

            /// <summary>
            /// Message key for resource: "EditChannelViewModel_RemoveUsedChannelConfirmationMessage".
            /// <br />  This channel is already used in {0}, all usage will also be deleted	Do you want to continue? 1 / 2 / 0 / 10
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditChannelViewModel_RemoveUsedChannelConfirmationMessage => EKBLHIEFPEAJOEILCCIAPFIKABBNBKDJLDHO;

            /// <summary>
            /// Message key for resource: "Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded".
            /// <br />  The extended hold time of {2} will be added at the end of this phase.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RunProfile_RunPhaseExtendedHoldTimeAdded => KFHIDKLEHGJFNEAFLPAJKGMPANLILMLCPGDB;

            /// <summary>
            /// Message key for resource: "Experiment_RunProfile_RunPhaseShortenHoldTimeAdded".
            /// <br />  The shortened hold time of {2} will be added at the end of this phase.
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RunProfile_RunPhaseShortenHoldTimeAdded => HLPEHOPCBOOJFDHDBLACCLADFNMPJECEPDOP;

            /// <summary>
            /// Message key for resource: "Experiment_RunProfile_RunPhaseTouchdownAdded".
            /// <br />  {0} cycles, each with {1} of temperature change and target of {2} will be added at the end of this phase
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RunProfile_RunPhaseTouchdownAdded => PJGBGNJPGGNDNDCNFKLCNGKDFOJLFLLACGLE;

            /// <summary>
            /// Message key for resource: "Experiment_RunProfile_RunPhaseTouchupAdded".
            /// <br />  {0} cycles, each with {1} of temperature change and target of {2} will added at the end of this phase
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Experiment_RunProfile_RunPhaseTouchupAdded => ELBHHKGOCAADHOONCENCDMOPHNGGIICJCLEG;

            /// <summary>
            /// Message key for resource: "TouchDownViewModel_CycleAmount".
            /// <br />  {0}x
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TouchDownViewModel_CycleAmount => KGKIMMPCDFJOKGGEFJMMFFILNNDMIEPLELMP;

            /// <summary>
            /// Message key for resource: "TouchDownViewModel_TemperatureDelta".
            /// <br />  {0} °C
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey TouchDownViewModel_TemperatureDelta => GGEIMHFPBEGOLECEAKECOHOOIAHAMILMDCAF;
        }
    }
}

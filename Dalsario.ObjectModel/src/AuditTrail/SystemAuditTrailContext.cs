using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.AuditTrail
{
    /// <summary>
    /// Specifies the context of a system audit trail event.
    /// </summary>
    public enum SystemAuditTrailContext
    {
        /// <summary>
        /// No context set.
        /// </summary>
        [EnumDisplayName("Enum_SystemAuditTrailContext_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// An event occured during installation on a new device.
        /// </summary>
        [EnumDisplayName("Enum_SystemAuditTrailContext_Installation", typeof(Labels))]
        Installation,

        /// <summary>
        /// An event occured in the settings area.
        /// </summary>
        [EnumDisplayName("Enum_SystemAuditTrailContext_Settings", typeof(Labels))]
        Settings,

        /// <summary>
        /// An event related to the device occured.
        /// </summary>
        [EnumDisplayName("Enum_SystemAuditTrailContext_Device", typeof(Labels))]
        Device,

        /// <summary>
        /// An event related to the (session) occured.
        /// </summary>
        [EnumDisplayName("Enum_SystemAuditTrailContext_Session", typeof(Labels))]
        Session,

        /// <summary>
        /// An event related to the experiment occured.
        /// </summary>
        [EnumDisplayName("Enum_SystemAuditTrailContext_Experiment", typeof(Labels))]
        Experiment
    }
}

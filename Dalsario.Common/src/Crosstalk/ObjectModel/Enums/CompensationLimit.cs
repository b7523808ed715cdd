using Ralsatra.ApplicationFramework.Internationalization;
using Resources = Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

namespace Dalsario.Common.Crosstalk.ObjectModel.Enums
{
    /// <summary>
    /// Sets when the compensation is stopped.
    /// </summary>
    public enum CompensationLimit
    {
        /// <summary>
        /// No compenstaion limit: default behavior.
        /// </summary>
        [EnumDisplayName("CompensationLimit_Automatically", typeof(Resources.Labels))]
        Automatically,

        /// <summary>
        /// Stop compensation when one of the end up under NTC threshold.
        /// </summary>
        [EnumDisplayName("CompensationLimit_BasedOnNTC", typeof(Resources.Labels))]
        BasedOnNTC,
    }
}

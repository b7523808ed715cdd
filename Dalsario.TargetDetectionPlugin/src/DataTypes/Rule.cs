using System;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.DataTypes
{
    /// <summary>
    /// Type of Rule
    /// </summary>
    [Serializable]
    public enum Rule
    {
        /// <summary>
        /// indicates a target is not present in the sample
        /// </summary>
        [EnumDisplayName("Wizard_TargetAndAssayRules_Rule_NoCq", typeof(Labels))]
        NoCq,

        /// <summary>
        /// indicates the Cq of the target is within a specified range (inclusive) in the sample
        /// </summary>
        [EnumDisplayName("Wizard_TargetAndAssayRules_Rule_CqLower", typeof(Labels))]
        CqLower,

        /// <summary>
        /// indicates the Cq of the target is greater than specified Cq in the sample
        /// </summary>
        [EnumDisplayName("Wizard_TargetAndAssayRules_Rule_CqGreater", typeof(Labels))]
        CqGreater,

        /// <summary>
        /// indicates one or more Cq of a specified target is present in the sample
        /// </summary>
        [EnumDisplayName("Wizard_TargetAndAssayRules_Rule_AnyCq", typeof(Labels))]
        AnyCq,
    }
}

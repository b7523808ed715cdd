using System;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.DataTypes
{
    /// <summary>
    /// Type of conjunction
    /// </summary>
    [Serializable]
    public enum ConjunctionType
    {
        /// <summary>
        /// no conjunction (not set/used)
        /// </summary>
        [EnumDisplayName("ConjunctionType_NONE", typeof(Labels))]
        NONE = 0,

        /// <summary>
        /// logical AND
        /// </summary>
        [EnumDisplayName("ConjunctionType_AND", typeof(Labels))]
        AND = 1,

        /// <summary>
        /// logical OR
        /// </summary>
        [EnumDisplayName("ConjunctionType_OR", typeof(Labels))]
        OR = 2
    }
}

/*
 * Serializable enum choosing the crosstalk reference source; display names are looked up by
 * resource key in Labels.
 */
using System;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums
{
    [Serializable]
    public enum CrosstalkReference
    {
        /// <summary>
        /// Implicit values: DynamicCrosstalkReference is 0 and UseColorControlTubes is 1.
        /// </summary>
        [EnumDisplayName("CrosstalkReference_DynamicCrosstalkReference", typeof(Resources.Labels))]
        DynamicCrosstalkReference,
        [EnumDisplayName("CrosstalkReference_ColorControlTubesference1", typeof(Resources.Labels))]
        UseColorControlTubes,
    }
}

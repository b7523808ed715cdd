/*
 * Serializable enum of two ways to set the compensation limit; each display name comes from a key
 * in the Labels resources.
 */
using System;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums
{
    [Serializable]
    public enum CompensationLimit
    {
        /// <summary>
        /// Members have no explicit values, so Automatically is 0 and BasedOnNTC is 1; reordering
        /// them changes the stored numbers.
        /// </summary>
        [EnumDisplayName("CompensationLimit_Automatically", typeof(Resources.Labels))]
        Automatically,
        [EnumDisplayName("CompensationLimit_BasedOnNTC", typeof(Resources.Labels))]
        BasedOnNTC
    }
}

using System;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Sample types
    /// </summary>
    [Serializable]
    public enum SampleType
    {
        /// <summary>
        /// Not in use
        /// </summary>
        [EnumDisplayName("Enum_SampleType_NotInUse", typeof(Labels))]
        NotInUse,

        /// <summary>
        /// Test sample
        /// </summary>
        [EnumDisplayName("Enum_SampleType_TestSample", typeof(Labels))]
        TestSample,

        /// <summary>
        /// Positive control
        /// </summary>
        [EnumDisplayName("Enum_SampleType_PositiveControl", typeof(Labels))]
        PositiveControl,

        /// <summary>
        /// Non-template control
        /// </summary>
        [EnumDisplayName("Enum_SampleType_NonTemplateControl", typeof(Labels))]
        NonTemplateControl,

        /// <summary>
        /// Negative control
        /// </summary>
        [EnumDisplayName("Enum_SampleType_NegativeControl", typeof(Labels))]
        NegativeControl,

        /// <summary>
        /// Quantification standard
        /// </summary>
        [EnumDisplayName("Enum_SampleType_QuantificationStandard", typeof(Labels))]
        QuantificationStandard
    }
}

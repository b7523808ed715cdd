using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Resources;


namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// Specifies the detector
    /// </summary>
    public enum Detector
    {
        /// <summary>
        /// No detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// Specifies that the 510nm bandpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Wavelength510", typeof(Labels))]
        Wavelength510 = 1,

        /// <summary>
        /// Specifies that the 557nm bandpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Wavelength557", typeof(Labels))]
        Wavelength557 = 2,

        /// <summary>
        /// Specifies that the 610nm bandpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Wavelength610", typeof(Labels))]
        Wavelength610 = 3,

        /// <summary>
        /// Specifies that the 660nm highpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Highpass660", typeof(Labels))]
        [NotSupported]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Highpass", Justification = "XY That is a technical term.")]
        Highpass660 = 4,

        /// <summary>
        /// Specifies that the 585nm highpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Highpass585", typeof(Labels))]
        [NotSupported]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Highpass", Justification = "XY That is a technical term.")]
        Highpass585 = 5,

        /// <summary>
        /// Specifies that the 610nm highpass detector is being used. - NOT SUPPORTED by our instruments
        /// </summary>
        [EnumDisplayName("Enum_Detector_Highpass610", typeof(Labels))]
        [NotSupported]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Highpass", Justification = "XY That is a technical term.")]
        Highpass610 = 6,

        /// <summary>
        /// Specifies that the 660nm bandpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Wavelength660", typeof(Labels))]
        Wavelength660 = 7,

        /// <summary>
        /// Specifies that the 712nm highpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Highpass712", typeof(Labels))]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Highpass", Justification = "XY That is a technical term.")]
        Highpass712 = 8,

        /// <summary>
        /// Specifies that the 460nm bandpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Wavelength460", typeof(Labels))]
        Wavelength460 = 9,

        /// <summary>
        /// Specifies that the 510nm highpass detector is being used.
        /// </summary>
        [NotSupported]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Highpass", Justification = "XY That is a technical term.")]
        [EnumDisplayName("Enum_Detector_Highpass510", typeof(Labels))]
        Highpass510 = 10,

        /// <summary>
        /// Specifies that the 536nm highpass detector is being used.
        /// </summary>
        [EnumDisplayName("Enum_Detector_Highpass536", typeof(Labels))]
        [NotSupported]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Highpass", Justification = "XY That is a technical term.")]
        Highpass536 = 11,
    }
}

using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// Specifies the emitter
    /// </summary>
    public enum Emitter
    {
        /// <summary>
        /// No emitter is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// Specifies that the 470nm LED is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength470", typeof(Labels))]
        Wavelength470 = 1,

        /// <summary>
        /// Specifies that the 530nm LED is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength530", typeof(Labels))]
        Wavelength530 = 2,

        /// <summary>
        /// Specifies that the 585nm LED is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength585", typeof(Labels))]
        Wavelength585 = 3,

        /// <summary>
        /// Specifies that the 625nm LED is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength625", typeof(Labels))]
        Wavelength625 = 4,

        /// <summary>
        /// Specifies that the 680nm LED is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength680", typeof(Labels))]
        Wavelength680 = 5,

        /// <summary>
        /// Excites the fluorescent dye at 365nm.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength365", typeof(Labels))]
        Wavelength365 = 6,

        /// <summary>
        /// Specifies that the 460nm LED is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength460", typeof(Labels))]
        Wavelength460 = 7,

        /// <summary>
        /// Specifies that the 509nm LED is being used.
        /// </summary>
        [EnumDisplayName("Enum_Emitter_Wavelength509", typeof(Labels))]
        [NotSupported]
        Wavelength509 = 8,
        
    }
}

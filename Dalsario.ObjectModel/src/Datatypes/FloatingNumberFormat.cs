using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Datatypes
{
    /// <summary>
    /// Contains the format for numbers in different views.
    /// </summary>
    public enum FloatingNumberFormat
    {
        /// <summary>
        /// No format specified.
        /// </summary>
        [EnumDisplayName("Enum_FloatingNumberFormat_None", typeof(Messages))]
        None = 0,

        /// <summary>
        /// A decimal notation.
        /// </summary>
        [EnumDisplayName("Enum_FloatingNumberFormat_Decimal", typeof(Messages))]
        Decimal,

        /// <summary>
        /// A scientific notation.
        /// </summary>
        [EnumDisplayName("Enum_FloatingNumberFormat_Scientific", typeof(Messages))]
        Scientific
    }
}

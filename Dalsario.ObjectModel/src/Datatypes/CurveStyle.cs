using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Datatypes
{
    /// <summary>
    /// Represents the style of the curve.
    /// </summary>
    public enum CurveStyle
    {
        /// <summary>
        /// The style is undefined.
        /// </summary>
        [EnumDisplayName("Enum_CurveStyle_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// The curve is drawn as a thin dotted line.
        /// </summary>
        [EnumDisplayName("Enum_CurveStyle_ThinDotted", typeof(Labels))]
        ThinDotted,

        /// <summary>
        /// The curve is drawn as a thick dashed line.
        /// </summary>
        [EnumDisplayName("Enum_CurveStyle_ThickDashed", typeof(Labels))]
        ThickDashed,

        /// <summary>
        /// The curve is drawn as a thick dotted line.
        /// </summary>
        [EnumDisplayName("Enum_CurveStyle_ThickDotted", typeof(Labels))]
        ThickDotted,

        /// <summary>
        /// The curve is drawn as a thin dashed line.
        /// </summary>
        [EnumDisplayName("Enum_CurveStyle_ThinDashed", typeof(Labels))]
        ThinDashed,

        /// <summary>
        /// The curve is drawn as a thin solid line.
        /// </summary>
        [EnumDisplayName("Enum_CurveStyle_ThinSolid", typeof(Labels))]
        ThinSolid,

        /// <summary>
        /// The curve is drawn as a thick solid line.
        /// </summary>
        [EnumDisplayName("Enum_CurveStyle_ThickSolid", typeof(Labels))]
        ThickSolid
    }
}

/*
 * Defines the value sets for how a curve's scale and line are drawn, and the contract a curve
 * control offers for its active primitive and mouse position. Every enum member carries an
 * EnumDisplayName attribute that pairs a resource key with the Labels resource type, through the
 * framework's internationalization namespace. ICurveControl exposes the active primitive through a
 * getter only; callers change it through the set and reset methods.
 */
namespace Dalsario.Controls.CurveControl.CurveHelper
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using Resources;

    #region Curve related enums

    /// <summary>
    /// None is the first member and so has the value 0, which is what an unassigned field of this
    /// type holds.
    /// </summary>
    public enum ScaleRepresentation
    {
        [EnumDisplayName("Enum_ScaleRepresentation_None", typeof(Labels))]
        None,
        [EnumDisplayName("Enum_ScaleRepresentation_Linear", typeof(Labels))]
        Linear,
        [EnumDisplayName("Enum_ScaleRepresentation_Logarithmic10", typeof(Labels))]
        Logarithmic10
    }

    /// <summary>
    /// Members are numbered in declaration order, ThinDotted being 1 and ThickSolid 6, so inserting
    /// or reordering members changes any stored integer value.
    /// </summary>
    public enum CurveStyle
    {
        [EnumDisplayName("Enum_CurveStyle_None", typeof(Labels))]
        None,
        [EnumDisplayName("Enum_CurveStyle_ThinDotted", typeof(Labels))]
        ThinDotted, 
        [EnumDisplayName("Enum_CurveStyle_ThickDashed", typeof(Labels))]
        ThickDashed,
        [EnumDisplayName("Enum_CurveStyle_ThickDotted", typeof(Labels))]
        ThickDotted,
        [EnumDisplayName("Enum_CurveStyle_ThinDashed", typeof(Labels))]
        ThinDashed,
        [EnumDisplayName("Enum_CurveStyle_ThinSolid", typeof(Labels))]
        ThinSolid,
        [EnumDisplayName("Enum_CurveStyle_ThickSolid", typeof(Labels))]
        ThickSolid
    }

    /// <summary>
    /// With no None member, the default value 0 of this enum is Solid.
    /// </summary>
    public enum LineDashStyle
    {
        [EnumDisplayName("Enum_LineDashStyle_Solid", typeof(Labels))]
        Solid,
        [EnumDisplayName("Enum_LineDashStyle_Dotted", typeof(Labels))]
        Dotted,
        [EnumDisplayName("Enum_LineDashStyle_Dashed", typeof(Labels))]
        Dashed
    }

    #endregion

    #region Curve related interfaces

    public interface ICurveControl
    {
        #region Properties
        ChartPrimitive ActivePrimitive
        {
            get;
        }
        #endregion

        #region Methods
        void SetActivePrimitive(ChartPrimitive primitive);
        void ResetActivePrimitive(ChartPrimitive primitive);

        /// <summary>
        /// C# requires point to be assigned on every return path, so it holds a value even when
        /// false is returned.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "DT Out Parameter is needed here because two results are expected from this method.")]
        bool CalculateMousePosition(System.Windows.Input.MouseEventArgs args, out System.Windows.Point point);

        #endregion
    }

    #endregion
}

using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.Resources;

namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Describe if Next/Back buttons were clicked.
    /// </summary>
    public enum BackAndNext
    {
        /// <summary>
        /// Neither back or next were clicked.
        /// </summary>
        [EnumDisplayName("Enum_BackAndNext_None", typeof(Labels))]
        None,

        /// <summary>
        /// Back was clicked
        /// </summary>
        [EnumDisplayName("Enum_BackAndNext_Back", typeof(Labels))]
        Back,

        /// <summary>
        /// Next was clicked
        /// </summary>
        [EnumDisplayName("Enum_BackAndNext_Next", typeof(Labels))]
        Next
    }
}

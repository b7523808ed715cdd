using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Enums
{
    /// <summary>
    /// Defines the different messages types.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Display information to the user.
        /// </summary>
        [EnumDisplayName("Enum_MessageType_Information", typeof(Labels))]
        Information,

        /// <summary>
        /// Display a warning to the user.
        /// </summary>
        [EnumDisplayName("Enum_MessageType_Warning", typeof(Labels))]
        Warning,

        /// <summary>
        /// Display an error to the user.
        /// </summary>
        [EnumDisplayName("Enum_MessageType_Error", typeof(Labels))]
        Error,

        /// <summary>
        /// No message.
        /// </summary>
        [EnumDisplayName("Enum_MessageType_None", typeof(Labels))]
        None
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    /// <summary>
    /// The ids of the standard application modes.
    /// </summary>
    public enum ApplicationModes
    {
        /// <summary>
        /// The mode used when no application modes are defined.
        /// </summary>
        Closed
    }
}

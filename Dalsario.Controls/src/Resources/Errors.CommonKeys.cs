namespace Dalsario.Controls.Resources
{
    /// <summary>
    /// Keys of validation results that several run phase view models share.
    /// </summary>
    public partial class Errors
    {
        /// <summary>
        /// Keys under which validation results are filed.
        /// </summary>
        public static class CommonKeys
        {
            /// <summary>
            /// The key of the result of a ramp whose start and end temperature do not fit its
            /// direction.
            /// </summary>
            public const string StartEndTemeperature = "StartEndTemeperature";
        }
    }
}

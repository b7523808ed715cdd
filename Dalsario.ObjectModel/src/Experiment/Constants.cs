namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Text constants for building messages about the experiment.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The carriage return; followed by <see cref="KIICH"/> it ends a line.
        /// </summary>
        public const string CONIKM = "\r";

        /// <summary>
        /// The line feed.
        /// </summary>
        public const string KIICH = "\n";
    }
}

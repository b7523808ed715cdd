namespace Dalsario.Process
{
    /// <summary>
    /// The file dialog filters of the experiment files.
    /// </summary>
    public static class CommonFileExtension
    {
        /// <summary>
        /// Experiment files (*.rex).
        /// </summary>
        public const string Ends = "Experiment (*.rex)|*.rex";

        /// <summary>
        /// Template files (*.ret).
        /// </summary>
        public const string Qway = "Template (*.ret)|*.ret";
    }

    /// <summary>
    /// Characters the experiment process builds names with.
    /// </summary>
    public static class CommonChars
    {
        /// <summary>
        /// The dot before a file extension.
        /// </summary>
        public const string Dot = ".";
    }
}

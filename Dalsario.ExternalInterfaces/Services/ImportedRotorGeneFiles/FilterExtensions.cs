namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    /// <summary>
    /// The filters of the file dialogs for the files of the cycler's own software: the extension
    /// and, after '|', the pattern (to be preceded by a description and " *").
    /// </summary>
    public static class FilterExtensions
    {
        /// <summary>
        /// Run files (*.rex).
        /// </summary>
        public const string rex = ".rex|*.rex";
    }
}

namespace Dalsario.ExternalInterfaces.Services
{
    /// <summary>
    /// Tells whether information of a document was lost or replaced while it was read.
    /// </summary>
    public class DeserializationInformation
    {
        /// <summary>
        /// Gets or sets a value indicating whether the document held information the current
        /// object model does not know, which was replaced by default values.
        /// </summary>
        public bool InformationReplaced { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether information was left out because the plug-in
        /// that wrote it is not installed.
        /// </summary>
        public bool InformationMissingBecausePluginNotInstalled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether information was left out because it was
        /// written by a plug-in version the installed plug-in cannot read.
        /// </summary>
        public bool InformationMissingBecausePluginNotCompatible { get; set; }
    }
}

namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System.Xml.Linq;

    /// <summary>
    /// Signs XML files and checks their signatures, so that a file changed outside the
    /// application is recognised.
    /// </summary>
    public interface ISignatureService
    {
        /// <summary>
        /// Computes the signature of a document: of its content without its signature element.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>The signature, base64 encoded.</returns>
        string ComputeSignature(XDocument document);

        /// <summary>
        /// Writes the signature of a document into its signature element (replacing an older one).
        /// </summary>
        /// <param name="document">The document.</param>
        void Sign(XDocument document);

        /// <summary>
        /// Checks the signature of a document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns><c>true</c> if the document holds a signature matching its content.</returns>
        bool IsSignatureValid(XDocument document);
    }
}

// $Id$
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace Ralsatra.ApplicationFramework.Foundation.Services
{
    /// <summary>
    ///   Interface for the class providing services to sign and verify xml files.
    /// </summary>
    public interface IXmlSignatureService
    {
        /// <summary>
        /// signs an xml document with a specified rsa key
        /// </summary>
        /// <param name="xmlDocument">The xml document to be signed.</param>
        /// <param name="key">The rsa key used to generate the signature.</param>
        /// <returns>The signed xml document.</returns>
        XDocument SignXmlDocument(XDocument xmlDocument, RSA key);

        /// <summary>
        /// signs an xml document with a specified rsa key
        /// </summary>
        /// <param name="filePath">Path to the signed xml document.</param>
        /// <param name="key">The rsa key used to generate the signature.</param>
        void SignXmlDocument(string filePath, RSA key);

        /// <summary>
        /// checks an xml document within a specified rsa key
        /// </summary>
        /// <param name="xmlDocument">The xml document to be checked.</param>
        /// <param name="key">The rsa key used to check the signature.</param>
        /// <returns>True, if the signature is valid, false otherwise.</returns>
        bool IsSignatureValid(XDocument xmlDocument, RSA key);

        /// <summary>
        /// checks an xml document within a specified rsa key
        /// </summary>
        /// <param name="filePath">Path to the xml document to be checked.</param>
        /// <param name="key">The rsa key used to check the signature.</param>
        /// <returns>True, if the signature is valid, false otherwise.</returns>
        bool IsSignatureValid(string filePath, RSA key);

        /// <summary>
        /// Strips a signature from an xml file and returns the original xml file.
        /// </summary>
        /// <param name="xmlDocument">The xml document.</param>
        /// <returns>The xml document without its signature.</returns>
        XDocument StripSignature(XDocument xmlDocument);

        /// <summary>
        /// Validates the signature of the given xml document and returns the document without its signature.
        /// </summary>
        /// <param name="xmlDocument">The xml document with the signature to validate.</param>
        /// <param name="key">The rsa key used to check the signature.</param>
        /// <param name="xmlDocumentWithoutSignature">Stripped xml document.</param>
        /// <returns>True, if the signature is valid, false otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021", Justification = "AB: In this case the out parameter is intended to inform the client about a successful validation and provide him the stripped document.")]
        bool ValidateAndStripSignature(XDocument xmlDocument, RSA key, out XDocument xmlDocumentWithoutSignature);
    }
}

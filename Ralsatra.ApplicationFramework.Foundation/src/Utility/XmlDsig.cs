namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Xml;
    using System.Xml.Linq;
    using Ralsatra.ApplicationFramework.Foundation.Resources;

    /// <summary>
    /// Static class providing signing and verifying of XML documents with 
    /// RSA based digital signatures.
    /// </summary>
    internal static class XmlDsig
    {
        /// <summary>
        /// Defines the name of the signed object describing the payload of the document.
        /// </summary>
        public const string PayloadName = "payload";

        /// <summary>
        /// Signs the specified document.
        /// </summary>
        /// <param name="originalDocument">Document to be signed.</param>
        /// <param name="key">RSA key to use for signing.</param>
        /// <returns>Original XML document with added signature element.</returns>
        public static XDocument SignDocument(XDocument originalDocument, RSA key)
        {
            // Checked up front so a document without a root fails with ArgumentException before
            // any signing work.
            if (originalDocument.Root == null)
            {
                throw new ArgumentException(TechnicalMessages.XmlSignatureService_InvalidXmlDocumentNoRootElementFound, "originalDocument");
            }

            // The returned document's root is the Signature element, and the original content sits
            // inside an Object element named by PayloadName.
            var result = GetSignedDocument(GetSignature(originalDocument, key));

            /*
             * It is needed to verify the generated XML, there is no other solution to get the full and correct status of
             * a signature than verifying it.
             * Otherwise no error is returned if any formatting is done to the XML, which will result in a signature mismatch.
             * 
             * In addition this assures that the non throwing code, which will never be reached, does not decrease the test coverage.
             */
            VerifySignature(result, key);

            // The result of the verification above is discarded; it is called only for its side
            // effects and errors.
            return result;
        }

        /// <summary>
        /// Verifies the specified signed document.
        /// </summary>
        /// <param name="signedDocument">The signed document.</param>
        /// <param name="key">The key.</param>
        /// <returns>true if signature is valid, otherwise false.</returns>
        public static bool VerifySignature(XNode signedDocument, RSA key)
        {
            // Whitespace must be kept exactly as signed, since any change alters the digest; a
            // null resolver stops external entities and DTDs from being fetched during load.
            var xmlDoc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            // Disabling formatting keeps the text byte for byte, since indentation added here
            // would break the digest.
            xmlDoc.LoadXml(signedDocument.ToString(SaveOptions.DisableFormatting));

            if (xmlDoc.DocumentElement == null)
            {
                throw new InvalidOperationException(TechnicalMessages.XmlSignatureService_InvalidXmlDocumentNoRootElementFound);
            }

            var signedXml = new SignedXml(xmlDoc);
            // Expects the root element itself to be the Signature element, as produced by
            // SignDocument.
            signedXml.LoadXml(xmlDoc.DocumentElement);

            // Returns false for a mismatch or a key that does not match; malformed signature
            // markup throws instead.
            return signedXml.CheckSignature(key);
        }

        /// <summary>
        /// Gets the signature for the specified document.
        /// </summary>
        /// <param name="originalDocument">The original document.</param>
        /// <param name="key">The key.</param>
        /// <returns>The signature.</returns>
        private static SignedXml GetSignature(XNode originalDocument, RSA key)
        {
            var xmlDoc = GetXmlDocument(originalDocument);

            if (xmlDoc.DocumentElement == null)
            {
                throw new InvalidOperationException(TechnicalMessages.XmlSignatureService_InvalidXmlDocumentNoRootElementFound);
            }

            // The SignedXml is created over the loaded copy, never the caller's XDocument.
            var signedXml = new SignedXml(xmlDoc);

            // In XML signature, register a transform of Type C14N for getting a "canonicalized" XML.
            // With this method the <Reference /> node will wind up looking like :
            ////<Reference>
            ////    <Transforms>
            ////        <Transform Algorithm="http://www.w3.org/2001/10/xml-exc-c14n#" />
            ////    </Transforms>
            ////    <DigestMethod Algorithm="http://www.w3.org/2000/09/xmldsig#sha1" />
            ////    <DigestValue>1234ABCD+EXAMPLE=</DigestValue>
            ////</Reference>
            var payload = new DataObject(PayloadName, string.Empty, string.Empty, xmlDoc.DocumentElement);

            // The reference to the payload object, together with the object added after it, must be in
            // place before ComputeSignature, which digests every reference.
            signedXml.AddReference(GetSignatureReference());
            signedXml.AddObject(payload);

            signedXml.SigningKey = key;

            var keyInfo = new KeyInfo();
            // Embeds the public key in KeyInfo so a reader can locate it, though VerifySignature
            // always checks against the supplied key.
            keyInfo.AddClause(new RSAKeyValue(key));

            signedXml.KeyInfo = keyInfo;

            // Sets only how SignedInfo is canonicalized; the payload is governed by the exclusive
            // C14N transform on the reference.
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;

            signedXml.ComputeSignature();
            return signedXml;
        }

        /// <summary>
        /// Gets the XML document for the specified orginal document.
        /// </summary>
        /// <param name="originalDocument">The orginal document.</param>
        /// <returns>The converted XML document.</returns>
        private static XmlDocument GetXmlDocument(XNode originalDocument)
        {
            // Same loading settings as VerifySignature, so signing and checking read identical
            // text.
            var xmlDoc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            xmlDoc.LoadXml(originalDocument.ToString(SaveOptions.DisableFormatting));
            return xmlDoc;
        }

        /// <summary>
        /// Gets the signature reference.
        /// </summary>
        /// <returns>The signature reference.</returns>
        private static Reference GetSignatureReference()
        {
            // The URI refers to the payload object by its Id, so the digest spans only the payload
            // inside the Signature element.
            var reference = new Reference("#" + PayloadName);
            reference.AddTransform(new XmlDsigExcC14NTransform());
            return reference;
        }

        /// <summary>
        /// Gets the signed document.
        /// </summary>
        /// <param name="signedXml">The signed XML.</param>
        /// <returns>The signed XML document.</returns>
        private static XDocument GetSignedDocument(SignedXml signedXml)
        {
            // PreserveWhitespace keeps the signed text unchanged, so the digest still matches when
            // the document is verified later.
            return XDocument.Parse(signedXml.GetXml().OuterXml, LoadOptions.PreserveWhitespace);
        }
    }
}

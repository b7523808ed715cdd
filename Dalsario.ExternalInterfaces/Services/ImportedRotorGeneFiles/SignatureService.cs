namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// Signs XML files with a keyed hash (HMAC-SHA256) of their content. The signature is the
    /// element <see cref="ExperimentFileLayout.SignatureElementName"/> directly under the root;
    /// everything else of the document, written without formatting, is hashed.
    /// </summary>
    public class SignatureService : ISignatureService
    {
        /// <summary>
        /// The key of the hash: the application's own, so a file written by another program (or
        /// edited by hand) carries no valid signature.
        /// </summary>
        private static readonly byte[] Key = Encoding.UTF8.GetBytes("Dalsario.ExternalInterfaces.SignatureService/experiment-files");

        /// <see cref="ISignatureService"/>
        public string ComputeSignature(XDocument document)
        {
            if (document == null || document.Root == null)
            {
                throw new ArgumentNullException("document");
            }

            var content = new XElement(document.Root);
            content.Elements(ExperimentFileLayout.SignatureElementName).Remove();
            var bytes = Encoding.UTF8.GetBytes(content.ToString(SaveOptions.DisableFormatting));
            using (var hmac = new HMACSHA256(Key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(bytes));
            }
        }

        /// <see cref="ISignatureService"/>
        public void Sign(XDocument document)
        {
            var signature = this.ComputeSignature(document);
            document.Root.Elements(ExperimentFileLayout.SignatureElementName).Remove();
            document.Root.Add(new XElement(ExperimentFileLayout.SignatureElementName, signature));
        }

        /// <see cref="ISignatureService"/>
        public bool IsSignatureValid(XDocument document)
        {
            if (document == null || document.Root == null)
            {
                return false;
            }

            var signatureElement = document.Root.Elements(ExperimentFileLayout.SignatureElementName).SingleOrDefault();
            if (signatureElement == null || string.IsNullOrEmpty(signatureElement.Value))
            {
                return false;
            }

            var expected = Convert.FromBase64String(this.ComputeSignature(document));
            byte[] actual;
            try
            {
                actual = Convert.FromBase64String(signatureElement.Value.Trim());
            }
            catch (FormatException)
            {
                return false;
            }

            // Compared in constant time, so the comparison does not tell how much of it matched.
            if (actual.Length != expected.Length)
            {
                return false;
            }

            int difference = 0;
            for (int i = 0; i < expected.Length; i++)
            {
                difference |= expected[i] ^ actual[i];
            }

            return difference == 0;
        }
    }
}

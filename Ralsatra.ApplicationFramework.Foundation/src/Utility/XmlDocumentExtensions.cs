namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Extension methods to convert between the different xml document types.
    /// </summary>
    /// <remarks>
    /// XDocument should not be used, and an Excluding Attribute is not possible to write. Therefore the SupressMessage Attributes has to be used.
    /// </remarks>
    public static class XmlDocumentExtensions
    {
        /// <summary>
        /// Converts an XDocument to an XmlDocument.
        /// </summary>
        /// <param name="document">The original document.</param>
        /// <returns>An XmlDocument that represents the specified XDocument.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1059",
            Justification = "OL: The usage of the XDocument type is on purpose.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1011",
            Justification = "OL: The usage of the XDocument type is on purpose.")]
        public static XmlDocument ToXmlDocument(this XDocument document)
        {
            var xmlDocument = new XmlDocument();
            // The reader walks the LINQ tree directly, avoiding a text round trip; disposing it
            // after Load frees it once the copy is complete.
            using (var xmlReader = document.CreateReader())
            {
                // Load copies every node, so later edits to either document do not affect the
                // other.
                xmlDocument.Load(xmlReader);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Converts an XmlDocument to an XDocument.
        /// </summary>
        /// <param name="xmlDocument">The xml document.</param>
        /// <returns>An XDocument that represents the specified XmlDocument.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1059",
            Justification = "OL: The usage of the XmlDocument type is on purpose.")]
        public static XDocument ToXDocument(this XmlDocument xmlDocument)
        {
            // Reads straight from the DOM; disposing the reader does not alter the source
            // XmlDocument.
            using (var nodeReader = new XmlNodeReader(xmlDocument))
            {
                // Skips leading whitespace, comments and processing instructions so Load starts at
                // the root element; nodes before the root are not carried over.
                nodeReader.MoveToContent();
                return XDocument.Load(nodeReader);
            }
        }
    }
}

/*
 * Reads a fixed set of keyed entries from the application configuration section and passes them to
 * an IRotorGeneConfigurations implementation as a string dictionary. The one-argument overload
 * fetches the section through ConfigurationManager, copies it into a new XmlDocument and hands it
 * to the two-argument overload. That overload looks up each key with an XPath query and collects
 * the entry's value attribute. A missing entry or attribute becomes an empty string, so the
 * consumer gets one entry for every key.
 */
namespace Device.VALRIFEN.Configuration
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.Xml.XPath;
    using Device.VALRIFEN.Interfaces;

    /// <summary>
    /// Provides configuration for sub-systems
    /// that are configured internally and not through the client.
    /// </summary>
    public static class XmlConfigurator
    {
        #region Fields

        /// <summary>
        /// Keys read on each Configure call, set once by the static constructor; each becomes a
        /// dictionary key, so a repeated name would make Dictionary.Add throw.
        /// </summary>
        private static readonly string[] xmlAttributesToSet;

        private const string XPathTemplate = "//add[@key='{0}']";
        private const string Value = "value";
        public const string ThermalVersion = "ThermalVersion";
        public const string OpticsConfigurationsFilePath = "OpticsConfigurationsFilePath";
        public const string FirmwareVersionsFilePath = "FirmwareVersionsFilePath";
        public const string RotorCalibrationsFilePath = "RotorCalibrationsFilePath";
        public const string RotorTypesFilePath = "RotorTypesFilePath";
        public const string ShootConfigFilePath = "ShootConfigFilePath";

        #endregion Fields

        #region Construction

        static XmlConfigurator()
        {
            xmlAttributesToSet = new[]
            {
                ThermalVersion,
                OpticsConfigurationsFilePath,
                FirmwareVersionsFilePath,
                RotorCalibrationsFilePath,
                RotorTypesFilePath,
                ShootConfigFilePath
            };
        }

        #endregion Construction

        #region Methods

        /// <summary>
        /// Configures the specified rotor gene configurations.
        /// </summary>
        /// <param name="rotorGeneConfigurations">The rotor gene configurations.</param>
        public static void Configure(IRotorGeneConfigurations rotorGeneConfigurations)
        {
            var sectionElement =
                ConfigurationManager.GetSection(VALRIFENApplicationConfigurations.ApplicationConfigurations) as System.Xml.XmlElement;

            // If the section is absent or is not exposed as an XmlElement, nothing is configured
            // and the consumer is never called.
            if (sectionElement != null)
            {
                var document = new System.Xml.XmlDocument();
                // Making the copied section the root of its own document limits the root-based //
                // query to this section alone.
                System.Xml.XmlElement section = (System.Xml.XmlElement)document.AppendChild(document.ImportNode(sectionElement, true));

                Configure(rotorGeneConfigurations, section);
            }
        }

        /// <summary>
        /// Configures the specified rotor gene configurations using an
        /// XML tree accessed through an XPath document.
        /// </summary>
        /// <param name="rotorGeneConfigurations">The rotor gene configurations.</param>
        /// <param name="xPathNavigable">The x path navigable.</param>
        public static void Configure(IRotorGeneConfigurations rotorGeneConfigurations, IXPathNavigable xPathNavigable)
        {
            var eXmlElement = xPathNavigable as System.Xml.XmlElement;
            // Only XmlElement input is read; any other IXPathNavigable is ignored without error.
            if (eXmlElement != null)
            {
                var xmlElementDictionary = new Dictionary<string, string>(xmlAttributesToSet.Length);
                foreach (var xmlAttributeToRead in xmlAttributesToSet)
                {
                    xmlElementDictionary.Add(xmlAttributeToRead, GetKeyValue(eXmlElement, xmlAttributeToRead));
                }

                rotorGeneConfigurations.Configure(xmlElementDictionary);
            }
        }

        private static string GetKeyValue(System.Xml.XmlNode element, string key)
        {
            string returnValue = string.Empty;
            if (element == null)
            {
                return returnValue;
            }

            string xPath = string.Format(System.Globalization.CultureInfo.InvariantCulture, XPathTemplate, key);
            // SelectSingleNode returns the first match in document order, so if a key appears more
            // than once, its earliest entry wins.
            System.Xml.XmlNode node = element.SelectSingleNode(xPath);
            if ((node != null) && (node.Attributes != null))
            {
                System.Xml.XmlAttribute attribute = node.Attributes[Value];
                if (attribute != null)
                {
                    returnValue = attribute.Value;
                }
            }

            return returnValue;
        }
        #endregion Methods
    }
}

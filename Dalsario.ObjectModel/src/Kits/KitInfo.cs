namespace Dalsario.ObjectModel.Kits
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Describes a kit as read from the XML kit information file shipped in a kit folder.
    /// </summary>
    [Serializable]
    [XmlRoot("KitInfo")]
    public class KitInfo
    {
        private List<string> matchingTemplates;

        /// <summary>
        /// Initializes a new instance of the <see cref="KitInfo"/> class.
        /// </summary>
        public KitInfo()
        {
            this.CatalogNumbers = new KitCatalogNumbers();
            this.matchingTemplates = new List<string>();
        }

        /// <summary>
        /// Gets or sets the name of the kit.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the application the kit is made for.
        /// </summary>
        public string Application { get; set; }

        /// <summary>
        /// Gets or sets the product (material) number of the kit.
        /// </summary>
        public string ProductNumber { get; set; }

        /// <summary>
        /// Gets or sets the reagent type of the kit.
        /// </summary>
        public string ReagentType { get; set; }

        /// <summary>
        /// Gets or sets the start material the kit works on.
        /// </summary>
        public string StartMaterial { get; set; }

        /// <summary>
        /// Gets or sets the catalog numbers of the kit.
        /// </summary>
        public KitCatalogNumbers CatalogNumbers { get; set; }

        /// <summary>
        /// Gets the paths of the templates found beside the kit information file. They are not
        /// part of the file.
        /// </summary>
        [XmlIgnore]
        public List<string> MatchingTemplates
        {
            get { return this.matchingTemplates; }
        }
    }

    /// <summary>
    /// The list of catalog numbers of a <see cref="KitInfo"/>.
    /// </summary>
    [Serializable]
    public class KitCatalogNumbers
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KitCatalogNumbers"/> class.
        /// </summary>
        public KitCatalogNumbers()
        {
            this.CatalogNumber = new List<KitCatalogNumber>();
        }

        /// <summary>
        /// Gets or sets the catalog numbers, one <c>CatalogNumber</c> element each.
        /// </summary>
        [XmlElement("CatalogNumber")]
        public List<KitCatalogNumber> CatalogNumber { get; set; }
    }

    /// <summary>
    /// One catalog number of a <see cref="KitInfo"/>.
    /// </summary>
    [Serializable]
    public class KitCatalogNumber
    {
        /// <summary>
        /// Gets or sets the catalog number, the text of the element.
        /// </summary>
        [XmlText]
        public string Number { get; set; }
    }
}

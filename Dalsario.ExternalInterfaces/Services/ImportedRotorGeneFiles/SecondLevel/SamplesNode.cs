namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel;

    /// <summary>
    /// The sample pages of a Rotor-Gene file. Each page lays out the samples of the tubes for a
    /// group of channels.
    /// </summary>
    public class SamplesNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SamplesNode"/> class.
        /// </summary>
        public SamplesNode()
        {
            this.Page = new List<PageNode>();
        }

        /// <summary>Gets or sets the pages.</summary>
        [XmlElement("Page")]
        public List<PageNode> Page { get; set; }
    }
}

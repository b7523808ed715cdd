namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// A sample page of a Rotor-Gene file: the samples of the tubes, by tube number.
    /// </summary>
    public class PageNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageNode"/> class.
        /// </summary>
        public PageNode()
        {
            this.Sample = new List<SampleNode>();
        }

        /// <summary>Gets or sets the name of the page.</summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>Gets or sets the samples.</summary>
        [XmlElement("Sample")]
        public List<SampleNode> Sample { get; set; }
    }
}

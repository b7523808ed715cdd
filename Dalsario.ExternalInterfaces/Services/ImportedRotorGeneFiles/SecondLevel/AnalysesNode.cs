namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel;

    /// <summary>
    /// The analyses made in the cycler's own software, in the order they were made.
    /// </summary>
    public class AnalysesNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysesNode"/> class.
        /// </summary>
        public AnalysesNode()
        {
            this.AnalysesList = new List<object>();
        }

        /// <summary>Gets or sets the analyses: <see cref="QuantitateNode"/>s and <see cref="MeltNode"/>s.</summary>
        [XmlElement("Quantitate", typeof(QuantitateNode))]
        [XmlElement("Melt", typeof(MeltNode))]
        public List<object> AnalysesList { get; set; }
    }
}

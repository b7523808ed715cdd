namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel;

    /// <summary>
    /// The run profile of a Rotor-Gene run file: its phases in the order they ran.
    /// </summary>
    public class ProfileNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileNode"/> class.
        /// </summary>
        public ProfileNode()
        {
            this.Phases = new List<object>();
        }

        /// <summary>Gets or sets the phases: <see cref="HoldNode"/>, <see cref="CyclingNode"/> and <see cref="MeltPhaseNode"/>.</summary>
        [XmlElement("Hold", typeof(HoldNode))]
        [XmlElement("Cycling", typeof(CyclingNode))]
        [XmlElement("Melt", typeof(MeltPhaseNode))]
        public List<object> Phases { get; set; }
    }
}

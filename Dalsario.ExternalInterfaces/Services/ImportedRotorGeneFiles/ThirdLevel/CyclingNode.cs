namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// A cycling phase of a Rotor-Gene run profile: its steps, repeated.
    /// </summary>
    public class CyclingNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CyclingNode"/> class.
        /// </summary>
        public CyclingNode()
        {
            this.Step = new List<CycleStepNode>();
        }

        /// <summary>Gets or sets the number of cycles, as written.</summary>
        [XmlAttribute("Repeats")]
        public string Repeats { get; set; }

        /// <summary>Gets or sets the steps of a cycle.</summary>
        [XmlElement("Step")]
        public List<CycleStepNode> Step { get; set; }

        /// <summary>Gets the number of cycles (1 if not given).</summary>
        [XmlIgnore]
        public int CorrectedRepeats
        {
            get { return RotorGeneValue.ToInt(this.Repeats) ?? 1; }
        }
    }
}

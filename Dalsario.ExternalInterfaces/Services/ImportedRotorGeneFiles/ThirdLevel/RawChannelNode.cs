namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The fluorescence measured in one channel: one reading series per tube.
    /// </summary>
    public class RawChannelNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RawChannelNode"/> class.
        /// </summary>
        public RawChannelNode()
        {
            this.Tube = new List<TubeReadingNode>();
        }

        /// <summary>Gets or sets the name of the channel (e.g. "Green").</summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>Gets or sets the phase the channel was acquired in ("Cycling" or "Melt").</summary>
        [XmlAttribute("Phase")]
        public string Phase { get; set; }

        /// <summary>Gets or sets the gain the channel was read with, as written.</summary>
        [XmlAttribute("Gain")]
        public string Gain { get; set; }

        /// <summary>Gets or sets the readings per tube.</summary>
        [XmlElement("Tube")]
        public List<TubeReadingNode> Tube { get; set; }

        /// <summary>Gets a value indicating whether the channel was acquired in a melt phase.</summary>
        [XmlIgnore]
        public bool ConvertedIsMelt
        {
            get { return string.Equals(this.Phase, "Melt", System.StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>Gets the gain; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedGain
        {
            get { return RotorGeneValue.ToDouble(this.Gain); }
        }
    }
}

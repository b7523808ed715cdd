namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Xml.Serialization;

    /// <summary>
    /// A quantitation analysis made in the cycler's own software for one channel.
    /// </summary>
    public class QuantitateNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuantitateNode"/> class.
        /// </summary>
        public QuantitateNode()
        {
            this.NormalisationSettings = new NormalisationSettingsNode();
        }

        /// <summary>Gets or sets the reference of the channel analysed (e.g. "Raw/Green").</summary>
        [XmlAttribute("RawChannelRef")]
        public string RawChannelRef { get; set; }

        /// <summary>Gets or sets the fluorescence threshold, as written.</summary>
        [XmlAttribute("Threshold")]
        public string Threshold { get; set; }

        /// <summary>Gets or sets the left threshold (cycle), as written.</summary>
        [XmlAttribute("LeftThreshold")]
        public string LeftThreshold { get; set; }

        /// <summary>Gets or sets the normalisation settings.</summary>
        [XmlElement("NormalisationSettings")]
        public NormalisationSettingsNode NormalisationSettings { get; set; }

        /// <summary>Gets the fluorescence threshold; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedThreshold
        {
            get { return RotorGeneValue.ToDouble(this.Threshold); }
        }

        /// <summary>Gets the left threshold; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedLeftThreshold
        {
            get { return RotorGeneValue.ToDouble(this.LeftThreshold); }
        }
    }
}

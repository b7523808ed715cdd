namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Xml.Serialization;

    /// <summary>
    /// A melt analysis made in the cycler's own software for one channel.
    /// </summary>
    public class MeltNode
    {
        /// <summary>Gets or sets the reference of the channel analysed (e.g. "Raw/Green").</summary>
        [XmlAttribute("RawChannelRef")]
        public string RawChannelRef { get; set; }

        /// <summary>Gets or sets the peak threshold, as written.</summary>
        [XmlAttribute("Threshold")]
        public string Threshold { get; set; }

        /// <summary>Gets or sets the temperature threshold, as written.</summary>
        [XmlAttribute("TempThreshold")]
        public string TempThreshold { get; set; }

        /// <summary>Gets or sets whether the signs are flipped, as written.</summary>
        [XmlAttribute("Flip")]
        public string Flip { get; set; }

        /// <summary>Gets the peak threshold (0 if not given).</summary>
        [XmlIgnore]
        public double CorrectedThreshold
        {
            get { return RotorGeneValue.ToDouble(this.Threshold) ?? 0d; }
        }

        /// <summary>Gets the temperature threshold (0 if not given).</summary>
        [XmlIgnore]
        public double CorrectedTempThreshold
        {
            get { return RotorGeneValue.ToDouble(this.TempThreshold) ?? 0d; }
        }

        /// <summary>Gets a value indicating whether the signs are flipped.</summary>
        [XmlIgnore]
        public bool ConvertedFlip
        {
            get { return RotorGeneValue.ToBool(this.Flip); }
        }
    }
}

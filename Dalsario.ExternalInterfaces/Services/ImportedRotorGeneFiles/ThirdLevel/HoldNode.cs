namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Xml.Serialization;

    /// <summary>
    /// A hold phase of a Rotor-Gene run profile: one temperature for a time.
    /// </summary>
    public class HoldNode
    {
        /// <summary>Gets or sets the temperature in °C, as written.</summary>
        [XmlAttribute("Temperature")]
        public string Temperature { get; set; }

        /// <summary>Gets or sets the duration in seconds, as written.</summary>
        [XmlAttribute("Duration")]
        public string Duration { get; set; }

        /// <summary>Gets the temperature; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedTemperature
        {
            get { return RotorGeneValue.ToDouble(this.Temperature); }
        }

        /// <summary>Gets the duration; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public int? CorrectedDuration
        {
            get { return RotorGeneValue.ToInt(this.Duration); }
        }
    }
}

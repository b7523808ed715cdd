namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// A step of a cycle: a temperature for a time, with the channels acquired at its end.
    /// </summary>
    public class CycleStepNode
    {
        /// <summary>Gets or sets the temperature in °C, as written.</summary>
        [XmlAttribute("Temperature")]
        public string Temperature { get; set; }

        /// <summary>Gets or sets the duration in seconds, as written.</summary>
        [XmlAttribute("Duration")]
        public string Duration { get; set; }

        /// <summary>Gets or sets the names of the channels acquired, separated by ';'.</summary>
        [XmlAttribute("Acquire")]
        public string Acquire { get; set; }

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

        /// <summary>Gets the names of the channels acquired.</summary>
        [XmlIgnore]
        public IList<string> ConvertedAcquire
        {
            get { return RotorGeneValue.ToNames(this.Acquire); }
        }
    }
}

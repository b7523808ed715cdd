namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// A melt phase of a Rotor-Gene run profile: a rising temperature ramp with the channels
    /// acquired at each step.
    /// </summary>
    public class MeltPhaseNode
    {
        /// <summary>Gets or sets the start temperature in °C, as written.</summary>
        [XmlAttribute("Start")]
        public string Start { get; set; }

        /// <summary>Gets or sets the end temperature in °C, as written.</summary>
        [XmlAttribute("End")]
        public string End { get; set; }

        /// <summary>Gets or sets the temperature increase per step in °C, as written.</summary>
        [XmlAttribute("Increment")]
        public string Increment { get; set; }

        /// <summary>Gets or sets the hold time per step in seconds, as written.</summary>
        [XmlAttribute("Hold")]
        public string Hold { get; set; }

        /// <summary>Gets or sets the names of the channels acquired, separated by ';'.</summary>
        [XmlAttribute("Acquire")]
        public string Acquire { get; set; }

        /// <summary>Gets the start temperature; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedStart
        {
            get { return RotorGeneValue.ToDouble(this.Start); }
        }

        /// <summary>Gets the end temperature; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedEnd
        {
            get { return RotorGeneValue.ToDouble(this.End); }
        }

        /// <summary>Gets the temperature increase per step; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedIncrement
        {
            get { return RotorGeneValue.ToDouble(this.Increment); }
        }

        /// <summary>Gets the hold time per step; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public int? CorrectedHold
        {
            get { return RotorGeneValue.ToInt(this.Hold); }
        }

        /// <summary>Gets the names of the channels acquired.</summary>
        [XmlIgnore]
        public IList<string> ConvertedAcquire
        {
            get { return RotorGeneValue.ToNames(this.Acquire); }
        }
    }
}

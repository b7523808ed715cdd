namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel
{
    using System.Xml.Serialization;

    /// <summary>
    /// The header of a Rotor-Gene run file: name, operator, date and set-up of the run.
    /// </summary>
    public class HeaderNode
    {
        /// <summary>Gets or sets the name of the run.</summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>Gets or sets the operator of the run.</summary>
        [XmlAttribute("Operator")]
        public string Operator { get; set; }

        /// <summary>Gets or sets the date of the run, as written.</summary>
        [XmlAttribute("Date")]
        public string Date { get; set; }

        /// <summary>Gets or sets the notes on the run.</summary>
        [XmlAttribute("Notes")]
        public string Notes { get; set; }

        /// <summary>Gets or sets the rotor used (its number of positions), as written.</summary>
        [XmlAttribute("RotorType")]
        public string RotorType { get; set; }

        /// <summary>Gets or sets the reaction volume in µl, as written.</summary>
        [XmlAttribute("ReactionVolume")]
        public string ReactionVolume { get; set; }

        /// <summary>Gets the number of positions of the rotor; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public int? CorrectedRotorType
        {
            get { return RotorGeneValue.ToInt(this.RotorType); }
        }

        /// <summary>Gets the reaction volume; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedReactionVolume
        {
            get { return RotorGeneValue.ToDouble(this.ReactionVolume); }
        }
    }
}

namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The readings of one tube in one channel, one per cycle (or melt step).
    /// </summary>
    public class TubeReadingNode
    {
        /// <summary>Gets or sets the tube number (1 for the first position), as written.</summary>
        [XmlAttribute("ID")]
        public string ID { get; set; }

        /// <summary>Gets or sets the readings, separated by ';'.</summary>
        [XmlAttribute("Values")]
        public string Values { get; set; }

        /// <summary>Gets the tube number; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public int? CorrectedID
        {
            get { return RotorGeneValue.ToInt(this.ID); }
        }

        /// <summary>Gets the readings.</summary>
        [XmlIgnore]
        public IList<double> CorrectedValues
        {
            get { return RotorGeneValue.ToDoubles(this.Values); }
        }
    }
}

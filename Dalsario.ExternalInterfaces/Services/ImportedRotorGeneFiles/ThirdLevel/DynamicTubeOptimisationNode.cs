namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System.Xml.Serialization;

    /// <summary>
    /// The take-off settings of the dynamic tube normalisation.
    /// </summary>
    public class DynamicTubeOptimisationNode
    {
        /// <summary>Gets or sets the minimum take-off point, as written.</summary>
        [XmlAttribute("MinTakeOffPoint")]
        public string MinTakeOffPoint { get; set; }

        /// <summary>Gets or sets the take-off set value, as written.</summary>
        [XmlAttribute("TakeOffSetValue")]
        public string TakeOffSetValue { get; set; }

        /// <summary>Gets the minimum take-off point; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedMinTakeOffPoint
        {
            get { return RotorGeneValue.ToDouble(this.MinTakeOffPoint); }
        }

        /// <summary>Gets the take-off set value; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedTakeOffSetValue
        {
            get { return RotorGeneValue.ToDouble(this.TakeOffSetValue); }
        }
    }
}

namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System;
    using System.Globalization;
    using System.Xml.Serialization;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The sample of one tube on a sample page of a Rotor-Gene file.
    /// </summary>
    public class SampleNode
    {
        /// <summary>Gets or sets the tube number (1 for the first position), as written.</summary>
        [XmlAttribute("ID")]
        public string ID { get; set; }

        /// <summary>Gets or sets the name of the sample.</summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>Gets or sets the type of the sample, as written ("Unknown", "Standard", "NTC", "Positive Control", "Negative Control", "None").</summary>
        [XmlAttribute("Type")]
        public string Type { get; set; }

        /// <summary>Gets or sets the given concentration, as written.</summary>
        [XmlAttribute("GivenConc")]
        public string GivenConc { get; set; }

        /// <summary>Gets or sets the colour of the sample ("#RRGGBB"), as written.</summary>
        [XmlAttribute("Colour")]
        public string Colour { get; set; }

        /// <summary>Gets the tube number; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public int? CorrectedID
        {
            get { return RotorGeneValue.ToInt(this.ID); }
        }

        /// <summary>Gets the given concentration; <c>null</c> if none is given.</summary>
        [XmlIgnore]
        public double? CorrectedGivenConc
        {
            get { return RotorGeneValue.ToDouble(this.GivenConc); }
        }

        /// <summary>Gets the type of the sample in this application's terms.</summary>
        [XmlIgnore]
        public SampleType ConvertedType
        {
            get
            {
                var type = (this.Type ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
                switch (type)
                {
                    case "STANDARD":
                        return SampleType.QuantificationStandard;
                    case "NTC":
                    case "NOTEMPLATECONTROL":
                        return SampleType.NonTemplateControl;
                    case "POSITIVECONTROL":
                    case "POSITIVE":
                        return SampleType.PositiveControl;
                    case "NEGATIVECONTROL":
                    case "NEGATIVE":
                        return SampleType.NegativeControl;
                    case "NONE":
                    case "":
                        return string.IsNullOrWhiteSpace(this.Name) ? SampleType.NotInUse : SampleType.TestSample;
                    default:
                        return SampleType.TestSample;
                }
            }
        }

        /// <summary>Gets the colour as red, green and blue; <c>null</c> if none or unreadable.</summary>
        [XmlIgnore]
        public byte[] ConvertedColour
        {
            get
            {
                int value;
                var text = (this.Colour ?? string.Empty).Trim().TrimStart('#');
                if (text.Length != 6 || !int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }

                return new[] { (byte)(value >> 16), (byte)(value >> 8), (byte)value };
            }
        }
    }
}

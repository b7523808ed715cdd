namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel
{
    using System;
    using System.Xml.Serialization;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;

    /// <summary>
    /// The normalisation settings of a quantitation analysis of the cycler's own software.
    /// </summary>
    public class NormalisationSettingsNode
    {
        /// <summary>Gets or sets whether normalisation is on, as written.</summary>
        [XmlAttribute("NormaliseEnabled")]
        public string NormaliseEnabled { get; set; }

        /// <summary>Gets or sets the number of first cycles ignored, as written.</summary>
        [XmlAttribute("NormaliseIgnoreFirst")]
        public string NormaliseIgnoreFirst { get; set; }

        /// <summary>Gets or sets whether the dynamic tube normalisation is used, as written.</summary>
        [XmlAttribute("NormaliseDynamicTube")]
        public string NormaliseDynamicTube { get; set; }

        /// <summary>Gets or sets whether the slope correction is used, as written.</summary>
        [XmlAttribute("NormaliseSlopeCorrection")]
        public string NormaliseSlopeCorrection { get; set; }

        /// <summary>Gets or sets the NTC threshold in percent, as written.</summary>
        [XmlAttribute("NormaliseNTCPercentage")]
        public string NormaliseNTCPercentage { get; set; }

        /// <summary>Gets or sets whether curves below a reaction efficiency are left out, as written.</summary>
        [XmlAttribute("NormaliseMinimumReactionEffOn")]
        public string NormaliseMinimumReactionEffOn { get; set; }

        /// <summary>Gets or sets the minimum reaction efficiency, as written.</summary>
        [XmlAttribute("NormaliseMinimumReactionEfficiency")]
        public string NormaliseMinimumReactionEfficiency { get; set; }

        /// <summary>Gets or sets the filter ("None", "Light", "Medium" or "Heavy"), as written.</summary>
        [XmlAttribute("Algorithm")]
        public string Algorithm { get; set; }

        /// <summary>Gets or sets the take-off settings of the dynamic tube normalisation.</summary>
        [XmlElement("DynamicTubeOptimisation")]
        public DynamicTubeOptimisationNode DynamicTubeOptimisation { get; set; }

        /// <summary>Gets a value indicating whether normalisation is on.</summary>
        [XmlIgnore]
        public bool ConvertedNormaliseEnabled
        {
            get { return RotorGeneValue.ToBool(this.NormaliseEnabled); }
        }

        /// <summary>Gets the number of first cycles ignored (0 if not given).</summary>
        [XmlIgnore]
        public int CorrectedNormaliseIgnoreFirst
        {
            get { return RotorGeneValue.ToInt(this.NormaliseIgnoreFirst) ?? 0; }
        }

        /// <summary>Gets a value indicating whether the dynamic tube normalisation is used.</summary>
        [XmlIgnore]
        public bool CorrectedNormaliseDynamicTube
        {
            get { return RotorGeneValue.ToBool(this.NormaliseDynamicTube); }
        }

        /// <summary>Gets a value indicating whether the slope correction is used.</summary>
        [XmlIgnore]
        public bool ConvertedNormaliseSlopeCorrection
        {
            get { return RotorGeneValue.ToBool(this.NormaliseSlopeCorrection); }
        }

        /// <summary>Gets the NTC threshold; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedNormaliseNTCPercentage
        {
            get { return RotorGeneValue.ToDouble(this.NormaliseNTCPercentage); }
        }

        /// <summary>Gets a value indicating whether curves below a reaction efficiency are left out.</summary>
        [XmlIgnore]
        public bool CorrectedNormaliseMinimumReactionEffOn
        {
            get { return RotorGeneValue.ToBool(this.NormaliseMinimumReactionEffOn); }
        }

        /// <summary>Gets the minimum reaction efficiency; <c>null</c> if not given.</summary>
        [XmlIgnore]
        public double? CorrectedNormaliseMinimumReactionEfficiency
        {
            get { return RotorGeneValue.ToDouble(this.NormaliseMinimumReactionEfficiency); }
        }

        /// <summary>Gets the filter (none if not given or unknown).</summary>
        [XmlIgnore]
        public Filter CorrectedAlgorithm
        {
            get
            {
                Filter filter;
                return Enum.TryParse((this.Algorithm ?? string.Empty).Trim(), true, out filter) ? filter : Filter.None;
            }
        }
    }
}

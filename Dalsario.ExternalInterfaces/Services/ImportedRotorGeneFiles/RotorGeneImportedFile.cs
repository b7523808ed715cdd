namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System.Xml.Serialization;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel;

    /// <summary>
    /// A file of the cycler's own software (Rotor-Gene run file, *.rex): the first level of its
    /// XML, below the root element.
    /// </summary>
    /// <remarks>
    /// <code>
    /// &lt;Experiment&gt;
    ///   &lt;Header Name="…" Operator="…" Date="…" Notes="…" RotorType="72" ReactionVolume="25"/&gt;
    ///   &lt;Samples&gt;&lt;Page Name="…"&gt;&lt;Sample ID="1" Name="…" Type="Unknown" GivenConc="…" Colour="#FF0000"/&gt;…&lt;/Page&gt;&lt;/Samples&gt;
    ///   &lt;Profile&gt;&lt;Hold …/&gt;&lt;Cycling Repeats="40"&gt;&lt;Step …/&gt;&lt;/Cycling&gt;&lt;Melt …/&gt;&lt;/Profile&gt;
    ///   &lt;RawChannels&gt;&lt;RawChannel Name="Green" Phase="Cycling"&gt;&lt;Tube ID="1" Values="…;…"/&gt;&lt;/RawChannel&gt;&lt;/RawChannels&gt;
    ///   &lt;Analyses&gt;&lt;Quantitate RawChannelRef="Raw/Green" …/&gt;&lt;Melt RawChannelRef="…" …/&gt;&lt;/Analyses&gt;
    /// &lt;/Experiment&gt;
    /// </code>
    /// </remarks>
    [XmlRoot("Experiment")]
    public class RotorGeneImportedFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RotorGeneImportedFile"/> class.
        /// </summary>
        public RotorGeneImportedFile()
        {
            this.Samples = new SamplesNode();
        }

        /// <summary>
        /// Gets or sets the header: name, operator, date and set-up of the run.
        /// </summary>
        [XmlElement("Header")]
        public HeaderNode Header { get; set; }

        /// <summary>
        /// Gets or sets the sample pages.
        /// </summary>
        [XmlElement("Samples")]
        public SamplesNode Samples { get; set; }

        /// <summary>
        /// Gets or sets the run profile.
        /// </summary>
        [XmlElement("Profile")]
        public ProfileNode Profile { get; set; }

        /// <summary>
        /// Gets or sets the measured fluorescence.
        /// </summary>
        [XmlElement("RawChannels")]
        public RawChannelsNode RawChannels { get; set; }

        /// <summary>
        /// Gets or sets the analyses made in the cycler's software.
        /// </summary>
        [XmlElement("Analyses")]
        public AnalysesNode Analyses { get; set; }
    }
}

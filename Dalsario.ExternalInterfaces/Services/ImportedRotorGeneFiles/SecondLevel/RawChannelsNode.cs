namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.SecondLevel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles.ThirdLevel;

    /// <summary>
    /// The fluorescence measured in a Rotor-Gene run, per channel.
    /// </summary>
    public class RawChannelsNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RawChannelsNode"/> class.
        /// </summary>
        public RawChannelsNode()
        {
            this.RawChannel = new List<RawChannelNode>();
        }

        /// <summary>Gets or sets the channels.</summary>
        [XmlElement("RawChannel")]
        public List<RawChannelNode> RawChannel { get; set; }
    }
}

using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;

using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    /// <summary>
    ///     This class represesents a pair crosstalk involved between the given definition and used dye.
    /// </summary>
    [Serializable]
    public class CrosstalkPair : ObjectModelBase
    {
        /// <summary>
        ///     The channel of the origin dye.
        /// </summary>
        private Channel origin;

        /// <summary>
        ///     The channel of the affected dye.
        /// </summary>
        private Channel affected;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkPair"/> class. 
        /// </summary>
        public CrosstalkPair()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkPair"/> class. 
        /// </summary>
        /// <param name="origin">
        /// The ORIGIN.
        /// </param>
        /// <param name="affected">
        /// The AFFECTED.
        /// </param>
        public CrosstalkPair(
            Channel origin, 
            Channel affected)
        {
            // Origin comes first here, while Coefficient takes Affected first; callers must not
            // swap the arguments.
            this.Origin = origin;
            this.Affected = affected;
        }

        /// <summary>
        ///     Gets the origin channel.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RgbColor ColorOrigin
        {
            get
            {
                // A pair with no origin set gives a null colour instead of throwing.
                if (this.Origin != null)
                {
                    return this.Origin.Color;
                }

                return null;
            }
        }

        /// <summary>
        ///     Gets the Affected channel.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RgbColor ColorAffected
        {
            get
            {
                if (this.Affected != null)
                {
                    return this.Affected.Color;
                }

                return null;
            }
        }

        /// <summary>
        ///     Gets or sets the origin.
        /// </summary>
        public Channel Origin
        {
            get
            {
                return this.origin;
            }

            set
            {
                // These setters raise no property change notifications, unlike the other model
                // types, so bindings will not see a new channel.
                if (!ReferenceEquals(this.origin, value))
                {
                    this.origin = value;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the affected.
        /// </summary>
        public Channel Affected
        {
            get
            {
                return this.affected;
            }

            set
            {
                if (!ReferenceEquals(this.affected, value))
                {
                    this.affected = value;
                }
            }
        }

        /// <summary>
        ///     Gets the description.
        /// </summary>
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Description
        {
            get
            {
                // A pair that is only partly set gives an empty description rather than throwing.
                if (ReferenceEquals(this.Origin, null) || ReferenceEquals(this.Affected, null))
                {
                    return string.Empty;
                }

                var originChannelName = this.Origin.Name;
                var affectedChannelName = this.Affected.Name;

                // The localized format receives the origin name first and the affected name
                // second.
                return StringFormatter.Format(
                    CultureInfo.CurrentUICulture, 
                    Labels.CrosstalkChannel_Name_Format, 
                    originChannelName, 
                    affectedChannelName);
            }
        }

        public CrosstalkPair DeepClone()
        {
            // Copies through the base Clone; how deep the copy goes and whether channels are
            // shared depends on that implementation.
            return (CrosstalkPair)this.Clone();
        }

        public CrosstalkPair DeepCloneWithoutPersistenceInformation()
        {
            return (CrosstalkPair)this.CloneWithoutPersistenceInformation(); 
        }
    }
}

using System;
using System.Collections.ObjectModel;

using Ralsatra.ApplicationFramework.Foundation.Model;

using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    /// <summary>
    /// This class holds the crosstalk pair and the tubes involved in resolving the crosstalk pair in 
    /// morm model experiment file.
    /// </summary>
    [Serializable]
    public class CrosstalkTubesPair : ObjectModelBase
    {
        /// <summary>
        /// The tubes involved in crosstalk resolution.
        /// </summary>
        private readonly ObservableCollection<Tube> tubes;

        /// <summary>
        /// The crosstalk pair 
        /// </summary>
        private CrosstalkPair crosstalkPair;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkTubesPair"/> class.
        /// </summary>
        public CrosstalkTubesPair()
        {
            // The tube collection is created once, is readonly, and is exposed without a setter;
            // callers change its contents, never the instance.
            this.tubes = new ObservableCollection<Tube>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkTubesPair"/> class.
        /// </summary>
        /// <param name="crosstalkPair">
        /// The crosstalk pair for which the tubes are associated.
        /// </param>
        public CrosstalkTubesPair(CrosstalkPair crosstalkPair)
            : this()
        {
            // The pair is held by reference, not copied.
            this.crosstalkPair = crosstalkPair;
        }

        /// <summary>
        /// Gets the collection of tubes in which the dyes are present.
        /// </summary>
        public ObservableCollection<Tube> Tubes
        {
            get
            {
                return this.tubes;
            }
        }

        #region properties of crosstalk pair

        /// <summary>
        /// The parameterless constructor leaves this null, and ColorOrigin, ColorAffected and
        /// Description below then throw a NullReferenceException until a pair is set.
        /// </summary>
        public CrosstalkPair CrosstalkPair
        {
            get
            {
                return crosstalkPair;
            }

            // This setter raises no change notification, so the derived properties are not
            // refreshed in bindings.
            set
            {
                crosstalkPair = value;
            }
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
                return this.CrosstalkPair.ColorOrigin;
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
                return this.CrosstalkPair.ColorAffected;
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
                return this.CrosstalkPair.Description;
            }
        }

        #endregion
    }
}

/*
 * Describes crosstalk from an origin channel into an affected channel and derives display values
 * from the two. Only Origin and Affected are serialized to XML. The colors and the localized
 * description are computed on each read and tolerate unset channels. Neither channel setter raises
 * PropertyChanged, so bound views of the derived values do not refresh on their own.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    [Serializable]
    public class CrosstalkPair : ObjectModelBase
    {
        private Channel origin;
        private Channel affected;

        /// <summary>
        /// Leaves both channels null; the derived properties return null or an empty string until
        /// the channels are set.
        /// </summary>
        public CrosstalkPair()
        {
        }

        public CrosstalkPair(Channel origin, Channel affected)
        {
            this.Origin = origin;
            this.Affected = affected;
        }

        [Template]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public RgbColor ColorOrigin
        {
            get
            {
                // Returns null rather than throwing when no origin channel has been assigned.
                return (this.Origin != null)?this.Origin.Color:null;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Template]
        [XmlIgnore]
        public RgbColor ColorAffected
        {
            get
            {
                return (this.Affected != null) ? this.Affected.Color : null;
            }
        }

        [Template]
        public Channel Origin
        {
            get
            {
                return this.origin;
            }
            set
            {
                // The reference comparison guards the assignment, but no change notification is
                // raised either way.
                if (!ReferenceEquals(this.origin, value))
                {
                    this.origin = value;
                }
            }
        }

        [Template]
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

        [Template]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public string Description
        {
            get
            {
                // Either channel missing gives an empty description instead of a partial one.
                if (ReferenceEquals(this.Origin, null) || ReferenceEquals(this.Affected, null))
                {
                    return String.Empty;
                }

                var originName = this.Origin.Name;
                var affectedName = this.Affected.Name;

                // The format receives the origin name first and the affected name second, and is
                // resolved with the current UI culture.
                return StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.CrosstalkChannel_Name_Format, originName, affectedName);
            }
        }

        /// <summary>
        /// Both clone methods cast the result of the inherited clone operations; their depth and
        /// handling of persistence data come from ObjectModelBase.
        /// </summary>
        public CrosstalkPair DeepClone()
        {
            return (CrosstalkPair)Clone();
        }

        public CrosstalkPair DeepCloneWithoutPersistenceInformation()
        {
            return (CrosstalkPair)CloneWithoutPersistenceInformation();
        }
    }
}

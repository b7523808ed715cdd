/*
 * Groups the tubes that belong to one crosstalk pair and forwards the pair's colors and
 * description for display. The tube collection is created once and is edited in place, while the
 * pair reference can be replaced freely.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    [Serializable]
    public class CrosstalkTubesPair : ObjectModelBase
    {
        private readonly ObservableCollection<Tube> tubes;
        private CrosstalkPair crosstalkPair;

        public CrosstalkTubesPair()
        {
            // Creates the tube list once; Tubes has no setter, so callers add and remove tubes
            // rather than swap the collection.
            this.tubes = new ObservableCollection<Tube>();
        }

        public CrosstalkTubesPair(CrosstalkPair crosstalkPair)
            : this()
        {
            // Stores the given pair reference as is, without copying it.
            this.crosstalkPair = crosstalkPair;
        }

        [Template]
        public ObservableCollection<Tube> Tubes
        {
            get
            {
                return this.tubes;
            }
        }

        [Template]
        public CrosstalkPair CrosstalkPair
        {
            get { return this.crosstalkPair; }
            // Replacing the pair raises no PropertyChanged, so bindings to ColorOrigin,
            // ColorAffected and Description are not notified.
            set { this.crosstalkPair = value; }
        }

        [Template]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public RgbColor ColorOrigin
        {
            // These forwarding properties need CrosstalkPair to be set; after the parameterless
            // constructor they throw a NullReferenceException until it is.
            get { return this.CrosstalkPair.ColorOrigin; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [Template]
        public RgbColor ColorAffected
        {
            get { return this.CrosstalkPair.ColorAffected; }
        }

        [Template]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public string Description
        {
            get { return this.CrosstalkPair.Description; }
        }
    }
}

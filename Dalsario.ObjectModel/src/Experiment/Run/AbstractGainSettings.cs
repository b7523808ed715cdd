using System;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Base of the gain settings of an acquisition: how the gain of the detector is chosen.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    [XmlInclude(typeof(CyclingGainSettings))]
    [XmlInclude(typeof(FixedGainSettings))]
    [XmlInclude(typeof(AutoGainSettings))]
    [XmlInclude(typeof(MeltGainSettings))]
    public abstract class AbstractGainSettings : ObjectModelBase
    {
        private GainMethod gainMethod;

        /// <summary>
        /// Gets or sets the gain method. Settings classes bound to one method return it whatever
        /// is assigned.
        /// </summary>
        [Template]
        public virtual GainMethod GainMethod
        {
            get
            {
                return this.gainMethod;
            }

            set
            {
                if (this.gainMethod != value)
                {
                    this.gainMethod = value;
                    this.OnPropertyChanged("GainMethod");
                }
            }
        }
    }
}

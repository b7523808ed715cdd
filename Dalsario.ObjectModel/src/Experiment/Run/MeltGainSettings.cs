using System;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Embodies the GainSetting for melt points.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class MeltGainSettings : AbstractGainSettings
    {
        private double? maxFluorescence;

        /// <summary>
        /// Gets or sets the maximum Fluorescence.
        /// </summary>
        /// <value>The maximum fluorescence.</value>
        [PropertyValidator(
            PropertyValidatorType.Range, 1d, 100d, 1d,
            MessageTemplateResourceName = "MeltGainSettings_MaxFluorescence",
            MessageTemplateResourceType = typeof(Messages)
        )]
        [Template]
        public double? MaxFluorescence
        {
            get
            {
                return maxFluorescence;
            }

            set
            {
                // Notifies only on a real change, including changes from or to null.
                if (maxFluorescence != value)
                {
                    maxFluorescence = value;
                    OnPropertyChanged("MaxFluorescence");
                }
            }
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz.
        /// </returns>
        public MeltGainSettings DeepClone()
        {
            // Not virtual; this hides whatever the base provides and returns the concrete type.
            return (MeltGainSettings)Clone();
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// Die Kopie ist dabei fast vollkommen gleich, sie hat jedoch keine Persistenz-Informationen.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz ohne Persistenz-Information.
        /// </returns>
        public MeltGainSettings DeepCloneWithoutPersistenceInformation()
        {
            return (MeltGainSettings)CloneWithoutPersistenceInformation();
        }
    }
}

using System;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Implements autogain settings.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class AutoGainSettings : CyclingGainSettings
    {
        private double? minFluorescence;
        private double? maxFluorescence;
        private double? minGain;
        private double? maxGain;

        /// <summary>
        /// Gets or sets the minimum fluorescence.
        /// </summary>
        /// <value>The minimum fluorescence.</value>
        [PropertyValidator(
            PropertyValidatorType.Range, 0d, 100d, 1d,
            MessageTemplateResourceName = "AutoGainSettings_MinimumFluorescence",
            MessageTemplateResourceType = typeof(Messages)
        )]
        [Template]
        public double? MinFluorescence
        {
            get
            {
                return minFluorescence;
            }

            set
            {
                // Unlike the other setters, this always raises a notification, even when the value
                // is unchanged.
                minFluorescence = value;
                OnPropertyChanged("MinFluorescence");
            }
        }

        /// <summary>
        /// Gets or sets the maximum fluorescence.
        /// </summary>
        /// <value>The maximum fluorescence.</value>
        [PropertyValidator(
            PropertyValidatorType.Range, 0d, 100d, 1d,
            MessageTemplateResourceName = "AutoGainSettings_MaximumFluorescence",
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
                maxFluorescence = value;
                OnPropertyChanged("MaxFluorescence");
            }
        }

        /// <summary>
        /// Gets or sets the minimum gain.
        /// </summary>
        /// <value>The minimum gain.</value>
        [PropertyValidator(
            PropertyValidatorType.Range, -10d, 10d, .0d,
            MessageTemplateResourceName = "AutoGainSettings_MinimumGain",
            MessageTemplateResourceType = typeof(Messages)
        )]
        [Template]
        public double? MinGain
        {
            get
            {
                return minGain;
            }

            set
            {
                minGain = value;
                OnPropertyChanged("MinGain");
            }
        }

        /// <summary>
        /// Gets or sets the maximum gain.
        /// </summary>
        /// <value>The maximum gain.</value>
        [Template]
        [PropertyValidator(
            PropertyValidatorType.Range, -10d, 10d, .0d,
            MessageTemplateResourceName = "AutoGainSettings_MaximumGain",
            MessageTemplateResourceType = typeof(Messages)
        )]
        public double? MaxGain
        {
            get
            {
                return maxGain;
            }

            set
            {
                maxGain = value;
                OnPropertyChanged("MaxGain");
            }
        }

        /// <summary>
        /// Gets the GainMethod.
        /// </summary>
        public override GainMethod GainMethod
        {
            get
            {
                // The method is fixed by the type, and the setter ignores assigned values, so
                // deserializing or setting another method has no effect.
                return GainMethod.AutoGain;
            }

            set
            {
            }
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz.
        /// </returns>
        public override AbstractGainSettings DeepClone()
        {
            // Clone returns the runtime type, so the copy stays an AutoGainSettings.
            return (AbstractGainSettings)Clone();
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// Die Kopie ist dabei fast vollkommen gleich, sie hat jedoch keine Persistenz-Informationen.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz ohne Persistenz-Information.
        /// </returns>
        public override AbstractGainSettings DeepCloneWithoutPersistenceInformation()
        {
            return (AbstractGainSettings)CloneWithoutPersistenceInformation();
        }
    }
}

using System;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Implements settings for a fixed gain.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class FixedGainSettings : CyclingGainSettings
    {
        private double? gainValue;

        /// <summary>
        /// Gets or sets the gain method.
        /// </summary>
        /// <value>The gain method.</value>
        [Template]
        public override GainMethod GainMethod
        {
            get
            {
                // Always FixedGain, and assignments are discarded, so the value depends on the
                // type alone.
                return GainMethod.FixedGain;
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the fixed gain value.
        /// </summary>
        /// <value>The fixed gain value.</value>
        [PropertyValidator(
            PropertyValidatorType.Range, -10d, 10d, 5d,
            MessageTemplateResourceName = "Cycling_GainValue",
            MessageTemplateResourceType = typeof(Messages)
        )]
        [Template]
        public double? GainValue
        {
            get
            {
                return gainValue;
            }

            set
            {
                // Nullable comparison: clearing the value to null also raises GainValue.
                if (gainValue != value)
                {
                    gainValue = value;
                    OnPropertyChanged("GainValue");
                }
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
            // The result is typed as the base class but stays a FixedGainSettings at runtime.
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

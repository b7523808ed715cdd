using System;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Implements settings for the cycling gain.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class CyclingGainSettings : AbstractGainSettings
    {
        /// <summary>
        /// Copies the generic settings from the given <paramref name="genericGainSettings"/>.
        /// </summary>
        /// <param name="genericGainSettings">The generic gain settings.</param>
        public void CopyGenericSettingsFrom(CyclingGainSettings genericGainSettings)
        {
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz.
        /// </returns>
        public virtual AbstractGainSettings DeepClone()
        {
            // The base implementation is virtual so the gain subclasses can override it with their
            // own clone.
            return (CyclingGainSettings)Clone();
        }

        /// <summary>
        /// Erzeugt eine neue, identische Kopie dieser Instanz.
        /// Die Kopie ist dabei fast vollkommen gleich, sie hat jedoch keine Persistenz-Informationen.
        /// </summary>
        /// <returns>
        /// Eine identische Kopie dieser Instanz ohne Persistenz-Information.
        /// </returns>
        public virtual AbstractGainSettings DeepCloneWithoutPersistenceInformation()
        {
            return (CyclingGainSettings)CloneWithoutPersistenceInformation();
        }
    }
}

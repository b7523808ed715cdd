using Dalsario.ObjectModel.Cycler;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// The material number and labware type are passed as a pair to both methods, so a rotor is
    /// looked up by both values together.
    /// </summary>
    public interface IRotorMappingService
    {
        /// <summary>
        /// Determines whether [is labware material number compatible] [the specified material number].
        /// </summary>
        /// <param name="materialNumber">The material number.</param>
        /// <param name="labwareType">Type of the labware.</param>
        /// <returns>
        ///   <c>true</c> if [is labware material number compatible] [the specified material number]; otherwise, <c>false</c>.
        /// </returns>
        bool IsLabwareMaterialNumberCompatible(string materialNumber, string labwareType);

        /// <summary>
        /// Gets the mapped rotor.
        /// </summary>
        /// <param name="materialNumber">The material number.</param>
        /// <param name="labwareType">Type of the labware.</param>
        /// <returns></returns>
        CarrierInformation GetMappedRotor(string materialNumber, string labwareType);       
    }
}

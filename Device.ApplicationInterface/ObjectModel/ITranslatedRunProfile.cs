using System.Collections.Generic;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;

namespace Device.ApplicationInterface.ObjectModel
{
    /// <summary>
    /// A run profile translated from the application's model into the form the device controller executes.
    /// </summary>
    public interface ITranslatedRunProfile
    {
        /// <summary>
        /// Gets the run phases (cycling, hold, melt) in the order they run.
        /// </summary>
        List<IRunPhase> RunPhases { get; }

        /// <summary>
        /// Gets the name of the carrier (rotor) the run uses.
        /// </summary>
        string Carrier { get; }

        /// <summary>
        /// Gets the number of wells of the carrier.
        /// </summary>
        int CarrierSize { get; }

        /// <summary>
        /// Gets the reaction volume in µl.
        /// </summary>
        double ReactionVolume { get; }

        /// <summary>
        /// Gets when the autogain is done.
        /// </summary>
        AutogainTimepoint AutogainTimepoint { get; }

        /// <summary>
        /// Gets the temperature at which an autogain before the run is done; null if none is set.
        /// </summary>
        double? AutogainTemperature { get; }

        /// <summary>
        /// Gets, for each acquisition with autogain, the tube positions to use, one list per target.
        /// </summary>
        Dictionary<Acquisition, List<List<int>>> AutogainTubesPerAcquisition { get; }
    }
}

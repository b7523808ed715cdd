using System.Collections.Generic;

namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// A run profile in the form the device controller executes, filled by the application's translation.
    /// </summary>
    public class TranslatedRunProfile : ITranslatedRunProfile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TranslatedRunProfile"/> class without phases.
        /// </summary>
        public TranslatedRunProfile()
        {
            this.RunPhases = new List<IRunPhase>();
            this.AutogainTubesPerAcquisition = new Dictionary<Acquisition, List<List<int>>>();
        }

        /// <inheritdoc />
        public List<IRunPhase> RunPhases { get; private set; }

        /// <inheritdoc />
        public string Carrier { get; set; }

        /// <inheritdoc />
        public int CarrierSize { get; set; }

        /// <inheritdoc />
        public double ReactionVolume { get; set; }

        /// <inheritdoc />
        public AutogainTimepoint AutogainTimepoint { get; set; }

        /// <inheritdoc />
        public double? AutogainTemperature { get; set; }

        /// <inheritdoc />
        public Dictionary<Acquisition, List<List<int>>> AutogainTubesPerAcquisition { get; set; }
    }
}

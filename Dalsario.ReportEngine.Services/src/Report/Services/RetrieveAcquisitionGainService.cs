namespace Dalsario.Report.Services
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Report.ObjectModel.DataSources;

    /// <summary>
    /// Describes the gains applied to the acquisitions of a run: the acquisition is looked up by
    /// its id in the phases of the run profile (cycling steps and melts).
    /// </summary>
    public class RetrieveAcquisitionGainService : IRetrieveAcquisitionGainService
    {
        /// <summary>
        /// The text of a column without value.
        /// </summary>
        private const string EmptyPropertyValue = "--";

        /// <see cref="IRetrieveAcquisitionGainService"/>
        public GainInformation GetGainInformationForAcquisition(string acquisitionPointId, double gain, Experiment experiment)
        {
            var acquisition = GetAcquisitions(experiment).FirstOrDefault(a => a.AcquisitionPointID == acquisitionPointId);

            return new GainInformation
            {
                // An acquisition the profile no longer holds is shown by its id.
                AcquisitionName = acquisition != null && !string.IsNullOrEmpty(acquisition.Name) ? acquisition.Name.Trim() : acquisitionPointId ?? EmptyPropertyValue,
                Channel = acquisition != null && acquisition.Channel != null && !string.IsNullOrEmpty(acquisition.Channel.Name) ? acquisition.Channel.Name : EmptyPropertyValue,
                Gain = gain.ToString(CultureInfo.CurrentCulture)
            };
        }

        /// <summary>
        /// Gets the acquisitions of the run profile of an experiment, in the order of its phases.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The acquisitions.</returns>
        private static IEnumerable<Acquisition> GetAcquisitions(Experiment experiment)
        {
            if (experiment == null || experiment.RunProfile == null || experiment.RunProfile.RunPhases == null)
            {
                yield break;
            }

            foreach (var runPhase in experiment.RunProfile.RunPhases)
            {
                var cycling = runPhase as Cycling;
                if (cycling != null && cycling.CycleSteps != null)
                {
                    foreach (var acquisition in cycling.CycleSteps.Where(s => s.Acquisitions != null).SelectMany(s => s.Acquisitions))
                    {
                        yield return acquisition;
                    }
                }

                var melt = runPhase as Melt;
                if (melt != null && melt.Acquisitions != null)
                {
                    foreach (var acquisition in melt.Acquisitions)
                    {
                        yield return acquisition;
                    }
                }
            }
        }
    }
}

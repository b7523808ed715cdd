namespace Dalsario.Report.Services
{
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Report.ObjectModel.DataSources;

    /// <summary>
    /// Describes the gains applied to the acquisitions of a run for the report.
    /// </summary>
    public interface IRetrieveAcquisitionGainService
    {
        /// <summary>
        /// Gets the report row of the gain applied to an acquisition.
        /// </summary>
        /// <param name="acquisitionPointId">The id of the acquisition (<see cref="Acquisition.AcquisitionPointID"/>).</param>
        /// <param name="gain">The gain applied to it.</param>
        /// <param name="experiment">The experiment whose run profile holds the acquisition.</param>
        /// <returns>The row of the gain.</returns>
        GainInformation GetGainInformationForAcquisition(string acquisitionPointId, double gain, Experiment experiment);
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Services
{
    /// <summary>
    /// Interface describing behaviors of the mapped target service.
    /// </summary>
    public interface IMappedTargetService
    {
        /// <summary>
        /// Create a dictionary relating target (key) to melt acquisition (value)
        /// </summary>
        /// <param name="experiment">Current experiment record</param>
        /// <returns>Dictionary of mapped targets</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "RV: This is expected to be a method.")]
        Dictionary<Target, string> GetMappedMeltTargets(Experiment experiment);

        /// <summary>
        /// Creates collection of cycling targets
        /// </summary>
        /// <param name="experiment">Experiment record</param>
        /// <param name="meltAcquisition">melt acquisition</param>
        /// <returns>Observable collection of cycling targets without a selected melt phase, of the melt acquisition selected</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "RV: This is expected to be a method.")]
        ObservableCollection<Target> GetCyclingTargetsForMeltAcquisition(Experiment experiment, Acquisition meltAcquisition);
    }
}

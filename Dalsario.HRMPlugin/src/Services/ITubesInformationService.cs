using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Services
{
    /// <summary>
    /// ITubesInformationService interface
    /// </summary>
    public interface ITubesInformationService
    {
        /// <summary>
        /// Returns the curves from target.
        /// </summary>
        /// <param name="tubes">The tubes.</param>
        /// <param name="target">The target.</param>
        Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target);
    }
}

/*
 * Declares a lookup that returns a tube-to-curve dictionary for one target over an observable tube
 * collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    public interface ITubesInformationService
    {
        Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target);
    }
}

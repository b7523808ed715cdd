/*
 * Declares a lookup that, for one target, maps tubes from the passed collection to fluorescence
 * curves in a dictionary keyed by tube.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    public interface ITubesInformationService
    {
        Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target);
    }
}

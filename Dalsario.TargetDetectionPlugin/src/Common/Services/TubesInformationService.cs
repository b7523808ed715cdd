/*
 * Collects, for one target, the fluorescence curve each tube recorded for it, keyed by tube.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;


namespace Dalsario.TargetDetectionPlugin.Common.Services
{
  public class TubesInformationService : ServiceBase, ITubesInformationService
    {
    public TubesInformationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
      : base(eventAggregator, logger)
    {
    }

    /// <summary>
    /// Tubes are scanned in order. Because of the break, only the first acquisition information in
    /// a tube whose Target equals the given target under == is used, and tubes with no match are
    /// left out of the result.
    /// </summary>
    public Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target)
    {
      var curvesFromTarget = new SerializableDictionary<Tube, FluorescenceCurve>();

      for (int i = 0; i < tubes.Count; i++)
      {
        foreach (AcquisitionInformation acquisitionInformation in tubes[i].AcquisitionInformations)
        {
          if (acquisitionInformation.Target == target) 
          {
            curvesFromTarget.Add(tubes[i], acquisitionInformation.FluorescenceCurve);
            break;
          }
        }
      }

      return curvesFromTarget;
    }
  }
}

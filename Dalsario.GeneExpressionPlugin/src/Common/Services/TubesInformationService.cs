/*
 * Maps tubes to the fluorescence curve each recorded for one target. For each tube it scans the
 * acquisition informations and keeps the first one whose target is the same object instance; tubes
 * without a match are left out of the result.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    public class TubesInformationService : ServiceBase, ITubesInformationService
    {
        public TubesInformationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        { }

        public Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes,
                                                                    Target target)
        {
            // Built as a SerializableDictionary but returned through the Dictionary type.
            SerializableDictionary<Tube, FluorescenceCurve> dictionary = new SerializableDictionary<Tube, FluorescenceCurve>();
            for (int i = 0; i < tubes.Count; i++)
            {
                foreach (AcquisitionInformation acquisitionInformation in tubes[i].AcquisitionInformations)
                {
                    // Reference equality rather than Equals, so a target that is equal in value
                    // but a different instance does not match.
                    if (ReferenceEquals(acquisitionInformation.Target, target))
                    {
                        dictionary.Add(tubes[i], acquisitionInformation.FluorescenceCurve);
                        // Stops at the first match, so a tube with two acquisitions for the target
                        // contributes only one curve.
                        break;
                    }
                }
            }
            return dictionary;
        }
    }
}

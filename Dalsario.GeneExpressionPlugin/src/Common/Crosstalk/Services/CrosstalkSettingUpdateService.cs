/*
 * Keeps a crosstalk setting's tube groups in line with the current tubes. Tubes whose sample is
 * marked not in use are taken out of every NTC group and every reference group. In dynamic
 * reference mode, every in-use tube is also added to each reference group that lacks it.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity.InterceptionExtension;
using Dalsario.ObjectModel.Experiment;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.ObjectModel.Enums;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Service to update crosstalk settings
    /// </summary>
    public class CrosstalkSettingUpdateService : ServiceBase, ICrosstalkSettingUpdateService
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CrosstalkSettingUpdateService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Update crosstalk setting based on new tubes data
        /// </summary>
        [Tag("ServiceCall")]
        public void UpdateCrosstalkSettingForTubesDataChange(IList<Tube> tubes, CrosstalkSettings crosstalkSettings)
        {
            // Read once up front; it decides whether reference groups only shrink or can also
            // grow.
            var crosstalkRefPatternType = crosstalkSettings.CrosstalkReference;

            // The lists are new, but the pairs in them are the settings' own objects, so changes
            // to each pair's Tubes show up in crosstalkSettings.
            var tempRefTubesPairs = new List<CrosstalkTubesPair>(crosstalkSettings.ReferenceTubesPairs);

            var tempNtcTubesPairs = new List<CrosstalkTubesPair>(crosstalkSettings.NTCTubes);

            // Every tube is visited, and each one needs a non-null Sample, since SampleType is
            // read without a check.
            foreach (var currentTube in tubes.AsParallel())
            {
                // remove sample if Sample type is none
                foreach (var ntcPair in tempNtcTubesPairs)
                {
                    if (currentTube.Sample.SampleType == SampleType.NotInUse)
                    {
                        ntcPair.Tubes.Remove(currentTube);
                    }
                }

                foreach (var crosstalkTubesPair in tempRefTubesPairs)
                {
                    if (currentTube.Sample.SampleType == SampleType.NotInUse)
                    {
                        crosstalkTubesPair.Tubes.Remove(currentTube);
                    }

                    // In dynamic mode, each in-use tube ends up in every reference group. For
                    // example, a newly in-use tube missing from a group is added, and a tube
                    // already there is left alone. Other modes keep the groups as chosen, apart
                    // from the removals above.
                    if (crosstalkRefPatternType == CrosstalkReference.DynamicCrosstalkReference)
                    {
                        if (currentTube.Sample.SampleType != SampleType.NotInUse && !crosstalkTubesPair.Tubes.Contains(currentTube))
                        {
                            crosstalkTubesPair.Tubes.Add(currentTube);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Brings the crosstalk settings in line with the tubes' current sample types. Each test-sample
 * tube is removed from every NTC pair and every reference pair. When the reference mode is color
 * control tubes, each non-test tube missing from a reference pair is also added to it. Nothing is
 * returned; the pairs' Tubes collections held by the settings are edited in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Tube = Dalsario.ObjectModel.Experiment.Tube;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    /// <summary>
    /// Service for updating crosstalk settings
    /// </summary>
    public class CrosstalkSettingUpdateService : ServiceBase, ICrosstalkSettingUpdateService
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CrosstalkSettingUpdateService class
        /// </summary>
        /// <param name="eventAggregator">Event aggregator</param>
        /// <param name="logger">Logger</param>
        public CrosstalkSettingUpdateService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Updates all tubes sample types in crosstalkSettings according to the provided tubes
        /// </summary>
        /// <param name="tubes">Tubes to update crosstalk settings to</param>
        /// <param name="crosstalkSettings">Crosstalk settings</param>
        [Tag("ServiceCall")]
        public void UpdateCrosstalkSettingForTubesDataChange(IList<Tube> tubes, CrosstalkSettings crosstalkSettings)
        {
            CrosstalkReference currentReferenceType = crosstalkSettings.CrosstalkReference;

            // Shallow copies of the pair lists: the pair objects and their Tubes collections are
            // still the settings' own, so the edits below reach the settings.
            List<CrosstalkTubesPair> referenceTubesPairs = new List<CrosstalkTubesPair>(crosstalkSettings.ReferenceTubesPairs);
            List<CrosstalkTubesPair> ntcTubesPairs = new List<CrosstalkTubesPair>(crosstalkSettings.NTCTubes);

            // update sample types
            foreach (Tube tube in tubes.AsParallel())
            {
                foreach (CrosstalkTubesPair ntcTubesPair in ntcTubesPairs)
                {
                    // NTC pairs only ever lose tubes here; a tube whose sample is not a test
                    // sample is neither added to nor removed from them.
                    if (tube.Sample.SampleType == SampleType.TestSample)
                    {
                        ntcTubesPair.Tubes.Remove(tube);
                    }
                }

                foreach (CrosstalkTubesPair referenceTubesPair in referenceTubesPairs)
                {
                    // A test-sample tube leaves every reference pair whatever the reference mode.
                    if (tube.Sample.SampleType == SampleType.TestSample)
                    {
                        referenceTubesPair.Tubes.Remove(tube);
                    }
                    else if (currentReferenceType == CrosstalkReference.UseColorControlTubes && !referenceTubesPair.Tubes.Contains(tube))
                    {
                        referenceTubesPair.Tubes.Add(tube);
                    }
                }
            }
        }
        #endregion Methods
    }
}

/*
 * Edits one CrosstalkSettings object for an experiment: which origin/affected channel pairs to
 * compensate, the reference mode, the compensation limit, the loaded coefficient factors and the
 * tubes picked for each pair. Every compensated pair is mirrored by one reference tube pair and
 * one NTC tube pair built on the same CrosstalkPair instance, so the three lists are added to and
 * removed from together. Each mutating method changes the settings in place, several of them
 * re-run the validation service over the whole settings, and then publish an
 * AnalysisParameterDataChangedEvent naming the changed object and properties, tagged with this
 * controller's Id. Tubes always come from the experiment's first run.
 */
using System.Collections.Generic;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Microsoft.Practices.Composite.Events;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services;
using Microsoft.Practices.Composite;
using Dalsario.ObjectModel.Enums;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Controller
{
    public class CrosstalkSettingsController : ServiceBase, ICrosstalkSettingsController
    {
        #region Fields

        /// <summary>
        /// Taken from IdGenerator once at construction and sent as the source id in every
        /// DataChangedEventArgs this controller publishes.
        /// </summary>
        private readonly int id;
        private readonly ICrosstalkCompensationHelperService crosstalkCompensationBaseService;
        /// <summary>
        /// Source of both the tube list (first run only) and, through the helper service, the
        /// channel list.
        /// </summary>
        private readonly Experiment experiment;
        private readonly ICrosstalkSettingValidationService crosstalkSettingValidationService;
        #endregion

        #region Constructors

        public CrosstalkSettingsController(
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            ICrosstalkCompensationHelperService crosstalkCompensationBaseService,
            Experiment experiment,
            CrosstalkSettings crosstalkSettings,
            ICrosstalkSettingValidationService crosstalkSettingValidationService)
            : base(eventAggregator, logger)
        {
            this.crosstalkCompensationBaseService = crosstalkCompensationBaseService;
            this.crosstalkSettingValidationService = crosstalkSettingValidationService;
            this.experiment = experiment;
            // Held by reference and mutated in place by every setter below; the private setter
            // means the controller never swaps it for another object.
            CrosstalkSettings = crosstalkSettings;
            id = IdGenerator.GetUniqueId();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Checks only the first tube of the first run, and throws there if that run has no tubes.
        /// It counts the tube's cycling acquisitions whose channel has the same detector and
        /// emitter as the given one. For example, a channel acquired at two cycling steps counts 2
        /// and returns true.
        /// </summary>
        public bool IsAcquiredMoreThanOnce(Channel channel)
        {
            var tube = GetTubes().First();
            var channels = tube.AcquisitionInformations.Where(
                info => info.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling && info.Acquisition.Channel.HasSameDetectorAndEmitter(channel)).Select(info => info.Acquisition.Channel)
                .ToList();
            return channels.Count > 1;
        }

        public void AddCrosstalkToCompensate(Channel origin, Channel affected)
        {
            // A null channel makes the call a silent no-op: nothing is added, validated or
            // published.
            if (origin == null || affected == null)
            {
                return;
            }

            // Duplicates are matched with Equals on both channels in order, so (A, B) and (B, A)
            // are distinct pairs.
            if (CrosstalkSettings.CrosstalkToCompensateList.Any(x => x.Origin.Equals(origin) && x.Affected.Equals(affected)))
            {
                return;
            }

            var crosstalkPair = new CrosstalkPair(origin, affected);
            CrosstalkSettings.CrosstalkToCompensateList.Add(crosstalkPair);
        
            // Unless color control tubes are the reference, the new reference pair starts with
            // every in-use tube of the first run. With color control tubes it starts empty and is
            // filled through SetTubeSelection.
            var referencePair = new CrosstalkTubesPair(crosstalkPair);
            if (CrosstalkSettings.CrosstalkReference != CrosstalkReference.UseColorControlTubes)
            {
                referencePair.Tubes.AddRange(GetTubes().Where(t => t.Sample.SampleType != SampleType.NotInUse));
            }

            CrosstalkSettings.ReferenceTubesPairs.Add(referencePair);

            // The NTC companion always starts with no tubes.
            var nTCPair = new CrosstalkTubesPair(crosstalkPair);
            CrosstalkSettings.NTCTubes.Add(nTCPair);
            // Runs only after all three lists have their new entries, so validation sees them
            // consistent.
            crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);

            List<ChangedObject> changedObjects = new List<ChangedObject>
                {
                    new ChangedObject(
                        CrosstalkSettings,
                        DataChangedOperation.Updated,
                        PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.CrosstalkToCompensateList),
                        PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.ReferenceTubesPairs),
                        PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.NTCTubes))
                };

            var dataChangedEventArgs = changedObjects;
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(dataChangedEventArgs, Id));
        }

        /// <summary>
        /// Does not call validation itself; it publishes whatever change list the helper returns.
        /// </summary>
        public void RemoveCrosstalkToCompensate(CrosstalkPair crosstalkPair)
        {
            var changeObjects = InternalRemoveCrosstalkToCompensate(crosstalkPair);
            if (changeObjects != null)
            {
                EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(changeObjects, Id));
            }
        }

        /// <summary>
        /// Finds the companion reference and NTC pairs by reference equality on their
        /// CrosstalkPair, matching how AddCrosstalkToCompensate shares one instance across all
        /// three lists. The change list is built and returned whether or not anything was removed,
        /// and nothing is published here. This lets SetCompensationFactors collect the changes for
        /// many pairs into one event.
        /// </summary>
        private List<ChangedObject> InternalRemoveCrosstalkToCompensate(CrosstalkPair crosstalkPair)
        {
            if (crosstalkPair != null && CrosstalkSettings.CrosstalkToCompensateList.Contains(crosstalkPair))
            {
                CrosstalkSettings.CrosstalkToCompensateList.Remove(crosstalkPair);
                var referencePair =
                    CrosstalkSettings.ReferenceTubesPairs.FirstOrDefault(c => c.CrosstalkPair == crosstalkPair);
                var nTCPair = CrosstalkSettings.NTCTubes.FirstOrDefault(c => c.CrosstalkPair == crosstalkPair);
                CrosstalkSettings.ReferenceTubesPairs.Remove(referencePair);
                CrosstalkSettings.NTCTubes.Remove(nTCPair);
            }

            List<ChangedObject> changedObjects = new List<ChangedObject>
                {
                    new ChangedObject(
                        CrosstalkSettings,
                        DataChangedOperation.Updated,
                        PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.CrosstalkToCompensateList),
                        PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.ReferenceTubesPairs),
                        PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.NTCTubes))
                };
            return changedObjects;
        }

        /// <summary>
        /// Uses the same ordered Equals match as AddCrosstalkToCompensate, and returns false rather
        /// than throwing on null channels.
        /// </summary>
        public bool CrosstalkToCompensateExists(Channel origin, Channel affected)
        {
            if (origin == null || affected == null)
            {
                return false;
            }

            return CrosstalkSettings.CrosstalkToCompensateList.Any(x => x.Origin.Equals(origin) && x.Affected.Equals(affected));
        }

        public void SetCrosstalkReference(CrosstalkReference crosstalkReference)
        {
            // Setting the current value again does nothing and publishes no event.
            if (CrosstalkSettings.CrosstalkReference != crosstalkReference)
            {
                UpdateCrosstalkReferenceTubes(crosstalkReference);
                crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);
                var dataChangedEventArgs = new List<ChangedObject> { new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.CrosstalkReference), PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.ReferenceTubesPairs)) };
                EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(dataChangedEventArgs, Id));
            }
        }

        public void SetCompensationLimit(CompensationLimit compensationLimit)
        {
            // An unchanged limit is ignored.
            if (CrosstalkSettings.CompensationLimit != compensationLimit)
            {
                CrosstalkSettings.CompensationLimit = compensationLimit;
                // A new limit invalidates the earlier NTC choices. Each NTC pair keeps its
                // CrosstalkPair but loses all its tubes, so they must be selected again.
                foreach (var nTCPair in CrosstalkSettings.NTCTubes)
                {
                    nTCPair.Tubes.Clear();
                }

                crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);
                var dataChangedEventArgs = new List<ChangedObject> { new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.CompensationLimit), PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.NTCTubes)) };
                EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(dataChangedEventArgs, Id));
            }
        }

        public void SetCompensationFactors(CoefficientFactors coefficientFactors)
        {
            // Compared with ==, so assigning the factors already loaded changes nothing.
            if (CrosstalkSettings.LoadedCoefficientFactors == coefficientFactors)
            {
                return;
            }

            CrosstalkSettings.LoadedCoefficientFactors = coefficientFactors;
            List<ChangedObject> changedObjects = new List<ChangedObject>();

            // Loading factors drops every compensated pair together with its reference and NTC
            // pairs. The loop walks a ToList snapshot because InternalRemoveCrosstalkToCompensate
            // removes from the live list. For example, with three pairs the single event carries
            // three removal entries plus one for LoadedCoefficientFactors. No validation is called
            // on this path.
            foreach (var pair in CrosstalkSettings.CrosstalkToCompensateList.ToList())
            {
                changedObjects.AddRange(InternalRemoveCrosstalkToCompensate(pair));
            }

            var dataChangedEventArgs = changedObjects;
            dataChangedEventArgs.Add(new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.LoadedCoefficientFactors)));
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(dataChangedEventArgs, Id));
        }

        public void UnloadCompensationFactors()
        {
            // With nothing loaded the call is a no-op with no event. Unloading leaves the
            // compensated pairs as they are.
            if (CrosstalkSettings.LoadedCoefficientFactors == null)
            {
                return;
            }

            CrosstalkSettings.LoadedCoefficientFactors = null;
            var dataChangedEventArgs = new List<ChangedObject> { new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(x => x.LoadedCoefficientFactors)) };
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(dataChangedEventArgs, Id));
        }

        /// <summary>
        /// When state is true, the tube is added only if absent and a repeat add returns without
        /// validating or publishing. When state is false, the tube is removed, and validation and
        /// the event still run even if the tube was not in the list. The published changed object
        /// is the tube pair itself, not the settings.
        /// </summary>
        public void SetTubeSelection(CrosstalkTubesPair activeCrosstalkTubesPair, Tube tube, bool state)
        {
            if (state)
            {
                if (activeCrosstalkTubesPair.Tubes.Contains(tube))
                {
                    return;
                }

                activeCrosstalkTubesPair.Tubes.Add(tube);
            }
            else
            {
                activeCrosstalkTubesPair.Tubes.Remove(tube);
            }

            crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);
            var dataChangedEventArgs = new List<ChangedObject> { new ChangedObject(activeCrosstalkTubesPair, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkTubesPair>(x => x.Tubes)) };
            EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(dataChangedEventArgs, Id));
        }

        #endregion
        #region Properties


        public int Id
        {
            get { return id; }
        }

        public CrosstalkSettings CrosstalkSettings { get; private set; }

        #endregion

        /// <summary>
        /// Returns a copy of the list, so callers can't add or remove pairs through it; the pair
        /// objects inside are still the live ones.
        /// </summary>
        public IList<CrosstalkTubesPair> GetReferenceTubesPairs()
        {
            return CrosstalkSettings.ReferenceTubesPairs.ToList();
        }

        /// <summary>
        /// Returns a copy, with the same sharing of pair objects as GetReferenceTubesPairs.
        /// </summary>
        public IList<CrosstalkTubesPair> GetNTCTubesPairs()
        {
            return CrosstalkSettings.NTCTubes.ToList();
        }

        public CompensationLimit GetCompensationLimit()
        {
            return CrosstalkSettings.CompensationLimit;
        }

        public bool HasLoadedCompensationFactor()
        {
            return CrosstalkSettings.LoadedCoefficientFactors != null;
        }

        public CrosstalkReference GetCrosstalkReference()
        {
            return CrosstalkSettings.CrosstalkReference;
        }

        public IList<Channel> GetChannels()
        {
            return crosstalkCompensationBaseService.GetChannels(experiment);
        }

        /// <summary>
        /// Every tube lookup in this controller goes through here, so only the first run is ever
        /// considered.
        /// </summary>
        public IList<Tube> GetTubes()
        {
            return experiment.Runs[0].Tubes;
        }

        /// <summary>
        /// Stores the new mode before rebuilding, since the branch below reads it back from the
        /// settings.
        /// </summary>
        private void UpdateCrosstalkReferenceTubes(CrosstalkReference crosstalkReference)
        {
            CrosstalkSettings.CrosstalkReference = crosstalkReference;
            // Color control tubes as reference: every reference pair is emptied for manual
            // selection.
            if (CrosstalkSettings.CrosstalkReference == CrosstalkReference.UseColorControlTubes)
            {
                foreach (var referenceTubesPair in CrosstalkSettings.ReferenceTubesPairs)
                {
                    referenceTubesPair.Tubes.Clear();
                }
            }
            else
            {

                // Any other mode refills every reference pair with all in-use tubes of the first
                // run, discarding manual picks. For example, with four tubes of which one is
                // NotInUse, each pair ends up with three.
                foreach (var referenceTubesPair in CrosstalkSettings.ReferenceTubesPairs)
                {
                    referenceTubesPair.Tubes.Clear();
                    var allTubes = GetTubes();
                    foreach (var t in allTubes.Where(t => t.Sample.SampleType != SampleType.NotInUse))
                    {
                        referenceTubesPair.Tubes.Add(t);
                    }
                }
            }
        }
    }
}

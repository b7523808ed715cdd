using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Microsoft.Practices.Composite;
using Dalsario.Infrastructure.Utility;
using Microsoft.Practices.Composite.Presentation;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Controller
{
    /// <summary>
    /// Implements the business logic of the crosstalk settings.
    /// </summary>
    [CLSCompliant(false)]
    public class CrosstalkSettingsController : ServiceBase, ICrosstalkSettingsController
    {
        private readonly int _id; // ICrosstalkSettingsController.Id

        private readonly ICrosstalkCompensationHelperService _crosstalkCompensationBaseService;
        private readonly Experiment _experiment;
        private readonly ICrosstalkSettingValidationService _crosstalkSettingValidationService;

        /// <summary>
        /// Gets or sets the crosstalk settings (<see cref="ICrosstalkSettingsController.CrosstalkSettings"/>).
        /// </summary>
        /// <value>The crosstalk settings.</value>
        public CrosstalkSettings CrosstalkSettings { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkSettingsController"/> class.
        /// </summary>
        /// <param name="eventAggregator">A <see cref="IEventAggregator"/> instance.</param>
        /// <param name="logger">A <see cref="IRalsatraLoggerFacade"/> instance.</param>
        /// <param name="crosstalkCompensationBaseService">A <see cref="ICrosstalkCompensationHelperService"/> instance.</param>
        /// <param name="experiment">A <see cref="Experiment"/> instance.</param>
        /// <param name="crosstalkSettings">A <see cref="CrosstalkSettings"/> instance.</param>
        /// <param name="crosstalkSettingValidationService">A <see cref="ICrosstalkSettingValidationService"/> instance</param>
        public CrosstalkSettingsController(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, 
                                           ICrosstalkCompensationHelperService crosstalkCompensationBaseService, Experiment experiment, 
                                           CrosstalkSettings crosstalkSettings, ICrosstalkSettingValidationService crosstalkSettingValidationService)
            : base(eventAggregator, logger)
        {
            _crosstalkCompensationBaseService = crosstalkCompensationBaseService;
            _crosstalkSettingValidationService = crosstalkSettingValidationService;
            _experiment = experiment;
            CrosstalkSettings = crosstalkSettings;
            // The id is unique per instance and is used as the sender of every event published
            // here.
            _id = IdGenerator.GetUniqueId();
        }

        /// <summary>
        /// Determines whether [is acquired more than once] [the specified channel].
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <returns>True, if the channel was acquired more than once; otherwise False.</returns>
        public bool IsAcquiredMoreThanOnce(Channel channel)
        {
            // Only the first tube of the first run is inspected, so the result holds for every
            // tube only if all tubes share one acquisition set. First() throws
            // InvalidOperationException when the run has no tubes.
            var tube = GetTubes().First();
            // Only user-requested acquisitions count. Channels are matched by detector and emitter
            // rather than by equality, so two acquisitions of the same detector/emitter
            // combination give a count of 2 and return true.
            var acquisitionInformations = tube.AcquisitionInformations.Where(info => info.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling && info.Acquisition.Channel.HasSameDetectorAndEmitter(channel));
            var acquiredMoreThanOnce = (from info in acquisitionInformations select info.Acquisition.Channel).ToList();
            return acquiredMoreThanOnce.Count > 1;
        }

        /// <summary>
        /// Adds the crosstalk to compensate.
        /// </summary>
        /// <param name="origin">A <see cref="Channel"/> instance that should be added to the CrosstalkToCompensateList.</param>
        /// <param name="affected">A <see cref="Channel"/> instance that should be added to the CrosstalkToCompensateList.</param>
        public void AddCrosstalkToCompensate(Channel origin, Channel affected)
        {
            if (origin == null || affected == null)
            {
                return;
            }

            // A duplicate pair is ignored, with no validation and no event. Direction matters: (A,
            // B) and (B, A) are different pairs. This is the same test as
            // CrosstalkToCompensateExists.
            if (CrosstalkSettings.CrosstalkToCompensateList.Any(x => x.Origin.Equals(origin) && (x.Affected.Equals(affected))))
            {
                return;
            }

            // Each compensated pair gets exactly one entry in ReferenceTubesPairs and one in
            // NTCTubes, both pointing to this same CrosstalkPair instance.
            // InternalRemoveCrosstalkToCompensate finds those entries through that instance.
            var crosstalkPair = new CrosstalkPair(origin, affected);
            CrosstalkSettings.CrosstalkToCompensateList.Add(crosstalkPair);

            var crosstalkTubesPair = new CrosstalkTubesPair(crosstalkPair);
            // The reference tubes are filled only when the reference is not UseColorControlTubes.
            // Under UseColorControlTubes the new entry starts with no tubes.
            if (CrosstalkSettings.CrosstalkReference != CrosstalkReference.UseColorControlTubes)
            {
                crosstalkTubesPair.Tubes.AddRange(GetTubes().Where(t => t.Sample.SampleType != SampleType.NotInUse));
            }
            CrosstalkSettings.ReferenceTubesPairs.Add(crosstalkTubesPair);

            // A second instance is used so the NTC tube list is independent of the reference tube
            // list. It always starts empty.
            crosstalkTubesPair = new CrosstalkTubesPair(crosstalkPair);
            CrosstalkSettings.NTCTubes.Add(crosstalkTubesPair);
            
            // Validation runs only after all three lists have been updated, so it sees a
            // consistent set of pairs.
            _crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);

            var changedObjects = new List<ChangedObject>();
            // One change record names all three properties that were touched by this add.
            changedObjects.Add(new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.CrosstalkToCompensateList), PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.ReferenceTubesPairs), PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.NTCTubes)));
            var eventArgs = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
            // This controller's Id is passed as the sender, so listeners can tell that the change
            // came from here.
            eventArgs.Publish(new DataChangedEventArgs(changedObjects, Id));
        }

        /// <summary>
        /// Removes the crosstalk to compensate (<see cref="ICrosstalkSettingsController.RemoveCrosstalkToCompensate" />).
        /// </summary>
        /// <param name="crosstalkPair">A <see cref="CrosstalkPair"/> instance that should be removed from the crosstalkToCompensate list.</param>
        public void RemoveCrosstalkToCompensate(CrosstalkPair crosstalkPair)
        {
            List<ChangedObject> changedObjects = InternalRemoveCrosstalkToCompensate(crosstalkPair);
            // The internal call never returns null, so the event is always published. This
            // includes a null pair or an unknown pair.
            if (changedObjects != null)
            {
                var eventArgs = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
                eventArgs.Publish(new DataChangedEventArgs(changedObjects, Id));
            }
        }

        private List<ChangedObject> InternalRemoveCrosstalkToCompensate(CrosstalkPair crosstalkPair)
        {
            // A null pair or a pair not in the list removes nothing, but a change record is still
            // returned.
            if (crosstalkPair != null && CrosstalkSettings.CrosstalkToCompensateList.Contains(crosstalkPair))
            {
                CrosstalkSettings.CrosstalkToCompensateList.Remove(crosstalkPair);

                // The tube entries are located with ==, which matches the pair instance stored
                // when the pair was added.
                var crosstalkTubesPair = CrosstalkSettings.ReferenceTubesPairs.FirstOrDefault(c => c.CrosstalkPair == crosstalkPair);
                var crosstalkTubesPair2 = CrosstalkSettings.NTCTubes.FirstOrDefault(c => c.CrosstalkPair == crosstalkPair);
                CrosstalkSettings.ReferenceTubesPairs.Remove(crosstalkTubesPair);
                CrosstalkSettings.NTCTubes.Remove(crosstalkTubesPair2);
            }

            var changedObjects = new List<ChangedObject>();
            // The change record names only the tube lists, not CrosstalkToCompensateList. No
            // validation runs here.
            changedObjects.Add(new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.ReferenceTubesPairs), PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.NTCTubes)));

            return changedObjects;
        }

        /// <summary>
        /// Determines whether contains crosstalk to compensate (<see cref="ICrosstalkSettingsController.CrosstalkToCompensateExists" />).
        /// </summary>
        /// <param name="origin">A <see cref="Channel"/> instance representing the origin.</param>
        /// <param name="affected">A <see cref="Channel"/> instance representing the affected channel.</param>
        /// <returns>True in case the CrosstalkToCompensateList contains the combination of origin and affected, otherwise False.</returns>
        public bool CrosstalkToCompensateExists(Channel origin, Channel affected)
        {
            if (origin == null || affected == null)
            {
                return false;
            }

            return CrosstalkSettings.CrosstalkToCompensateList.Any(x => x.Origin.Equals(origin) && (x.Affected.Equals(affected)));
        }

        /// <summary>
        /// Sets the type of the reference type. (<see cref="ICrosstalkSettingsController.SetCrosstalkReference" />).
        /// </summary>
        /// <param name="crosstalkReference">A <see cref="CrosstalkReference" /> instance representing the crosstalk reference</param>
        public void SetCrosstalkReference(CrosstalkReference crosstalkReference)
        {
            // Setting the current value again does nothing: there is no validation and no event.
            if (CrosstalkSettings.CrosstalkReference != crosstalkReference)
            {
                // This rebuilds every reference tube list, so all earlier reference selections are
                // lost.
                UpdateCrosstalkReferenceTubes(crosstalkReference);
                _crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);

                var changedObjects = new List<ChangedObject>();
                changedObjects.Add(new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.CrosstalkReference), PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.ReferenceTubesPairs)));
                var eventArgs = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
                eventArgs.Publish(new DataChangedEventArgs(changedObjects, Id));
            }
        }

        /// <summary>
        /// Sets the limit of the compensation algorithm to use (<see cref="ICrosstalkSettingsController.SetCompensationLimit" />).
        /// </summary>
        /// <param name="compensationLimit">A <see cref="CompensationLimit" /> instance representing threshold used on crosstalk computation.</param>
        public void SetCompensationLimit(CompensationLimit compensationLimit)
        {
            if (CrosstalkSettings.CompensationLimit != compensationLimit)
            {
                CrosstalkSettings.CompensationLimit = compensationLimit;
                // Changing the limit discards every NTC tube selection. Reference tube selections
                // are kept.
                foreach (var crosstalkTubesPair in CrosstalkSettings.NTCTubes)
                {
                    crosstalkTubesPair.Tubes.Clear();
                }

                _crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);

                var changedObjects = new List<ChangedObject>();
                changedObjects.Add(new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.CompensationLimit), PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.NTCTubes)));
                var eventArgs = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
                eventArgs.Publish(new DataChangedEventArgs(changedObjects, Id));
            }
        }

        /// <summary>
        /// Sets the compensation factors.
        /// </summary>
        /// <param name="coefficientFactors">The coefficient factors.</param>
        public void SetCompensationFactors(CoefficientFactors coefficientFactors)
        {
            // The factors are assigned before the pairs are removed. Every change, including each
            // removal, goes out in a single event.
            CrosstalkSettings.LoadedCoefficientFactors = coefficientFactors;

            var changedObjects = new List<ChangedObject>();

            // Remove all crosstalk pair to ensure that the crosstalk reference tubes fits the available color control tubes
            foreach (var crosstalkPair in CrosstalkSettings.CrosstalkToCompensateList.ToList())
            {
                // The list is iterated through a ToList copy because the call removes items from
                // CrosstalkToCompensateList. Each pair adds its own change record, so for example
                // 3 pairs produce 4 records.
                changedObjects.AddRange(InternalRemoveCrosstalkToCompensate(crosstalkPair));
            }

            changedObjects.Add(new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.LoadedCoefficientFactors)));
            var eventArgs = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
            eventArgs.Publish(new DataChangedEventArgs(changedObjects, Id));
        }

        /// <summary>
        /// Unloads the compensation factors.
        /// </summary>
        public void UnloadCompensationFactors()
        {
            // Pairs and tube selections are kept, and no validation runs, unlike
            // SetCompensationFactors.
            CrosstalkSettings.LoadedCoefficientFactors = null;

            var changedObjects = new List<ChangedObject>();
            changedObjects.Add(new ChangedObject(CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkSettings>(i => i.LoadedCoefficientFactors)));
            var eventArgs = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
            eventArgs.Publish(new DataChangedEventArgs(changedObjects, Id));
        }

        /// <summary>
        /// Sets the state of <see cref="Tube"/> for the selected <see cref="CrosstalkTubesPair"/>.
        /// </summary>
        /// <param name="activeCrosstalkTubesPair">A <see cref="CrosstalkTubesPair"/> instance which should be used.</param>
        /// <param name="tube">A <see cref="Tube"/> instance which should be selected or deselected.</param>
        /// <param name="state">A value, <c>true</c> in case the tube should be select; otherwise <c>false</c>.</param>
        public void SetTubeSelection(CrosstalkTubesPair activeCrosstalkTubesPair, Tube tube, bool state)
        {
            // Selecting a tube that is already selected returns early, with no validation and no
            // event. Deselecting always validates and publishes, even when the tube was not in the
            // list.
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

            _crosstalkSettingValidationService.ValidateCrosstalkSettings(CrosstalkSettings);

            var changedObjects = new List<ChangedObject>();
            // The change record names the tubes pair itself, not CrosstalkSettings.
            changedObjects.Add(new ChangedObject(activeCrosstalkTubesPair, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<CrosstalkTubesPair>(i => i.Tubes)));
            var eventArgs = EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
            eventArgs.Publish(new DataChangedEventArgs(changedObjects, Id));
        }

        /// <summary>
        /// Gets the id of this service to identify events (<see cref="ICrosstalkSettingsController.Id" />).
        /// </summary>
        /// <value>The id.</value>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets all references tubes pairs.
        /// </summary>
        /// <returns>The list of all reference tubes pairs.</returns>
        public IList<CrosstalkTubesPair> GetReferenceTubesPairs()
        {
            // A copy is returned, so adding to or removing from it does not alter the settings.
            // The pair objects themselves are shared with the settings.
            return CrosstalkSettings.ReferenceTubesPairs.ToList();
        }

        /// <summary>
        /// Gets all the NTC tubes pairs.
        /// </summary>
        /// <returns>The list of all NTC tubes pairs.</returns>
        public IList<CrosstalkTubesPair> GetNTCTubesPairs()
        {
            // A copy, as in GetReferenceTubesPairs.
            return CrosstalkSettings.NTCTubes.ToList();
        }

        /// <summary>
        /// Gets the compensation limit.
        /// </summary>
        /// <returns>A <see cref="CompensationLimit"/> configured in the current settings.</returns>
        public CompensationLimit GetCompensationLimit()
        {
            return CrosstalkSettings.CompensationLimit;
        }

        /// <summary>
        /// Determines whether the crosstalk coefficent matrix is loaded.
        /// </summary>
        /// <returns><c>true</c>, in case the crosstalk coefficient matrix is loaded; otherwise <c>false</c>.</returns>
        public bool HasLoadedCompensationFactor()
        {
            // Unloading sets the factors to null, which makes this false.
            return !(CrosstalkSettings.LoadedCoefficientFactors == null);
        }

        /// <summary>
        /// Gets the crosstalk reference type.
        /// </summary>
        /// <returns>The crosstalk reference type.</returns>
        public CrosstalkReference GetCrosstalkReference()
        {
            return CrosstalkSettings.CrosstalkReference;
        }

        /// <summary>
        /// Gets all channels.
        /// </summary>
        /// <returns>The list of all channels which are supported.</returns>
        public IList<Channel> GetChannels()
        {
            return _crosstalkCompensationBaseService.GetChannels(_experiment);
        }

        /// <summary>
        /// Gets the tubes.
        /// </summary>
        /// <returns>The list of all tubes, which were setup in the run.</returns>
        public IList<Tube> GetTubes()
        {
            // Only the first run is used. An experiment with no runs makes this throw.
            return _experiment.Runs[0].Tubes;
        }

        /// <summary>
        /// Updates the the crosstalk reference tubes depending on the value of crosstalk reference.
        /// </summary>
        /// <param name="crosstalkReference">The crosstalk reference.</param>
        private void UpdateCrosstalkReferenceTubes(CrosstalkReference crosstalkReference)
        {
            // The new reference is stored before the branch, so the branch tests the new value.
            CrosstalkSettings.CrosstalkReference = crosstalkReference;
            if(CrosstalkSettings.CrosstalkReference == CrosstalkReference.UseColorControlTubes)
            {
                // Under UseColorControlTubes, every reference tube list is cleared.
                foreach (var crosstalkTubesPair in CrosstalkSettings.ReferenceTubesPairs)
                {
                    crosstalkTubesPair.Tubes.Clear();
                }
            }
            else
            {
                // Under any other reference, each list is replaced with all tubes whose sample is
                // not a color control. For example, with 8 tubes of which 2 are color controls,
                // each pair gets the other 6.
                foreach (var crosstalkTubesPair in CrosstalkSettings.ReferenceTubesPairs)
                {
                    crosstalkTubesPair.Tubes.Clear();
                    foreach (var tube in GetTubes().Where(tube => tube.Sample.SampleType != SampleType.NotInUse))
                    {
                        crosstalkTubesPair.Tubes.Add(tube);
                    }
                }
            }
        }
    }
}

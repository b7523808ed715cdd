/*
 * Adds crosstalk compensation to a plugin analysis controller. It reads and writes the crosstalk
 * settings and the apply flag on the analysis that the controller holds, reruns quantification
 * after changes, and publishes parameter-change events. The injected validation service runs when
 * an analysis is assigned, when settings are set or cloned, and when tube information changes on a
 * finished run. After each rerun, the temporary coefficient factors are checked, and compensation
 * is turned off with a message if every factor is zero. Channels acquired once per cycle step are
 * grouped to decide whether compensation is possible, and coefficient factors and report data are
 * supplied from the same analysis.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Reporting.WinForms;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Report;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Events;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment.Run;
using Ralsatra.ApplicationFramework.Foundation.Utility;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Extensions
{
    /// <summary>
    /// Represents Crosstalk Compensation analysis controller extension.
    /// </summary>
    public class CrosstalkCompensationACE : AnalysisControllerExtensionBase, ICrosstalkCompensationACE
    {
        private const int PreviewResultDelay = 100;
        /// <summary>
        /// Used here only to resolve the information dialog view model shown when no compensation
        /// could be calculated.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Validates settings whenever they are assigned, cloned, or updated after tube changes.
        /// </summary>
        private readonly ICrosstalkSettingValidationService _crosstalkSettingValidationService;
        /// <summary>
        /// Rewrites the live settings when tube information changes on a finished run.
        /// </summary>
        private readonly ICrosstalkSettingUpdateService _crosstalkSettingUpdateService;
        /// <summary>
        /// Adds crosstalk data to report data sources.
        /// </summary>
        private readonly ICrosstalkReportService _crosstalkReportService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkCompensationACE" /> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="crosstalkSettingUpdateService">The crosstalk setting update service.</param>
        /// <param name="crosstalkSettingValidationService">The crosstalk setting validation service.</param>
        /// <param name="crosstalkReportService">The crosstalk report service.</param>
        public CrosstalkCompensationACE(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            ICrosstalkSettingUpdateService crosstalkSettingUpdateService,
            ICrosstalkSettingValidationService crosstalkSettingValidationService,
            ICrosstalkReportService crosstalkReportService)
            : base(eventAggregator)
        {
            _container = container;
            _crosstalkSettingValidationService = crosstalkSettingValidationService;
            _crosstalkSettingUpdateService = crosstalkSettingUpdateService;
            _crosstalkReportService = crosstalkReportService;
        }

        /// <summary>
        /// Gets the crosstalk analysis.
        /// </summary>
        /// <value>The crosstalk analysis.</value>
        public ICrosstalkAnalysis CrosstalkAnalysis
        {
            get
            {
                // Casts the controller's quantification analysis, so that analysis must implement
                // ICrosstalkAnalysis or an InvalidCastException is thrown on every access.
                return (ICrosstalkAnalysis)this.PluginAnalysisController.BasicQuantificationAnalysis;
            }
        }

        /// <summary>
        /// Gets the experiment.
        /// </summary>
        /// <value>The experiment.</value>
        public Dalsario.ObjectModel.Experiment.Experiment Experiment
        {
            get
            {
                return this.PluginAnalysisController.Experiment;
            }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>value indicating whether this instance is valid.</returns>
        public override bool IsValid()
        {
            // Validity of the extension is exactly the validity of the current settings, which
            // must not be null here.
            return CrosstalkAnalysis.CrosstalkSettings.IsValid();
        }

        /// <summary>
        /// Gets the value of the ApplyCrosstalkCompensation.
        /// </summary>
        /// <returns>value of ApplyCrosstalkCompensation.</returns>
        public bool GetApplyCrosstalkCompensation()
        {
            // All three conditions must hold, and the null check short-circuits before
            // HasSettingsDefined is read. For example, a true flag with settings that define
            // nothing still yields false.
            return this.CrosstalkAnalysis.ApplyCrosstalkCompensation && this.CrosstalkAnalysis.CrosstalkSettings != null && this.CrosstalkAnalysis.CrosstalkSettings.HasSettingsDefined;
        }

        /// <summary>
        /// Sets the apply crosstalk.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public async void SetApplyCrosstalk(bool value)
        {
            // Setting the current value again does nothing: there is no rerun, validation or
            // event.
            if (this.CrosstalkAnalysis.ApplyCrosstalkCompensation != value)
            {
                this.CrosstalkAnalysis.ApplyCrosstalkCompensation = value;
                // Checks against temporary factors left by the previous analysis and may switch
                // the flag straight back to false.
                this.ValidateApplyCrosstalkCompensation();

                // If validation reset the flag (value true, but all factors zero), the rerun is
                // skipped. Turning the flag off always reruns, because validation can only set it
                // to false, which still equals value.
                if (this.CrosstalkAnalysis.ApplyCrosstalkCompensation == value)
                {
                    // Start Analysis even on validation errors, to perform pre-run correction
                    string propertyName = PropertyHelper.GetPropertyName((ICrosstalkAnalysis x) => x.CrosstalkSettings);
                    // The settings property name tells the controller what changed. The rerun
                    // happens even when settings have validation errors.
                    await this.PluginAnalysisController.PerformQuantificationAnalysisAsync(propertyName);

                    
                    // The rerun may have replaced the temporary factors, so the zero check is
                    // repeated on the new result.
                    this.ValidateApplyCrosstalkCompensation();
                }

                // The event is published whether or not the flag survived validation. If
                // validation reset the flag above, a second update event follows the one it
                // already sent.
                List<ChangedObject> changedObject = new List<ChangedObject>()
                    {
                        new ChangedObject(this.CrosstalkAnalysis.CrosstalkSettings, DataChangedOperation.Updated)
                    };
                this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(changedObject.ToList(), this.AnalysisControllerId));
            }
        }
        
        /// <summary>
        /// Checks for validation errors on Apply Crosstalk, and resets it, if needed.
        /// </summary>
        private void ValidateApplyCrosstalkCompensation()
        {
            // Without temporary factors there is nothing to check, and the flag is left as it is.
            CoefficientFactors tempFactors = this.CrosstalkAnalysis.CrosstalkSettings.TempCoefficientFactors; 
            if (tempFactors == null)
                return;

            // All returns true for an empty sequence, so a factor list with no coefficients also
            // counts as failed and turns compensation off.
            bool validationFailed = tempFactors.Coefficients.All(x => x.Factor == 0);
            if (validationFailed)
            {
                // Resolved from the container on each failure rather than held in a field.
                IInformationDialogViewModel viewModel = this._container.Resolve<IInformationDialogViewModel>();
                viewModel.ShowInformation(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Messages.MessageKeys.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg), Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Messages.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption);
                
                // Reset after the message is shown, so the analysis never keeps compensation on
                // with all-zero factors.
                this.CrosstalkAnalysis.ApplyCrosstalkCompensation = false;

                List<ChangedObject> changedObject = new List<ChangedObject>()
                    {
                        new ChangedObject(this.CrosstalkAnalysis.CrosstalkSettings, DataChangedOperation.Updated)
                    };
                // Listeners learn that the settings object changed because its apply flag was
                // turned off.
                this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Publish(new DataChangedEventArgs(changedObject.ToList(), this.AnalysisControllerId));
            }
        }

        /// <summary>
        /// Sets the crosstalk settings.
        /// </summary>
        /// <param name="crosstalkSettings">The crosstalk settings.</param>
        public async void SetCrosstalkSettings(CrosstalkSettings crosstalkSettings)
        {
            // Clears factors from any earlier analysis so the check after the rerun sees only
            // factors produced for these settings. This mutates the caller's object.
            crosstalkSettings.TempCoefficientFactors = null;
            // Stores the passed instance itself, so later changes the caller makes to it affect
            // the live analysis.
            this.CrosstalkAnalysis.CrosstalkSettings = crosstalkSettings;
            this._crosstalkSettingValidationService.ValidateCrosstalkSettings(crosstalkSettings);

            // Settings that define nothing cannot be applied, so the flag is forced off before the
            // rerun.
            if (!crosstalkSettings.HasSettingsDefined)
            {
                this.CrosstalkAnalysis.ApplyCrosstalkCompensation = false;
            }

            // Validity is refreshed after validation and before the rerun, so the controller works
            // from the new settings' state.
            this.PluginAnalysisController.UpdateIsAnalysisValid();
            string propertyName = PropertyHelper.GetPropertyName((ICrosstalkAnalysis x) => x.CrosstalkSettings);
            await this.PluginAnalysisController.PerformQuantificationAnalysisAsync(propertyName);
            
            // Runs after the awaited analysis, when new temporary factors may exist.
            this.ValidateApplyCrosstalkCompensation();
            
        }

        /// <summary>
        /// Called when analysis is assigned to this instance.
        /// </summary>
        public override void OnAnalysisAssigned()
        {
            base.OnAnalysisAssigned();
            // Settings attached to a newly assigned analysis are validated before anything else
            // uses them.
            this._crosstalkSettingValidationService.ValidateCrosstalkSettings(this.CrosstalkAnalysis.CrosstalkSettings);
        }

        /// <summary>
        /// Gets the cloned crosstalk settings.
        /// </summary>
        /// <returns>Cloned CrosstalkSettings.</returns>
        public virtual CrosstalkSettings GetClonedCrosstalkSettings()
        {
            // Works on a deep copy, so edits and tube replacement below leave the live settings
            // untouched.
            CrosstalkSettings clonedCrosstalkSettings = this.CrosstalkAnalysis.CrosstalkSettings.DeepClone();

            // Update Tube information and Messages
            IEnumerable<CrosstalkTubesPair> tubesPairObjForEdit = clonedCrosstalkSettings.ReferenceTubesPairs.Union(clonedCrosstalkSettings.NTCTubes);

            // Union drops duplicates, so a pair found in both the reference and NTC lists is
            // processed once.
            foreach (CrosstalkTubesPair pair in tubesPairObjForEdit)
            {
                // Iterates a snapshot because the loop removes and adds tubes in the same
                // collection.
                foreach (Tube tube in pair.Tubes.ToList())
                {
                    // Swaps each cloned tube for the first run's tube at the same position, which
                    // carries the current tube information. First throws if no tube has that
                    // position. Replaced tubes end up appended in the original order.
                    Tube updateTube = this.Experiment.Runs[0].Tubes.First(x => x.Position == tube.Position);
                    pair.Tubes.Remove(tube);
                    pair.Tubes.Add(updateTube);
                }
            }

            // Validate Crosstalk Settings
            this._crosstalkSettingValidationService.ValidateCrosstalkSettings(clonedCrosstalkSettings);

            return clonedCrosstalkSettings;
        }

        /// <summary>
        /// Determines whether this instance can apply crosstalk.
        /// </summary>
        /// <returns>A value indicating whether this instance can apply crosstalk.</returns>
        public virtual bool CanApplyCrosstalk()
        {
            // Compensation needs the first run's data, so an unfinished run rules it out before
            // the channel check.
            if (!this.Experiment.Runs[0].IsRunFinished)
            {
                return false;
            }

            List<ChannelCollection> compatibleChannelsList = this.GetCompatibleChannelsList();
            // True when some cycle step yields a group of two or more channels. For example,
            // groups {A}, {B, C} give true, while {A}, {B} give false.
            return compatibleChannelsList.Where(x => x.Count > 1).Any();
        }

        /// <summary>
        /// Gets the compatible channels list.
        /// </summary>
        /// <returns>list of compatible channels list.</returns>
        public List<ChannelCollection> GetCompatibleChannelsList()
        {
            List<ChannelCollection> results = new List<ChannelCollection>();

            // Builds one channel group per cycle step across all cycling phases of the run
            // profile.
            foreach (Cycling cyclingPhase in this.Experiment.RunProfile.RunPhases.OfType<Cycling>())
            {
                foreach (CycleStep cycle in cyclingPhase.CycleSteps)
                {
                    ChannelCollection targetChannelCollection = new ChannelCollection();
                    // Acquisitions are grouped by channel so that channels acquired more than once
                    // in a step can be excluded.
                    IEnumerable<IGrouping<Dalsario.ObjectModel.Cycler.Channel, Dalsario.ObjectModel.Experiment.Acquisition>> allchannels = cycle.Acquisitions.GroupBy(x => x.Channel);
                    foreach (IGrouping<Dalsario.ObjectModel.Cycler.Channel, Dalsario.ObjectModel.Experiment.Acquisition> targetChannel in allchannels.Where(x => x.Count() == 1))
                    {
                        // A channel already in an earlier step's group is removed from that group
                        // and not added here. If A is single in steps 1 and 2, it ends up in
                        // neither. If it also appears in step 3, it is no longer found there and
                        // lands in step 3's group.
                        bool channelFound = false;

                        // First time when the method is called, this if condition will go false, so no point in calling it again.
                        // and save lot of iterations.
                        foreach (ChannelCollection collection in results)
                        {
                            // Snapshot copy because matching channels are removed from the
                            // collection being walked.
                            foreach (Dalsario.ObjectModel.Cycler.Channel channel in collection.ToList())
                            {
                                if (channel.Equals(targetChannel.Key))
                                {
                                    channelFound = true;
                                    collection.Remove(channel);
                                }
                            }
                        }

                        if (!channelFound)
                        {
                            // 1. add single target channels
                            targetChannelCollection.Add(targetChannel.Key);
                        }
                    }

                    // Steps with no single-acquisition channel add no group. Groups emptied later
                    // by removal stay in the list with a count of zero.
                    if (targetChannelCollection.Count > 0)
                    {
                        results.Add(targetChannelCollection);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Called when tube information has been changed.
        /// </summary>
        /// <returns>list of changed objects.</returns>
        public override IReadOnlyList<ChangedObject> OnTubeInformationChanged()
        {
            // Settings are only updated and validated when the first run is finished. Otherwise
            // they are left alone, but the change entry below is still returned.
            if (this.Experiment.Runs[0].IsRunFinished)
            {
                // Update CrosstalkSettings with correct Tube information
                ObservableCollection<Dalsario.ObjectModel.Experiment.Tube> tubes = this.Experiment.Runs[0].Tubes;
                // Brings the live settings in line with the first run's current tubes before
                // validation judges them.
                this._crosstalkSettingUpdateService.UpdateCrosstalkSettingForTubesDataChange(tubes, this.CrosstalkAnalysis.CrosstalkSettings);

                // Validate Crosstalk Settings
                this._crosstalkSettingValidationService.ValidateCrosstalkSettings(this.CrosstalkAnalysis.CrosstalkSettings);
                // Invalid settings after the tube change cannot stay applied.
                if (!this.CrosstalkAnalysis.CrosstalkSettings.IsValid())
                {
                    this.CrosstalkAnalysis.ApplyCrosstalkCompensation = false;
                }
            }

            List<ChangedObject> changedObjectList = new List<ChangedObject>();
            // The property name comes from the settings controller's CrosstalkSettings member
            // rather than from the analysis.
            changedObjectList.Add(new ChangedObject(this.CrosstalkAnalysis.CrosstalkSettings, DataChangedOperation.Updated, PropertyHelper.GetPropertyName<Dalsario.TargetDetectionPlugin.Common.Crosstalk.Controller.CrosstalkSettingsController>(x => x.CrosstalkSettings)));
            return changedObjectList;
        }

        /// <summary>
        /// Gets the invalid targets text.
        /// </summary>
        /// <returns>invalid target text as string.</returns>
        public override string GetInvalidTargetsText()
        {
            // Returns an empty string for valid settings and one generic resource message
            // otherwise, not one message per target.
            bool isValid = this.CrosstalkAnalysis.CrosstalkSettings.IsValid();
            if (isValid)
            {
                return string.Empty;
            }

            return Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Errors.CrosstalkAnalysisController_InvalidCrosstalkSettings;
        }

        /// <summary>
        /// Determines whether this instance has crosstalk settings defined.
        /// </summary>
        /// <returns>value indicating whether this instance has crosstalk settings defined.</returns>
        public bool HasCrosstalkSettingsDefined()
        {
            // Reads the live settings, which must not be null.
            return this.CrosstalkAnalysis.CrosstalkSettings.HasSettingsDefined;
        }

        /// <summary>
        /// Gets the coefficient factors.
        /// </summary>
        /// <returns>CoefficientFactors instance.</returns>
        public CoefficientFactors GetCoefficientFactors()
        {
            CoefficientFactors returnValue;
            CrosstalkSettings crosstalkSettings = this.CrosstalkAnalysis.CrosstalkSettings;
            // Locks on the live settings object while temporary factors are read and cloned. The
            // clone is then finalized outside the lock, since it is a separate object.
            lock (crosstalkSettings)
            {
                if (crosstalkSettings.TempCoefficientFactors != null)
                {
                    // A deep clone keeps the metadata written below off the live factors.
                    returnValue = crosstalkSettings.TempCoefficientFactors.DeepClone();
                }
                else
                {
                    // With no calculated factors, an empty instance is returned instead of null.
                    // It still gets the experiment and cycler details.
                    returnValue = new CoefficientFactors();
                }
            }

            // Finalize CoefficientFactors
            returnValue.ExperimentFileName = this.Experiment.ExperimentFileName;
            // Cycler name and serial number come from the first run only.
            returnValue.CyclerName = this.Experiment.Runs[0].Cycler.Name;
            returnValue.SerialNumber = this.Experiment.Runs[0].Cycler.SerialNumber;

            return returnValue;
        }
       #region Reporting Members

        /// <summary>
        /// Called when adding report data payload.
        /// </summary>
        /// <param name="dataSources">The data sources.</param>
        public override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            // Base payload is added first. The crosstalk data is skipped when no dictionary is
            // given.
            base.OnAddReportDataPayload(dataSources);

            if (dataSources != null)
            {
                this._crosstalkReportService.AddReportDataPayload(dataSources, this.CrosstalkAnalysis);
            }
        }

	  #endregion
   }
}

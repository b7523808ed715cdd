namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using Microsoft.Reporting.WinForms;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.PluginInterface.Interfaces;
    using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Controller;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Report;
    using Dalsario.GeneExpressionPlugin.Common.DataTypes;
    using Dalsario.GeneExpressionPlugin.Common.Events;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    ///     Crosstalk compensation analysis controller extension.
    /// </summary>
    public class CrosstalkCompensationACE : AnalysisControllerExtensionBase, ICrosstalkCompensationACE
    {
        private readonly IUnityContainer container;
        private readonly ICrosstalkSettingValidationService crosstalkSettingValidationService;
        private readonly ICrosstalkSettingUpdateService crosstalkSettingUpdateService;
        private readonly ICrosstalkReportService crosstalkReportService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkCompensationACE"/> class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        /// <param name="eventAggregator">
        /// The event aggregator.
        /// </param>
        /// <param name="crosstalkSettingUpdateService">
        /// The crosstalk Setting Update Service.
        /// </param>
        /// <param name="crosstalkSettingValidationService">
        /// The crosstalk Setting Validation Service.
        /// </param>
        public CrosstalkCompensationACE(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            ICrosstalkSettingUpdateService crosstalkSettingUpdateService,
            ICrosstalkSettingValidationService crosstalkSettingValidationService,
            ICrosstalkReportService crosstalkReportService)
            : base(eventAggregator)
        {
            this.container = container;
            this.crosstalkSettingValidationService = crosstalkSettingValidationService;
            this.crosstalkSettingUpdateService = crosstalkSettingUpdateService;
            this.crosstalkReportService = crosstalkReportService;
        }

        /// <summary>
        ///     Gets the Crosstalk analysis object.
        /// </summary>
        public ICrosstalkAnalysis CrosstalkAnalysis => this.PluginAnalysisController.BasicQuantificationAnalysis as ICrosstalkAnalysis;

        /// <summary>
        ///     Gets the experiment object.
        /// </summary>
        public Experiment Experiment => this.PluginAnalysisController.Experiment;

        /// <summary>
        /// The is valid.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool IsValid()
        {
            return this.CrosstalkAnalysis.CrosstalkSettings.IsValid();
        }

        /// <summary>
        /// The get apply crosstalk.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool GetApplyCrosstalkCompensation()
        {
            return this.CrosstalkAnalysis.ApplyCrosstalkCompensation;
        }

        /// <summary>
        /// The set apply crosstalk.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        public async void SetApplyCrosstalk(bool value)
        {
            // Returns early when unchanged, so no event is published and no analysis reruns.
            if (this.CrosstalkAnalysis.ApplyCrosstalkCompensation == value)
            {
                return;
            }

            this.CrosstalkAnalysis.ApplyCrosstalkCompensation = value;

            var changesObject = new List<ChangedObject>
                                    {
                                        new ChangedObject(
                                            this.CrosstalkAnalysis.CrosstalkSettings,
                                            DataChangedOperation.Updated)
                                    };
            AnalysisParameterDataChangedEvent e = this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
            e.Publish(new DataChangedEventArgs(changesObject.ToList(), this.AnalysisControllerId));

            // This may switch the flag back off and show the information dialog when the current
            // factors are all zero; the check below then skips the rerun.
            this.AlignApplyCrosstalkCompensation();

            // When the alignment above reverted the flag, the requested state was not applied, so
            // no rerun is started.
            if (this.CrosstalkAnalysis.ApplyCrosstalkCompensation != value)
            {
                return;
            }

            // Perform analysis to properly update other data with the crosstalk model applied.
            string propertyName = PropertyHelper.GetPropertyName<ICrosstalkAnalysis>(e0 => e0.CrosstalkSettings);
            await this.PluginAnalysisController.PerformQuantificationAnalysisAsync(propertyName);

            // The rerun can produce new factors, so alignment runs again and may still switch
            // compensation off.
            this.AlignApplyCrosstalkCompensation();
        }

        /// <summary>
        /// The set crosstalk settings.
        /// </summary>
        /// <param name="crosstalkSettings">
        /// The crosstalk Setting.
        /// </param>
        public async void SetCrosstalkSettings(CrosstalkSettings crosstalkSettings)
        {
            // reset TempCoefficientFactors with the new crosstalk setting
            crosstalkSettings.TempCoefficientFactors = null;
            // The settings are assigned before validation so the validation service and the later
            // analysis work on the object the analysis now holds.
            this.CrosstalkAnalysis.CrosstalkSettings = crosstalkSettings;
            this.crosstalkSettingValidationService.ValidateCrosstalkSettings(crosstalkSettings);

            // Without defined settings there is nothing to compensate with, so the flag is forced
            // off before the analysis validity is recomputed and the analysis reruns.
            if (!crosstalkSettings.HasSettingsDefined)
            {
                this.CrosstalkAnalysis.ApplyCrosstalkCompensation = false;
            }

            this.PluginAnalysisController.UpdateIsAnalysisValid();

            string propertyName = PropertyHelper.GetPropertyName<ICrosstalkAnalysis>(e0 => e0.CrosstalkSettings);
            await this.PluginAnalysisController.PerformQuantificationAnalysisAsync(propertyName);

            this.AlignApplyCrosstalkCompensation();
        }

        /// <summary>
        /// The on analysis assigned handler.
        /// </summary>
        public override void OnAnalysisAssigned()
        {
            base.OnAnalysisAssigned();
            this.crosstalkSettingValidationService.ValidateCrosstalkSettings(this.CrosstalkAnalysis.CrosstalkSettings);
        }

        /// <summary>
        ///     The get cloned crosstalk setting.
        /// </summary>
        /// <returns>
        ///     A <see cref="CrosstalkSettings" />.
        /// </returns>
        public virtual CrosstalkSettings GetClonedCrosstalkSettings()
        {
            CrosstalkSettings clonedCrosstalkSettings = this.CrosstalkAnalysis.CrosstalkSettings.DeepClone();

            // Retrieve tubes from experiment instead of cloned crosstalk settings,
            // in order to get the most up to date target names & attributes
            foreach (CrosstalkTubesPair tubesPair in clonedCrosstalkSettings.ReferenceTubesPairs.Union(clonedCrosstalkSettings.NTCTubes))
            {
                // ToList takes a copy because the loop body removes and adds tubes in the same
                // collection.
                foreach (Tube tube in tubesPair.Tubes.ToList())
                {
                    // Tubes are matched by position in the first run only; First throws when no
                    // tube at that position exists.
                    Tube experimentTube = this.Experiment.Runs[0].Tubes.First(x => x.Position == tube.Position);

                    tubesPair.Tubes.Remove(tube);
                    tubesPair.Tubes.Add(experimentTube);
                }
            }

            // Consistency check in case a tube of the reference tubes changes its targetType to something other than Positive or NTC,
            // clear crosstalk settings if any exist
            this.crosstalkSettingValidationService.ValidateCrosstalkSettings(clonedCrosstalkSettings);

            return clonedCrosstalkSettings;
        }

        /// <summary>
        ///     Checks if crosstalk compensation can be applied.
        /// </summary>
        /// <returns>
        ///     A <see cref="bool" />.
        /// </returns>
        public virtual bool CanApplyCrosstalk()
        {
            // Only the first run is checked; compensation needs the run to be finished.
            if (!this.Experiment.Runs[0].IsRunFinished)
            {
                return false;
            }

            List<ChannelCollection> compatibleChannelsList = this.GetCompatibleChannelsList();

            // Check if there are at least 2 distinct channels which share the same set (i.e. at least 2) of compatible filters
            return compatibleChannelsList.Any(x => x.Count > 1);
        }

        /// <summary>
        /// The get compatible channels list.
        /// </summary>
        /// <returns>
        /// A list of  compatible channel list.
        /// </returns>
        public List<ChannelCollection> GetCompatibleChannelsList()
        {
            IEnumerable<Cycling> cyclings = this.Experiment.RunProfile.RunPhases.OfType<Cycling>();
            var channelsList = new List<ChannelCollection>();

            // Each cycle step contributes at most one group; steps that add no channel are not
            // listed, but earlier groups can become empty when channels are removed from them
            // later.
            foreach (var step in cyclings.SelectMany(cycling => cycling.CycleSteps))
            {
                var channels = new ChannelCollection();

                IEnumerable<IGrouping<Channel, Acquisition>> acquisitionGroups =
                    step.Acquisitions.GroupBy(x => x.Channel);
                // Channels acquired more than once in the same step are left out of every group.
                foreach (IGrouping<Channel, Acquisition> acquisitionGroup in acquisitionGroups.Where(x => x.Count() == 1))
                {
                    bool found = false;
                    // A channel already present in an earlier group is removed from all such
                    // groups and not added to this one. For example, steps acquiring {Green,
                    // Yellow} then {Yellow, Red} give [{Green}, {Red}], so CanApplyCrosstalk
                    // returns false.
                    foreach (var anotherChannel in channelsList)
                    {
                        foreach (Channel source in anotherChannel.ToList())
                        {
                            if (source.Equals(acquisitionGroup.Key))
                            {
                                found = true;
                                anotherChannel.Remove(source);
                            }
                        }
                    }

                    if (!found)
                    {
                        channels.Add(acquisitionGroup.Key);
                    }
                }

                if (channels.Count > 0)
                {
                    channelsList.Add(channels);
                }
            }

            return channelsList;
        }

        /// <summary>
        /// The on tube information changed.
        /// </summary>
        /// <returns>A list of changed Object.</returns>
        public override IReadOnlyList<ChangedObject> OnTubeInformationChanged()
        {
            // if tube type changed, need to update the crosstalk setting
            this.crosstalkSettingUpdateService.UpdateCrosstalkSettingForTubesDataChange(
                this.Experiment.Runs[0].Tubes,
                this.CrosstalkAnalysis.CrosstalkSettings);

            this.crosstalkSettingValidationService.ValidateCrosstalkSettings(
                this.CrosstalkAnalysis.CrosstalkSettings);
            if (!this.CrosstalkAnalysis.CrosstalkSettings.IsValid())
            {
                this.CrosstalkAnalysis.ApplyCrosstalkCompensation = false;
            }

            // The changed object is reported against the CrosstalkSettings property name so
            // listeners know which property was invalidated.
            var invalidatedObject = new List<ChangedObject>
                   {
                       new ChangedObject(
                           this.CrosstalkAnalysis.CrosstalkSettings,
                           DataChangedOperation.Updated,
                           PropertyHelper.GetPropertyName<CrosstalkSettingsController>(
                               e => e.CrosstalkSettings))
                   };

            return invalidatedObject;
        }

        /// <summary>
        /// The get invalid targets text.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string GetInvalidTargetsText()
        {
            bool isCrosstalkSettingValid = this.CrosstalkAnalysis.CrosstalkSettings.IsValid();

            if (isCrosstalkSettingValid)
            {
                return string.Empty;
            }

            // Returns an empty string when the settings are valid and the error text otherwise.
            return Errors.CrosstalkAnalysisController_InvalidCrosstalkSettings;
        }

        /// <summary>
        /// The get crosstalk settings.
        /// </summary>
        /// <returns>
        /// true if crosstalk settings are defined.
        /// </returns>
        public bool HasCrosstalkSettingsDefined()
        {
            return this.CrosstalkAnalysis.CrosstalkSettings.HasSettingsDefined;
        }

        /// <summary>
        /// The get temp coefficient factors.
        /// </summary>
        /// <returns>
        /// The coefficient Factors with some extra fields from experiment for case to save file.
        /// </returns>
        public CoefficientFactors GetCoefficientFactors()
        {
            CrosstalkSettings crosstalkSettings = this.CrosstalkAnalysis.CrosstalkSettings;
            CoefficientFactors cFclone;

            // The settings object is locked while its factors are cloned; the extra experiment
            // fields are then written to the clone only, so the stored factors stay unchanged.
            lock (crosstalkSettings)
            {
                cFclone = crosstalkSettings.TempCoefficientFactors.DeepClone();
            }

            cFclone.ExperimentFileName = this.Experiment.ExperimentFileName;
            // Cycler name and serial number come from the first run.
            cFclone.CyclerName = this.Experiment.Runs[0].Cycler.Name;
            cFclone.SerialNumber = this.Experiment.Runs[0].Cycler.SerialNumber;

            return cFclone;
        }
        
        /// <summary>
        /// The add report payload handler.
        /// </summary>
        /// <param name="dataSources">
        /// The data sources.
        /// </param>
        public override void OnAddReportDataPayload(Dictionary<string, ReportDataSource> dataSources)
        {
            // The base handler runs even when the data sources are null; only the crosstalk
            // payload is skipped.
            base.OnAddReportDataPayload(dataSources);

            if (dataSources != null)
            {
                this.crosstalkReportService.AddReportDataPayload(dataSources, this.CrosstalkAnalysis);
            }
        }

        private void AlignApplyCrosstalkCompensation()
        {
            // With no calculated factors yet, the flag is left as it is and no dialog is shown.
            if (CrosstalkAnalysis.CrosstalkSettings.TempCoefficientFactors == null)
            {
                return;
            }

            var coefficientList = CrosstalkAnalysis.CrosstalkSettings.TempCoefficientFactors.Coefficients;

            // If no application is needed, update settings to indicate it
            var zeroesCoefficients = coefficientList.All(x => x.Factor == 0);

            if (!zeroesCoefficients)
            {
                return;
            }

            // Reset to indicate crosstalk application is not needed
            var informationDialogViewModel = this.container.Resolve<IInformationDialogViewModel>();
            informationDialogViewModel.ShowInformation(
                new RalsatraMessage(Messages.MessageKeys.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_msg),
                Messages.CrosstalkCompensationACE_NoCrosstalkCompensationCalculated_caption);

            CrosstalkAnalysis.ApplyCrosstalkCompensation = false;

            // The change is published so listeners see that compensation was switched off.
            var changesObject = new List<ChangedObject>
                                    {
                                        new ChangedObject(
                                            this.CrosstalkAnalysis.CrosstalkSettings,
                                            DataChangedOperation.Updated)
                                    };
            AnalysisParameterDataChangedEvent e = this.EventAggregator.GetEvent<AnalysisParameterDataChangedEvent>();
            e.Publish(new DataChangedEventArgs(changesObject.ToList(), this.AnalysisControllerId));
        }
    }
}

/*
 * View model for the wizard step where the run's templates are chosen. AvailableTemplates holds
 * kit-matched templates plus at most one custom template, and MultipleSelectedTemplatesList holds
 * the templates chosen for the run. MergedExperiment holds their combined experiment, which is
 * also handed to the wizard controller. Kit events, subscribed only between OnActivate and
 * OnDeactivate, replace the kit-matched templates and may auto-select one. The SelectedTemplate
 * setter rechecks compatibility against the chosen list and refreshes the commands. Each add or
 * remove re-merges the list and publishes TargetDetectionSelectedTemplateChangedEvent, and the
 * page is valid while at least one template is chosen.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Kits;
using Dalsario.TargetDetectionPlugin.Common.ContainerObjects;
using Dalsario.TargetDetectionPlugin.Events;
using Dalsario.TargetDetectionPlugin.ObjectModel.Extensions;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.Wizard.Dialogs;
using Dalsario.TargetDetectionPlugin.Wizard.Services;
using Experiment = Dalsario.ObjectModel.Experiment.Experiment;

#endregion

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// Implementation of the <see cref="ITargetDetectionRunProfilePageViewModel"/>.
    /// </summary>
    public partial class TargetDetectionRunProfilePageViewModel : FixedPageViewModelBase, ITargetDetectionRunProfilePageViewModel
    {
        /// <summary>
        /// Used as the settings category when the last used folder of the template file dialog is
        /// read.
        /// </summary>
        private const string MSettingsCategory = "LastUsedPath";

        private readonly IEventAggregator eventAggregator;
        private readonly IUserSettingsController userSettingsController;
        private readonly ITargetDetectionWizardController wizardController;
        private readonly ITargetDetectionRalsatraKitSelectionViewModel ralsatraKitSelectionViewModel;
        /// <summary>
        /// Kit information keyed by kit; GetMatchingKitInfo scans it with AreEqual instead of using
        /// a key lookup.
        /// </summary>
        private readonly ReadOnlyDictionary<RalsatraKit, KitInfo> kitInfos;

        private Experiment selectedTemplate;
        private ObservableCollection<Experiment> availableTemplates;
        /// <summary>
        /// The instance is never replaced, only mutated, so bindings to it stay valid.
        /// </summary>
        private readonly ObservableCollection<Experiment> multipleSelectedTemplatesList;
        private ExtendedTemplateSummary templateSummary;
        private TemplateMatching templateMatching;
        private readonly IConstantsService constantsService;
        private Experiment selectedMultipleTemplate;
        private readonly ITemplateCompatibilityService templateCompatibilityService;
        private readonly ITemplateMergingService templateMergingService;
        private bool areTemplatesSelected;

        private string addButtonToolTipText;

        private Experiment customTemplate;
        /// <summary>
        /// Templates loaded for the most recent kit, kept separately so the next kit event can
        /// remove exactly these from AvailableTemplates.
        /// </summary>
        private ObservableCollection<Experiment> ralsatraKitTemplates;
        private ObservableCollection<RalsatraKitLot> ralsatraKits;
        private bool isSelectedTemplateCompatible;
        /// <summary>
        /// Null when no template is chosen, the single entry when one is chosen, and otherwise the
        /// result of the merging service.
        /// </summary>
        private Experiment mergedExperiment;
        private RalsatraCommand selectCustomTemplateCommand;
        private RalsatraCommand addTemplateCommand;
        private RalsatraCommand removeTemplateFromMultipleTemplateListCommand;

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The kit selection child is prepared with this page's scoped region manager before
            // the commands are reevaluated.
            this.ralsatraKitSelectionViewModel.Prepare(this.ScopedRegionManager);

            // Dereferences AddTemplateCommand, so the commands must already exist by this point.
            this.ReevaluateCommandsCanExecute();
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            this.ralsatraKitSelectionViewModel.Activate();

            // Kit events are handled only while the page is active; OnDeactivate unsubscribes the
            // same delegates.
            this.eventAggregator.GetEvent<AddRalsatraKitEvent>().Subscribe(this.OnAddRalsatraKitEvent);
            this.eventAggregator.GetEvent<TargetDetectionKitBarcodeAddedEvent>().Subscribe(this.OnAddRalsatraKitFromBarcodeScannerEvent);
        }

        protected override void OnDeactivate()
        {
            this.ralsatraKitSelectionViewModel.Deactivate();
            this.eventAggregator.GetEvent<AddRalsatraKitEvent>().Unsubscribe(this.OnAddRalsatraKitEvent);
            this.eventAggregator.GetEvent<TargetDetectionKitBarcodeAddedEvent>().Unsubscribe(this.OnAddRalsatraKitFromBarcodeScannerEvent);

            // Base deactivation runs last, after the child and the event handlers have been
            // detached.
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // The child is released before the base release.
            this.ralsatraKitSelectionViewModel.Release();
            base.OnRelease();
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.StepLabel"/>.
        /// </summary>
        public override string StepLabel => Labels.Wizard_RunProfile_Step_Name_lbl;

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.AvailableTemplates"/>.
        /// </summary>
        public ObservableCollection<Experiment> AvailableTemplates
        {
            get => this.availableTemplates;
            set
            {
                this.availableTemplates = value;
                // Raised only when the collection itself is replaced; item changes are reported by
                // the ObservableCollection.
                this.OnPropertyChanged(nameof(this.AvailableTemplates));
            }
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.MultipleSelectedTemplatesList"/>.
        /// </summary>
        public ObservableCollection<Experiment> MultipleSelectedTemplatesList => this.multipleSelectedTemplatesList;

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.SelectedTemplate"/>.
        /// </summary>
        public Experiment SelectedTemplate
        {
            get => this.selectedTemplate;
            set
            {
                // Assigning the value already held does nothing, so no compatibility check or
                // command refresh runs.
                if (this.selectedTemplate != value)
                {
                    this.selectedTemplate = value;
                    this.OnPropertyChanged(nameof(this.SelectedTemplate));

                    // The compatibility flag is updated before reevaluation so the Add CanExecute
                    // reads the current result.
                    this.VerifyCompatibilityOfSelectedTemplate();
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.SelectedMultipleTemplate"/>.
        /// </summary>
        public Experiment SelectedMultipleTemplate
        {
            get => this.selectedMultipleTemplate;
            set
            {
                // No change notification is raised for this property itself; only the summary is
                // refreshed.
                if (this.selectedMultipleTemplate != value)
                {
                    this.selectedMultipleTemplate = value;
                    // The backing field is stored first because UpdateSummary reads the kits from
                    // SelectedMultipleTemplate.
                    this.UpdateSummary(value);
                }
            }
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.CustomTemplate"/>.
        /// </summary>
        public Experiment CustomTemplate
        {
            get => this.customTemplate;
            // A plain field with no notification; it only records which entry of
            // AvailableTemplates is the custom one.
            private set => this.customTemplate = value;
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.TemplateSummary"/>.
        /// </summary>
        public ExtendedTemplateSummary TemplateSummary
        {
            get => this.templateSummary;
            private set
            {
                this.templateSummary = value;
                this.OnPropertyChanged(nameof(this.TemplateSummary));
                // IsTemplateFileSelected is derived from TemplateSummary, so its notification is
                // raised here too.
                this.OnPropertyChanged(nameof(this.IsTemplateFileSelected));
            }
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.IsTemplateFileSelected"/>.
        /// </summary>
        public bool IsTemplateFileSelected => this.TemplateSummary != null;

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.RalsatraKitSelectionViewModel"/>.
        /// </summary>
        public ITargetDetectionRalsatraKitSelectionViewModel RalsatraKitSelectionViewModel => this.ralsatraKitSelectionViewModel;

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.RalsatraKitTemplates"/>.
        /// </summary>
        public ObservableCollection<Experiment> RalsatraKitTemplates
        {
            get => this.ralsatraKitTemplates;
            // Set nowhere in these files; HandleKitSelectionChanges only clears and refills the
            // existing collection.
            private set => this.ralsatraKitTemplates = value;
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.RalsatraKits"/>.
        /// </summary>
        public ObservableCollection<RalsatraKitLot> RalsatraKits
        {
            get => this.ralsatraKits;
            // The setter raises nothing; UpdateRalsatraKitSummary raises the dependent
            // notifications after calling it.
            private set => this.ralsatraKits = value;
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.TemplateMatching"/>.
        /// </summary>
        public TemplateMatching TemplateMatching
        {
            get => this.templateMatching;
            private set
            {
                this.templateMatching = value;
                this.OnPropertyChanged(nameof(this.TemplateMatching));
            }
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.AddButtonToolTipText"/>.
        /// </summary>
        public string AddButtonToolTipText
        {
            get => this.addButtonToolTipText;
            set
            {
                // Notifies only on a real change, so repeated CanExecute calls with the same text
                // cause no binding churn.
                if (this.addButtonToolTipText != value)
                {
                    this.addButtonToolTipText = value;
                    this.OnPropertyChanged(nameof(this.AddButtonToolTipText));
                }
            }
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.AreTemplatesSelected"/>.
        /// </summary>
        public bool AreTemplatesSelected
        {
            get => this.areTemplatesSelected;
            set
            {
                // Notifies only on a real change, since ReevaluateIsPageValid sets this on every
                // refresh.
                if (this.areTemplatesSelected != value)
                {
                    this.areTemplatesSelected = value;
                    this.OnPropertyChanged(nameof(this.AreTemplatesSelected));
                }
            }
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.IsSelectedTemplateCompatible"/>.
        /// </summary>
        public bool IsSelectedTemplateCompatible
        {
            get => this.isSelectedTemplateCompatible;
            // No notification; the Add CanExecute reads this on each query, and
            // VerifyCompatibilityOfSelectedTemplate writes it.
            private set => this.isSelectedTemplateCompatible = value;
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.MergedExperiment"/>.
        /// </summary>
        public Experiment MergedExperiment
        {
            get => this.mergedExperiment;
            // No notification; readers receive the merged result through
            // AssignExperimentToController and the published event.
            private set => this.mergedExperiment = value;
        }

        /// <summary>
        /// Requests a warning dialog to the user in order to see if he/she wants
        /// to discard his/her changes on the current selected experiment
        /// </summary>
        /// <returns><c>False</c> if the user has selected <see cref="MessageBoxResult.Cancel"/> or
        /// <c>true</c> if the user has selected <see cref="MessageBoxResult.OK"/></returns>
        private bool HasExperimentChangedAndContinue()
        {
            // The warning appears only if the controller reports changed experiment content. Only
            // a Cancel result returns false; any other dialog result, or no change at all, lets
            // the caller proceed.
            if (this.wizardController.HasExperimentContentChanged() &&
                this.Container.Resolve<IWarningDialogViewModel>().ShowWarning(
                    new RalsatraMessage(Resources.Messages.MessageKeys.Wizard_RunProfile_SelectedTemplateChanged_DiscardChanges),
                    Dalsario.Infrastructure.Resources.Labels.Warning).Equals(MessageBoxResult.Cancel))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates the <see cref="ExtendedTemplateSummary" /> and the List of available <see cref="RalsatraKit"/>s
        /// in the <see cref="TemplateSummary" />  with the informations of the given <see cref="Experiment" />.
        /// </summary>
        /// <param name="experiment"><see cref="Experiment" /> to show.</param>
        private void UpdateSummary(Experiment experiment)
        {
            // Created before the null check but used only when an experiment is given.
            ObservableCollection<RalsatraKitLot> ralsatraKitsFromTemplate = new ObservableCollection<RalsatraKitLot>();

            // Null clears both the summary and the kit list, as the remove command does before it
            // drops an entry.
            if (experiment == null)
            {
                this.TemplateSummary = null;
                this.UpdateRalsatraKitSummary(null);
                return;
            }

            this.TemplateSummary = this.wizardController.GetTemplateSummary(experiment);
            // The kits are copied from SelectedMultipleTemplate, which the property setter has
            // already set to the same experiment that was passed in.
            ralsatraKitsFromTemplate.AddRange(this.SelectedMultipleTemplate.Kits);
            this.UpdateRalsatraKitSummary(ralsatraKitsFromTemplate);
        }

        /// <summary>
        /// Updates the list of available <see cref="RalsatraKit"/>s
        /// in the <see cref="TemplateSummary" />.
        /// </summary>
        /// <param name="ralsatraKitsFromTemplate">List <see cref="RalsatraKit"/> that to show in ExtendedTemplateSummary
        /// .</param>
        private void UpdateRalsatraKitSummary(ObservableCollection<RalsatraKitLot> ralsatraKitsFromTemplate)
        {
            // Replacing the collection raises nothing by itself, hence the two notifications that
            // follow.
            this.RalsatraKits = ralsatraKitsFromTemplate;
            // Raised by string name so that bindings to these kit-summary values refresh after the
            // list changes.
            this.OnPropertyChanged("RalsatraKitsSummaryTitle");
            this.OnPropertyChanged("RalsatraKitsQuantityInTemplateSummary");
        }

        private void ReevaluateIsPageValid()
        {
            // Both flags follow the same rule: true as soon as one template is in the list.
            this.AreTemplatesSelected =
                this.MultipleSelectedTemplatesList.Any();

            this.IsPageValid =
                this.MultipleSelectedTemplatesList.Any();
        }

        /// <summary>
        /// Gets the <see cref="KitInfo"/> object from the dictionary <see cref="kitInfos"/>
        /// </summary>
        /// <param name="ralsatraKit">The ralsatra kit</param>
        /// <returns> A <see cref="KitInfo"/> or <c>null</c> if not found</returns>
        private KitInfo GetMatchingKitInfo(RalsatraKit ralsatraKit)
        {
            KitInfo matchingKitInfo = null;
            // A linear scan that returns the first equal key, or null when no key matches.
            foreach (var kitInfo in this.kitInfos)
            {
                // Each dictionary key is wrapped in a new RalsatraKit so that AreEqual is used
                // instead of reference equality on the key; the first match wins.
                RalsatraKit dictionaryKitInfoAsRalsatraKit = new RalsatraKit(kitInfo.Key);
                if (dictionaryKitInfoAsRalsatraKit.AreEqual(ralsatraKit))
                {
                    matchingKitInfo = kitInfo.Value;
                    break;
                }
            }

            return matchingKitInfo;
        }

        /// <summary>
        /// Responsible to control ObservableCollection KitsDisplayList in TargetDeductionRalsatraKitSelectionViewModel
        /// according to the selection status of RalsatraKits in the TargetDetection main palette
        /// </summary>
        /// <param name="ralsatraKitLot">RalsatraKit lot that was selected in the Target Detection main palette</param>
        private void HandleKitSelectionChanges(RalsatraKitLot ralsatraKitLot)
        {
            KitInfo kitInfo = this.GetMatchingKitInfo(ralsatraKitLot);
            // A kit without kit information leaves the templates, the selection and the matching
            // state unchanged.
            if (kitInfo != null)
            {
                // Drops the previous kit's templates from AvailableTemplates; the custom template
                // and other entries stay.
                foreach (var ralsatraKitTemplate in this.RalsatraKitTemplates.Where(ralsatraKitTemplate => this.AvailableTemplates.Contains(ralsatraKitTemplate)))
                {
                    this.AvailableTemplates.Remove(ralsatraKitTemplate);
                }

                this.RalsatraKitTemplates.Clear();

                foreach (string template in kitInfo.MatchingTemplates)
                {
                    // Templates that load as null are skipped, so the count below can be lower
                    // than the number of matching names.
                    Experiment templateAsExperiment = this.wizardController.GetExperimentFromTemplate(template);
                    if (templateAsExperiment != null)
                    {
                        // The triggering kit lot is attached to each loaded experiment, so its
                        // summary lists that kit.
                        templateAsExperiment.Kits.Add(ralsatraKitLot);
                        this.RalsatraKitTemplates.Add(templateAsExperiment);
                    }
                }

                // Appended after the existing entries, so the custom template keeps its position.
                this.AvailableTemplates.AddRange(this.RalsatraKitTemplates);
                // May change SelectedTemplate, and that setter then runs the compatibility check.
                this.HandleTemplateMatching();
                this.ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Control the <see cref="TemplateMatching"/> state
        /// </summary>
        private void HandleTemplateMatching()
        {
            // The result depends only on how many templates loaded. Zero clears the selection and
            // sets NoMatching, and one selects that template with SingleMatching. With two or
            // more, the default branch leaves both SelectedTemplate and TemplateMatching as they
            // were.
            switch (this.RalsatraKitTemplates.Count)
            {
                default:
                    break;
                case 0:
                    {
                        this.SelectedTemplate = null;
                        this.TemplateMatching = TemplateMatching.NoMatching;
                        break;
                    }

                case 1:
                    {
                        this.SelectedTemplate = this.RalsatraKitTemplates.First();
                        this.TemplateMatching = TemplateMatching.SingleMatching;
                        break;
                    }
            }
        }

        /// <summary>
        /// Verify if the <see cref="SelectedTemplate"/> is compatible with the one in
        /// <see cref="MultipleSelectedTemplatesList"/>
        /// </summary>
        private void VerifyCompatibilityOfSelectedTemplate()
        {
            // With an empty list or no selection, the checks are skipped and the template counts
            // as compatible; the tooltip is not touched on this path.
            if (this.MultipleSelectedTemplatesList.Any() && this.SelectedTemplate != null)
            {
                foreach (var experiment in this.MultipleSelectedTemplatesList)
                {
                    // Duplicates are found by TemplateFileName, not by reference, so a reloaded
                    // copy of the same file is also rejected.
                    if (experiment.TemplateFileName == this.SelectedTemplate.TemplateFileName)
                    {
                        this.AddButtonToolTipText = Labels.Wizard_RunProfile_AddTemplateBtn_Tooltip_TemplateAlreadyAdded;
                        this.IsSelectedTemplateCompatible = false;
                        return;
                    }
                }

                // Before any merge exists, the first chosen entry stands in as the reference for
                // the compatibility checks.
                var experimentContainingMergedTemplates = this.MergedExperiment ?? this.MultipleSelectedTemplatesList.First();
                var t = this.templateCompatibilityService.IsTemplateCompatible(experimentContainingMergedTemplates, this.SelectedTemplate);
                if (!t)
                {
                    this.AddButtonToolTipText = Labels.Wizard_RunProfile_AddTemplateBtn_Tooltip_notCompatible;
                    this.IsSelectedTemplateCompatible = false;
                    return;
                }

                // Runs only after basic compatibility passes, so each failure sets the tooltip for
                // the first failing reason only.
                var isMergedCompatible = this.templateCompatibilityService.IsMaxNumberOfRulesInTemplatesCompatible(
                    experimentContainingMergedTemplates,
                    this.SelectedTemplate);
                if (isMergedCompatible == false)
                {
                    this.AddButtonToolTipText = Labels.Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxNumRules;
                    this.IsSelectedTemplateCompatible = false;
                    return;
                }
            }

            // Every failing path returns before this line, so true means all applicable checks
            // passed.
            this.IsSelectedTemplateCompatible = true;
        }

        /// <summary>
        /// Verify the compatibilities of the selected template and also verify if they can be mixed in case more
        /// than one file is in the list, else just assigns the <see cref="MergedExperiment"/> to the Wizard Controller
        /// </summary>
        private void ManageMergingOfSelectedTemplates(bool wasTemplateAdded)
        {
            // With no entries, both the controller and MergedExperiment are cleared.
            if (this.MultipleSelectedTemplatesList.Count == 0)
            {
                this.wizardController.AssignExperimentToController(null);
                this.MergedExperiment = null;
            }
            else if (this.MultipleSelectedTemplatesList.Count == 1)
            {
                // A single entry is used as the merged experiment itself, with no call to the
                // merging service.
                this.MergedExperiment = this.MultipleSelectedTemplatesList.First();
                this.wizardController.AssignExperimentToController(this.MergedExperiment);
            }
            else
            {
                if (wasTemplateAdded)
                {
                    // Incremental: the previous merge is combined with the newly appended last
                    // entry. Example: after A the merge is A; adding B gives Merge(A, B), and
                    // adding C gives Merge(Merge(A, B), C).
                    this.MergedExperiment = this.templateMergingService.MergeExperiment(
                        this.MergedExperiment,
                        this.MultipleSelectedTemplatesList.Last());
                }
                else
                {
                    // The previous result still contains the removed template, so removal
                    // recomputes the merge from all remaining entries.
                    this.MergedExperiment = this.templateMergingService.MergeAllExperiments(this.MultipleSelectedTemplatesList);
                }

                this.wizardController.AssignExperimentToController(this.MergedExperiment);
            }

            // Published in all three cases, including when the list becomes empty.
            this.eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>()
                .Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Verify if the file being selected has corrupt green channel.
        /// <para>
        /// In the case the experiment selected is not a target detection that is not QTD and
        /// contains the corrupt naming, an error is shown.
        /// </para>
        /// </summary>
        /// <param name="template">Template to test</param>
        /// <returns><value>True</value> if has corrupt naming
        /// <para><value>False</value> if not or template is not QTD</para> </returns>
        private bool HasTemplateCorruptGreenChannel(Experiment template)
        {
            // Assumes the template has a run profile; only templates with both a cycling and a
            // melt phase are examined further.
            var runPhases = template.RunProfile.RunPhases;

            bool hasCyclingPhase = false;
            bool hasMeltPhase = false;
            bool isCorruptChannelInPhase = false;
            bool isGreenCHannelInPhase = false;

            foreach (IRunPhase phase in runPhases)
            {
                if (phase.PhaseTypesType == RunPhaseTypes.Cycling)
                {
                    hasCyclingPhase = true;
                }

                if (phase.PhaseTypesType == RunPhaseTypes.Melt)
                {
                    hasMeltPhase = true;
                }
            }

            // A template missing either phase type is never reported as corrupt.
            if (!hasCyclingPhase || !hasMeltPhase)
            {
                return false;
            }

            foreach (IRunPhase phaseWithChannel in runPhases)
            {
                switch (phaseWithChannel.PhaseTypesType)
                {
                    case RunPhaseTypes.Cycling:
                        // The cast relies on PhaseTypesType matching the concrete phase class.
                        Cycling cyclePhase = (Cycling)phaseWithChannel;

                        foreach (CycleStep step in cyclePhase.CycleSteps)
                        {
                            foreach (Acquisition acquisition in step.Acquisitions)
                            {
                                // Cycling acquisitions are checked for the corrupt green naming;
                                // break leaves only this step's acquisition loop, so later steps
                                // are still scanned.
                                if (acquisition.Channel.Dyes.Contains(this.constantsService.CorruptGreenChannelNaming))
                                {
                                    isCorruptChannelInPhase = true;
                                    break;
                                }
                            }
                        }

                        break;
                    case RunPhaseTypes.Melt:
                        Melt meltPhase = (Melt)phaseWithChannel;
                        foreach (Acquisition acquisition in meltPhase.Acquisitions)
                        {
                            // Melt acquisitions are checked for the normal green naming.
                            if (acquisition.Channel.Dyes.Contains(this.constantsService.GreenChannelNaming))
                            {
                                isGreenCHannelInPhase = true;
                                break;
                            }
                        }

                        break;
                    default:
                        break;
                }
            }

            // Both conditions are needed. For example, corrupt naming in a cycling step plus green
            // naming in a melt phase shows the error; corrupt naming alone does not.
            if (isCorruptChannelInPhase && isGreenCHannelInPhase)
            {
                IErrorDialogViewModel errorDialogViewModel = this.Container.Resolve<IErrorDialogViewModel>();
                RalsatraMessage ralsatraMessage = new RalsatraMessage(Resources.Messages.MessageKeys.TargetDetectionRunProfilePageViewModel_CorruptTemplateChannelGreen1);

                errorDialogViewModel.ShowError(
                    ralsatraMessage,
                    Resources.Labels.TargetDetectionRunProfilePageViewModel_CorruptTemplateChannelGreen1);
                // The error is shown here, so the caller only has to abort.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets a value indicating whether the page can be reached directly; always <c>false</c>.
        /// </summary>
        public override bool CanNavigateDirectlyToPage => false;
    }
}

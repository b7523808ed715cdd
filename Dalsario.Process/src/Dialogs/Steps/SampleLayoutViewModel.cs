using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Process.Dialogs.SampleEditor;
using Dalsario.Process.Resources;

namespace Dalsario.Process.Dialogs.Steps
{
    /// <summary>
    /// This class represents the sample layout tab of the experiment setup dialog.
    /// </summary>
    public class SampleLayoutViewModel : WizardPageViewModelBase, ISampleLayoutViewModel
    {
        #region Attributes

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// The experiment controller.
        /// </summary>
        private readonly IExperimentController experimentController;

        /// <summary>
        /// Observable collection of all acquisitions of the experiment run.
        /// </summary>
        private ObservableCollection<Acquisition> acquisitions;

        /// <summary>
        /// The sample details view model.
        /// </summary>
        private ISampleDetailsViewModel sampleDetailsViewModel;

        /// <summary>
        /// The configure scheme plan view model.
        /// </summary>
        private IConfigureViewViewModel configurationViewViewModel;

        /// <summary>
        /// Whether the right part of this view should be visible or not.
        /// </summary>
        private bool isRightScreenPartVisible;

        /// <summary>
        /// The targets table view model.
        /// </summary>
        private ITargetsTableViewModel targetTableViewModel;

        /// <summary>
        /// The sample group table view model.
        /// </summary>
        private ISampleGroupsTableViewModel sampleGroupTableViewModel;

        /// <summary>
        /// The sample group collection.
        /// </summary>
        private ObservableCollection<SampleGroup> sampleGroups;

        /// <summary>
        /// Indicates whether the underlying run contains any tubes.
        /// </summary>
        private bool runIsEmpty;

        /// <summary>
        /// Constructor variable used to make sure that the sub step view models collection is only filled once.
        /// </summary>
        private int numberOfSubStepsConstructor;

        /// <summary>
        /// Import samples view model.
        /// </summary>
        private IImportSamplesViewModel importSamplesViewModel;

        /// <summary>
        /// Sub step view models.
        /// </summary>
        private ObservableCollection<IFixedPageViewModel> subStepViewModels;

        /// <summary>
        /// Command to move to the given sub step.
        /// </summary>
        private RalsatraParameterCommand<IFixedPageViewModel> moveToSubStepCommand;

        /// <summary>
        /// Import samples from other runs.
        /// </summary>
        private RalsatraCommand importSamplesCommand;

        #endregion Attributes

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleLayoutViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container that can be used to retrieve services.</param>
        /// <param name="experimentController">Instance of the experiment controller which provides services to access the experiment model.</param>
        /// <param name="eventAggregator">Instance of the event aggregator.</param>
        public SampleLayoutViewModel(IUnityContainer container, IExperimentController experimentController, IEventAggregator eventAggregator)
            : base(container)
        {
            // The right-hand part starts visible; setting it here also raises the change
            // notification for IsRightScreenPartValid, which reads the table view models, but no
            // binding exists yet, so nothing reads it.
            this.IsRightScreenPartVisible = true;

            // IsValid-Property must be true form the beginning because of state change handling in wizard navigation logic, otherwise MoveToPreviousStateCommand is always disabled
            this.IsPageValid = true;

            // Commands are created before any sub view model exists, so the import command must
            // not touch ImportSamplesViewModel until OnPrepare has resolved it.
            this.CreateLocalCommands();
            this.DisplayName = Labels.StepMarker_SampleLayout;
            this.eventAggregator = eventAggregator;
            this.experimentController = experimentController;

            // Both collections are created here so bindings and the target table never see null;
            // OnActivate later swaps SampleGroups for the experiment's own collection.
            this.acquisitions = new ObservableCollection<Acquisition>();
            this.SampleGroups = new ObservableCollection<SampleGroup>();
        }

        #region IStepViewModel

        /// <summary>
        /// Gets a value indicating whether this instance of <see cref="SampleLayoutViewModel"/> can be navigated to directly or not.
        /// This value determine whether this page will be display in the step list of the wizard were the user can directly jump/ navigate to this page.
        /// For example, photometric, mosquito and MutScreen wizards will allow to navigate directly to the tabs (depending on the type of experiment), whereas in other
        /// wizards this might not be the case - use of wizard sub-steps might be preferred.
        /// </summary>
        public override bool CanNavigateDirectlyToPage
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a string representing the step. That string will be displayed as part of the step list.
        /// </summary>
        public override string StepLabel
        {
            get
            {
                return this.DisplayName;
            }
        }

        #endregion IStepViewModel

        #region IWizardPageViewModel

        /// <summary>
        /// Method to prepare view model.
        /// </summary>
        protected override void OnPrepare()
        {
            if (!base.CanPrepare)
            {
                return;
            }

            // Get the experiment
            Dalsario.ObjectModel.Experiment.Run.Run run = this.experimentController.Experiment.Runs[0];

            // init target table view model
            this.TargetTableViewModel = base.Container.Resolve<ITargetsTableViewModel>();
            // The target table shares this page's acquisitions collection instance, so the entries
            // added in OnActivate and the clear in OnDeactivate reach it without reassignment.
            this.TargetTableViewModel.Acquisitions = this.Acquisitions;
            this.TargetTableViewModel.Run = run;
            this.TargetTableViewModel.ExperimentController = this.experimentController;

            // init sample group table view model
            this.SampleGroupTableViewModel = base.Container.Resolve<ISampleGroupsTableViewModel>();
            this.SampleGroupTableViewModel.SampleGroups = this.experimentController.Experiment.SampleGroups;
            this.SampleGroupTableViewModel.ExperimentController = this.experimentController;
            this.SampleGroupTableViewModel.Experiment = this.experimentController.Experiment;

            // init sample configuration view model
            this.ConfigurationViewViewModel = base.Container.Resolve<IConfigureViewViewModel>();
            this.ConfigurationViewViewModel.Experiment = this.experimentController.Experiment;

            // The experiment and controller are passed as named constructor overrides, so the
            // parameter names in the import view model's constructor must stay "experiment" and
            // "experimentController".
            this.ImportSamplesViewModel = base.Container.Resolve<IImportSamplesViewModel>(
                new ParameterOverrides { { "experiment", this.experimentController.Experiment }, { "experimentController", this.experimentController } });

            // Sample Details view is used directly (no wrapper view exists).
            this.SampleDetailsViewModel = base.Container.Resolve<ISampleDetailsViewModel>(new ParameterOverrides { { "experimentController", this.experimentController } });

            // All three views that feed page validity are subscribed before
            // UpdatePageValidationState runs below; the configuration view model is not subscribed
            // and does not affect validity.
            this.SampleDetailsViewModel.PropertyChanged += this.OnViewModelHasValidationErrorsPropertyChanged;
            this.TargetTableViewModel.PropertyChanged += this.OnViewModelHasValidationErrorsPropertyChanged;
            this.SampleGroupTableViewModel.PropertyChanged += this.OnViewModelHasValidationErrorsPropertyChanged;

            // Make sure validation is evaluated
            this.UpdatePageValidationState();

            // Prepare view models - in order to prepare the ICommand bindings to the MVVM properties
            if (this.TargetTableViewModel.CanPrepare)
            {
                // Each child is prepared only when it reports it can be, so a repeated OnPrepare
                // does not prepare a child twice.
                this.TargetTableViewModel.Prepare(base.ScopedRegionManager);
            }

            if (this.SampleGroupTableViewModel.CanPrepare)
            {
                this.SampleGroupTableViewModel.Prepare(base.ScopedRegionManager);
            }

            if (this.ConfigurationViewViewModel.CanPrepare)
            {
                this.ConfigurationViewViewModel.Prepare(base.ScopedRegionManager);
            }

            if (this.SampleDetailsViewModel.CanPrepare)
            {
                this.SampleDetailsViewModel.Prepare(base.ScopedRegionManager);
            }
        }

        /// <summary>
        /// Method performing actions when wizard page is activated.
        /// </summary>
        protected override void OnActivate()
        {
            if (!base.CanActivate)
            {
                return;
            }

            base.OnActivate();

            // Benötigt bei Lademethode Import.
            RunProfile rprofile = this.experimentController.Experiment.RunProfile;
            foreach (IRunPhase runphase in rprofile.RunPhases)
            {
                // Only cycling phases carry cycle steps with acquisitions; every other phase type
                // is skipped.
                Cycling cyc = runphase as Cycling;
                if (cyc != null)
                {
                    foreach (CycleStep cstep in cyc.CycleSteps)
                    {
                        foreach (Acquisition acquisition in cstep.Acquisitions)
                        {
                            // Acquisitions are only appended, never replaced; the Contains check
                            // keeps an acquisition shared by several cycle steps, or seen on an
                            // earlier activation, from being listed twice.
                            if (!this.Acquisitions.Contains(acquisition))
                            {
                                this.Acquisitions.Add(acquisition);
                            }
                        }
                    }
                }
            }

            // Set Samplegroups on validApplicaion and anyApplication.
            this.SampleGroups = this.experimentController.Experiment.SampleGroups;

            // Ensures that sample table stays disabled if application is calls and intialized
            this.IsRunEmpty = this.experimentController.Experiment.Runs[0].Tubes.Count == 0;

            // Activate view models
            if (this.TargetTableViewModel.CanActivate)
            {
                // Children are activated after Acquisitions, SampleGroups and IsRunEmpty are set,
                // so they start from the current experiment state.
                this.TargetTableViewModel.Activate();
            }

            if (this.SampleGroupTableViewModel.CanActivate)
            {
                this.SampleGroupTableViewModel.Activate();
            }

            if (this.ConfigurationViewViewModel.CanActivate)
            {
                this.ConfigurationViewViewModel.Activate();
            }

            if (this.SampleDetailsViewModel.CanActivate)
            {
                this.SampleDetailsViewModel.Activate();
            }

            // Make sure validation is evaluated
            this.UpdatePageValidationState();
        }

        /// <summary>
        /// Method performing actions when wizard page is deactivated.
        /// </summary>
        protected override void OnDeactivate()
        {
            // This method has no CanDeactivate guard and uses the fields directly, so it assumes
            // OnPrepare has already run; otherwise the fields are null.
            this.targetTableViewModel.Deactivate();
            this.sampleGroupTableViewModel.Deactivate();
            this.sampleDetailsViewModel.Deactivate();
            this.configurationViewViewModel.Deactivate();
            // Clearing the shared collection empties the target table's acquisitions too;
            // OnActivate fills it again from the run profile.
            this.acquisitions.Clear();

            base.OnDeactivate();
        }

        /// <summary>
        /// Method to release view model.
        /// </summary>
        protected override void OnRelease()
        {
            if (!base.CanRelease)
            {
                return;
            }

            // unsubscribe to events
            this.SampleDetailsViewModel.PropertyChanged -= this.OnViewModelHasValidationErrorsPropertyChanged;
            this.TargetTableViewModel.PropertyChanged -= this.OnViewModelHasValidationErrorsPropertyChanged;
            this.SampleGroupTableViewModel.PropertyChanged -= this.OnViewModelHasValidationErrorsPropertyChanged;

            // Release view models
            if (this.targetTableViewModel.CanRelease)
            {
                this.targetTableViewModel.Release();
            }

            if (this.sampleGroupTableViewModel.CanRelease)
            {
                this.sampleGroupTableViewModel.Release();
            }

            if (this.sampleDetailsViewModel.CanRelease)
            {
                this.sampleDetailsViewModel.Release();
            }

            if (this.configurationViewViewModel.CanRelease)
            {
                this.configurationViewViewModel.Release();
            }

            // The import view model is released here even though it was never activated or
            // deactivated by this page.
            if (this.ImportSamplesViewModel.CanRelease)
            {
                this.ImportSamplesViewModel.Release();
            }

            base.OnRelease();
        }

        #endregion IWizardPageViewModel

        #region ISampleLayoutViewModel

        /// <summary>
        /// Gets model used to show target table.
        /// </summary>
        public ITargetsTableViewModel TargetTableViewModel
        {
            get
            {
                return this.targetTableViewModel;
            }

            private set
            {
                if (this.targetTableViewModel != value)
                {
                    this.targetTableViewModel = value;
                    this.OnPropertyChanged("TargetTableViewModel");
                }
            }
        }

        /// <summary>
        /// Gets model used to import samples from other runs.
        /// </summary>
        public IImportSamplesViewModel ImportSamplesViewModel
        {
            get
            {
                return this.importSamplesViewModel;
            }

            private set
            {
                if (this.importSamplesViewModel != value)
                {
                    this.importSamplesViewModel = value;
                    this.OnPropertyChanged("ImportSamplesViewModel");
                }
            }
        }

        /// <summary>
        /// Gets model used to show sample groups table.
        /// </summary>
        public ISampleGroupsTableViewModel SampleGroupTableViewModel
        {
            get
            {
                return this.sampleGroupTableViewModel;
            }

            private set
            {
                if (this.sampleGroupTableViewModel != value)
                {
                    this.sampleGroupTableViewModel = value;
                    this.OnPropertyChanged("SampleGroupTableViewModel");
                }
            }
        }

        /// <summary>
        /// Gets model used to show sample details for a sample.
        /// </summary>
        public ISampleDetailsViewModel SampleDetailsViewModel
        {
            get
            {
                return this.sampleDetailsViewModel;
            }

            private set
            {
                if (this.sampleDetailsViewModel != value)
                {
                    this.sampleDetailsViewModel = value;
                    this.OnPropertyChanged("SampleDetailsViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the underlying experiment run contains any tubes or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if the experiment run contains no tubes, otherwise <c>false</c>.
        /// </value>
        public bool IsRunEmpty
        {
            get
            {
                return this.runIsEmpty;
            }

            set
            {
                if (this.runIsEmpty != value)
                {
                    this.runIsEmpty = value;
                    this.OnPropertyChanged("IsRunEmpty");
                }
            }
        }

        /// <summary>
        /// Gets or sets observable queue of all acquisitions of this experiment.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
        public ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                return this.acquisitions;
            }

            set
            {
                if (this.acquisitions != value)
                {
                    this.acquisitions = value;
                    this.OnPropertyChanged("Acquisitions");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sample group collection.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
        public ObservableCollection<SampleGroup> SampleGroups
        {
            get
            {
                return this.sampleGroups;
            }

            set
            {
                if (this.sampleGroups != value)
                {
                    this.sampleGroups = value;
                    this.OnPropertyChanged("SampleGroups");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the right screen part of the view is visible.
        /// </summary>
        public bool IsRightScreenPartVisible
        {
            get
            {
                return this.isRightScreenPartVisible;
            }

            set
            {
                if (this.isRightScreenPartVisible != value)
                {
                    this.isRightScreenPartVisible = value;
                    this.OnPropertyChanged("IsRightScreenPartVisible");
                    // IsRightScreenPartValid does not depend on visibility, but it is notified
                    // here so bindings reevaluate it when the right part is shown or hidden.
                    this.OnPropertyChanged("IsRightScreenPartValid");
                }
            }
        }

        /// <summary>
        /// Gets the view model for configure setup.
        /// </summary>
        public IConfigureViewViewModel ConfigurationViewViewModel
        {
            get
            {
                return this.configurationViewViewModel;
            }

            set
            {
                if (this.configurationViewViewModel != value)
                {
                    this.configurationViewViewModel = value;
                    this.OnPropertyChanged("ConfigurationViewViewModel");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this view has within a menu available or not.
        /// </summary>
        public bool HasMenu
        {
            get
            {
                return false;
            }
        }

        #endregion ISampleLayoutViewModel

        #region IFixedPageViewModel

        /// <summary>
        /// Gets the sub step view models.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public ObservableCollection<IFixedPageViewModel> SubStepViewModels
        {
            get { return this.subStepViewModels; }

            private set { this.subStepViewModels = value; }
        }

        /// <summary>
        /// Gets the number of sub steps.
        /// </summary>
        public int NumberOfSubSteps
        {
            get { return this.numberOfSubStepsConstructor; }
        }

        #endregion IFixedPageViewModel

        /// <summary>
        /// Gets a value indicating whether the right part of this view is valid or not (user sees the right part of this view).
        /// </summary>
        public bool IsRightScreenPartValid
        {
            get
            {
                // The sample details view is left out because it is not part of the right part;
                // UpdatePageValidationState also checks it. Reading this before OnPrepare throws,
                // because both table fields are still null.
                return !this.targetTableViewModel.HasValidationErrors && !this.sampleGroupTableViewModel.HasValidationErrors;
            }
        }

        /// <summary>
        /// Handles HasValidationError changes of underlying view models.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnViewModelHasValidationErrorsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only HasValidationErrors changes affect validity; every other property change from
            // the children is ignored.
            if (string.Equals(e.PropertyName, "HasValidationErrors"))
            {
                this.UpdatePageValidationState();
            }
        }

        /// <summary>
        /// Determines and updates whether this page is valid or not.
        /// </summary>
        private void UpdatePageValidationState()
        {
            // The page is valid only when none of the three subscribed child view models reports
            // errors; for example, one error in the target table makes the whole page invalid.
            this.IsPageValid = !this.sampleDetailsViewModel.HasValidationErrors &&
                               !this.targetTableViewModel.HasValidationErrors &&
                               !this.sampleGroupTableViewModel.HasValidationErrors;
        }

        /// <summary>
        /// Create commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.ImportSamplesCommand = new RalsatraCommand(this, this.OnImportSamples);
        }

        #region ViewModelBase

        /// <summary>
        /// Reevaluates commands.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // This only forwards to the base; no local command needs extra reevaluation.
            base.ReevaluateCommandsCanExecute();
        }

        #endregion ViewModelBase

        #region Commands

        /// <summary>
        /// Gets or sets the MoveToSubStep command.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public RalsatraParameterCommand<IFixedPageViewModel> MoveToSubStepCommand
        {
            get { return this.moveToSubStepCommand; }

            private set { this.moveToSubStepCommand = value; }
        }

        /// <summary>
        /// Gets or sets the ImportSamples command.
        /// </summary>
        public RalsatraCommand ImportSamplesCommand
        {
            get
            {
                return this.importSamplesCommand;
            }

            private set
            {
                this.importSamplesCommand = value;
            }
        }

        /// <summary>
        /// Import samples event.
        /// </summary>
        /// <param name="args">Empty.</param>
        private void OnImportSamples(EmptyCommandArgument args)
        {
            // ImportSamplesViewModel exists only after OnPrepare, so running the command before
            // then fails.
            this.ImportSamplesViewModel.ShowDialog();
        }

        #endregion Commands
    }
}

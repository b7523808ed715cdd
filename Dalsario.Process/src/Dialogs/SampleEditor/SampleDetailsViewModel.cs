/*
 * Backs an editable table of the tubes in the experiment's first run. Each tube is wrapped in a
 * TubeDetails row, and handlers are hooked onto the row, its tube, its sample and its acquisition
 * informations. Those handlers write audit-trail entries, publish aggregator events and re-run
 * validation. The lifecycle is split into pairs: OnPrepare subscribes to acquisition changes and
 * the run profile, and OnRelease undoes that. OnActivate builds the rows and hooks the experiment,
 * and OnDeactivate unhooks it. ComplexValidation checks autogain selection per acquisition column
 * and checks concentrations, then writes external validation results onto tubes and acquisition
 * informations. Bulk edits from commands apply to every row in SelectedTubeDetails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Events.ExperimentHandling;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Process.Behaviors;
using static Dalsario.Process.Resources.Messages;
using IconPaths = Dalsario.Process.Resources.IconPaths;
using Dalsario.Process.Utils;
using Xceed.Wpf.Toolkit;

namespace Dalsario.Process.Dialogs.SampleEditor
{
    /// <summary>
    /// View model for the sample table. Every bulk command reads SelectedTubeDetails, which the
    /// view keeps filled with the rows the user has selected.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RV: need to be fix with DALSARIO-2961.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC: see JIRA task DALSARIO-2961.")]
    public class SampleDetailsViewModel : ViewModelBase, ISampleDetailsViewModel
    {
        #region Private Fields

        /// <summary>
        /// Has three placeholders: tube position, target name and target type.
        /// OnAcquisitionInformationChanged formats it with the invariant culture and passes it as
        /// the audit-trail prefix for a concentration change.
        /// </summary>
        private const string ConcentrationValueChangedMessage = "Concentration value changed on tube '{0}' target name '{1}' of type '{2}'";

        private readonly IAutoNamingService autoNamingService;

        private readonly IDefaultValuesService defaultValuesService;

        private readonly IEventAggregator eventAggregator;

        private readonly IExperimentController experimentController;

        /// <summary>
        /// Filled by CreateCurveStyles during OnPrepare. The same instance is exposed through both
        /// CurveStyles and AvailableCurveStyleImages.
        /// </summary>
        private readonly ObservableCollection<ImageSource> curveStyles;

        /// <summary>
        /// Holds every SampleType value, built once in the constructor and never changed
        /// afterwards.
        /// </summary>
        private readonly ObservableCollection<SampleType> sampleTypes;

        private readonly ObservableCollection<ConcentrationUnit> concentrationUnits;

        /// <summary>
        /// Only ever set to true inside this class, by OnAcquisitionsChanged. Resetting it is left
        /// to whoever uses the public setter.
        /// </summary>
        private bool acquisitionsHaveChanges;

        /// <summary>
        /// Several handlers use its AcquisitionPointID to pick acquisition informations:
        /// ChangePossibleTargets, ChangeTargetForAcqInfo and SetAutogainSelectionForAcquisitions.
        /// Each of them needs it to be non-null.
        /// </summary>
        private Acquisition selectedAcquisition;

        /// <summary>
        /// AddRemoveSelectedGroupToSelectedSample checks only this sample's groups to decide
        /// whether a group is added to the selection or removed from it.
        /// </summary>
        private Sample selectedSampleInTube;

        private string selectedText;

        /// <summary>
        /// ChangeTargetConcUnit uses its AcquisitionPointId to choose which acquisition
        /// informations of the selected tubes get the new unit.
        /// </summary>
        private Target selectedTarget;

        /// <summary>
        /// ComplexValidation resets this to false and then sets it again from the checks that run.
        /// </summary>
        private bool hasValidationErrors;

        private ObservableCollection<SampleGroup> sampleGroups;

        /// <summary>
        /// The experiment collection that OnSampleGroupsChanged is currently attached to. It is
        /// kept so OnSampleDataImported can move the handler to a replaced collection. It is null
        /// while deactivated, which makes OnSampleDataImported skip the re-hooking.
        /// </summary>
        private ObservableCollection<SampleGroup> experimentSampleGroups;

        private ObservableCollection<Target> possibleTargetsForAcq;

        /// <summary>
        /// Holds one row per tube of the first run, in run order. It is always replaced as a whole
        /// through the TubeDetails setter, which moves every per-tube handler to the new rows.
        /// </summary>
        private ObservableCollection<TubeDetails> tubeDetails;

        /// <summary>
        /// Created once in the constructor and kept for the object's lifetime, so the view can fill
        /// it and the commands can read the same instance.
        /// </summary>
        private ObservableCollection<TubeDetails> selectedTubeDetails;

        private bool cellsInOneColumnSelected;

        private bool isCellSelected;

        /// <summary>
        /// The IsAutoNamingEnabled getter stores the last auto-naming service result here.
        /// AutoNamingDisabledReason and NameTubesAutomatically both read it, so they see whatever
        /// the most recent evaluation of that getter produced.
        /// </summary>
        private AutoNamingPattern autoNamingEnabledResult;

        #region Private Commands

        /// <summary>
        /// All of these command fields are set by CreateLocalCommands, except
        /// changeSelectedAcquisitionCommand, which the constructor assigns directly.
        /// </summary>
        private ICommand autoNamingCommand;

        private ICommand showExceptionCommand;

        private ICommand showInformationCommand;

        private ICommand validatePropertyChange;

        private ICommand changeSampleTypeCommand;

        private ICommand changeSelectedSampleCommand;

        private ICommand changeTargetConcUnitCommand;

        private ICommand changeSelectedTargetCommand;

        private ICommand changePossibleTargetsCommand;

        private ICommand changeTargetForAcqInfoCommand;

        private ICommand addRemoveSelectedGroupToSelectedSampleCommand;

        private ICommand changeIsCellSelectedCommand;

        private ICommand handleDateCellLostFocusCommand;

        private ICommand selectAcquisitionsForAutogainCommand;

        private ICommand deselectAcquisitionsForAutogainCommand;

        private ICommand changeSelectedAcquisitionCommand;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleDetailsViewModel"/> class: the sample
        /// table of the experiment the controller holds.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">Carries the changes of the experiment.</param>
        /// <param name="experimentController">The controller of the experiment.</param>
        /// <param name="autoNamingService">Names the selected tubes automatically.</param>
        /// <param name="defaultValuesService">Gives the defaults of new samples.</param>
        public SampleDetailsViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IExperimentController experimentController,
            IAutoNamingService autoNamingService,
            IDefaultValuesService defaultValuesService)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.experimentController = experimentController;
            this.autoNamingService = autoNamingService;
            this.defaultValuesService = defaultValuesService;
            this.curveStyles = new ObservableCollection<ImageSource>();
            // Enum.GetValues returns the values in ascending order of their numeric value, so the
            // sample type list follows that order.
            this.sampleTypes = new ObservableCollection<SampleType>(Enum.GetValues(typeof(SampleType)).Cast<SampleType>());
            this.concentrationUnits = new ObservableCollection<ConcentrationUnit>(Enum.GetValues(typeof(ConcentrationUnit)).Cast<ConcentrationUnit>());
            this.selectedTubeDetails = new ObservableCollection<TubeDetails>();
            // The commands are created before the view binds to them. Their handlers only touch
            // the experiment later, when they execute.
            this.CreateLocalCommands();
            // Stores the acquisition the view passes in. The target and autogain commands then
            // filter by that acquisition's point.
            this.ChangeSelectedAcquisitionCommand = new RalsatraParameterCommand<Acquisition>(this, acquisition => this.SelectedAcquisition = acquisition);
        }

        #endregion

        #endregion

        #region ViewModelBase Overrides

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The filter only lets through events for this controller's experiment.
            // PublisherThread runs the handler synchronously on the thread that publishes. Passing
            // false means Prism keeps only a weak reference to the subscriber.
            eventAggregator.GetEvent<AcquisitionsChangedEvent>().Subscribe(OnAcquisitionsChanged, ThreadOption.PublisherThread, false, eventArgs => eventArgs.ControllerId == ExperimentController.UniqueId);
            eventAggregator.GetEvent<ImportPropertyToExperimentSuccessfulEvent>().Subscribe(OnImportPropertyToExperimentSuccesful);
            // Curve style images are built once per preparation. The Clear inside
            // CreateCurveStyles keeps a repeated preparation from adding duplicates.
            CreateCurveStyles();
            // Stays attached until OnRelease, so run-profile changes trigger revalidation even
            // while the view is deactivated.
            ExperimentController.Experiment.RunProfile.PropertyChanged += RunProfilePropertyChanged_Carrier;
            // Runs the first validation so external validation results exist before any row is
            // shown.
            Validate();
        }

        /// <summary>
        /// Reacts only when the notified property name is exactly "RunProfile". Any other
        /// run-profile property change is ignored.
        /// </summary>
        private void RunProfilePropertyChanged_Carrier(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RunProfile")
            {
                Validate();
            }
        }

        /// <summary>
        /// Hooks the first run, the sample groups and the experiment, then builds the rows.
        /// UpdateWellColumn runs after CreateTubeDetails because it numbers the rows that method
        /// created. The first run is read directly here, while CreateTubeDetails and
        /// UpdateWellColumn each return early when there are no runs.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            ExperimentController.Experiment.Runs[0].PropertyChanged += OnRunPropertyChanged;
            ExperimentController.Experiment.SampleGroups.CollectionChanged += OnSampleGroupsChanged;
            ExperimentController.Experiment.PropertyChanged += OnExperimentChanged;
            this.experimentSampleGroups = ExperimentController.Experiment.SampleGroups;
            CreateTubeDetails();
            // Subscribed on every activation and unsubscribed in OnDeactivate, so imports are only
            // handled while the view is active.
            eventAggregator.GetEvent<SampleDataImported>().Subscribe(OnSampleDataImported);
            UpdateWellColumn();
            OnPropertyChanged(BaseMemberNames.TubeDetails);
        }

        /// <summary>
        /// Detaches the per-row handlers without discarding the rows. OnSampleChanged is removed
        /// only in Created status, which mirrors the condition under which the TubeDetails setter
        /// attaches it. Removing a delegate that was never added has no effect on a C# event.
        /// </summary>
        private void RemoveHandlers()
        {
            foreach (TubeDetails tubeDetail in TubeDetails)
            {
                tubeDetail.PropertyChanged -= TubeDetailsOnPropertyChanged;
                tubeDetail.Tube.PropertyChanged -= OnTubeChanged;
                tubeDetail.Tube.Sample.PropertyChanged -= OnSamplePropertyChanged_AlwaysActive;

                if (ExperimentController.Experiment.ExperimentStatus == ExperimentStatus.Created)
                    tubeDetail.Tube.Sample.PropertyChanged -= OnSampleChanged;

                foreach (AcquisitionInformation acqInfo in tubeDetail.Tube.AcquisitionInformations)
                {
                    acqInfo.PropertyChanged -= OnAcquisitionInformationChanged;
                }
            }
        }

        /// <summary>
        /// Undoes OnActivate. The rows stay in TubeDetails, but with their handlers removed. The
        /// next activation replaces them through CreateTubeDetails.
        /// </summary>
        protected override void OnDeactivate()
        {
            ExperimentController.Experiment.Runs[0].PropertyChanged -= OnRunPropertyChanged;
            ExperimentController.Experiment.SampleGroups.CollectionChanged -= OnSampleGroupsChanged;
            this.experimentSampleGroups = null;
            ExperimentController.Experiment.PropertyChanged -= OnExperimentChanged;
            eventAggregator.GetEvent<SampleDataImported>().Unsubscribe(OnSampleDataImported);

            RemoveHandlers();

            base.OnDeactivate();
        }

        /// <summary>
        /// Undoes the subscriptions made in OnPrepare. The AcquisitionsChangedEvent subscription is
        /// matched by its handler delegate.
        /// </summary>
        protected override void OnRelease()
        {
            eventAggregator.GetEvent<AcquisitionsChangedEvent>().Unsubscribe(OnAcquisitionsChanged);
            ExperimentController.Experiment.RunProfile.PropertyChanged -= RunProfilePropertyChanged_Carrier;
            base.OnRelease();
        }

        /// <summary>
        /// PropertyChanged is raised only when the value actually changes, so repeated validations
        /// that reach the same verdict stay silent.
        /// </summary>
        public bool HasValidationErrors
        {
            get
            {
                return this.hasValidationErrors;
            }

            private set
            {
                if (this.hasValidationErrors != value)
                {
                    this.hasValidationErrors = value;
                    base.OnPropertyChanged(BaseMemberNames.HasValidationErrors);
                }
            }
        }

        #endregion

        #region ISampleDetailsViewModel Members

        /// <summary>
        /// Returns false when fewer than two rows are selected, without calling the service or
        /// updating the cached result. Otherwise the row names are ordered by tube position before
        /// the service checks them. For example, selected tubes at positions 5 and 2 produce the
        /// list [name at 2, name at 5].
        /// </summary>
        public bool IsAutoNamingEnabled
        {
            get
            {
                if (this.SelectedTubeDetails.Count < 2)
                {
                    return false;
                }
                List<string> tubeDetailsNames = this.SelectedTubeDetails.OrderBy(t => t.Tube.Position).Select(t => t.Name).ToList();
                this.autoNamingEnabledResult = this.autoNamingService.IsAutoNamingEnabled(tubeDetailsNames);

                return this.autoNamingEnabledResult.IsInputValid;
            }
        }

        /// <summary>
        /// Returns the message from the last cached auto-naming result. It returns null if no
        /// result has been cached yet or the message is empty. The cache is not cleared when the
        /// selection drops below two rows, so the last message stays available.
        /// </summary>
        public string AutoNamingDisabledReason
        {
            get
            {
                if (this.autoNamingEnabledResult != null && !string.IsNullOrEmpty(this.autoNamingEnabledResult.Message))
                {
                    return this.autoNamingEnabledResult.Message;
                }
                return null;
            }
        }

        /// <summary>
        /// Like the other simple setters in this class, it raises PropertyChanged only when the
        /// stored value differs from the new one.
        /// </summary>
        public bool CellsInOneColumnSelected
        {
            get
            {
                return this.cellsInOneColumnSelected;
            }

            set
            {
                if (this.cellsInOneColumnSelected != value)
                {
                    this.cellsInOneColumnSelected = value;
                    OnPropertyChanged(BaseMemberNames.CellsInOneColumnSelected);
                }
            }
        }

        public bool IsCellSelected
        {
            get
            {
                return this.isCellSelected;
            }

            set
            {
                if (this.isCellSelected != value)
                {
                    this.isCellSelected = value;
                    OnPropertyChanged(BaseMemberNames.IsCellSelected);
                }
            }
        }

        /// <summary>
        /// Returns the same collection as AvailableCurveStyleImages, so both bindings show the same
        /// images.
        /// </summary>
        public ObservableCollection<ImageSource> CurveStyles { get { return this.curveStyles; } }

        private IExperimentController ExperimentController { get { return this.experimentController; } }

        /// <summary>
        /// Returns 0 when there are no runs or the first run has no tubes. Otherwise it counts the
        /// acquisition informations of the first tube only.
        /// </summary>
        public int NumberOfAcquisitions
        {
            get
            {
                return this.experimentController.Experiment.Runs.Count == 0 || this.Run.Tubes.Count == 0
                           ? 0
                           : this.Run.Tubes[0].AcquisitionInformations.Count;
            }
        }

        public bool AcquisitionsHaveChanges
        {
            get
            {
                return this.acquisitionsHaveChanges;
            }

            set
            {
                if (this.acquisitionsHaveChanges != value)
                {
                    this.acquisitionsHaveChanges = value;
                    base.OnPropertyChanged(BaseMemberNames.AcquisitionHaveChanges);
                }
            }
        }

        public Experiment Experiment { get { return this.experimentController.Experiment; } }

        /// <summary>
        /// Always the first run. Every per-tube path in this class works on Runs[0] alone.
        /// </summary>
        public Dalsario.ObjectModel.Experiment.Run.Run Run { get { return this.experimentController.Experiment.Runs[0]; } }

        public bool WellArrangementEnabled
        {
            get { return this.Run.WellArrangement != WellArrangement.None; }
        }

        /// <summary>
        /// Does nothing when given the same instance. Otherwise it detaches every handler from the
        /// old rows, including OnSampleChanged unconditionally, and attaches them to the new rows.
        /// OnSampleChanged is attached to the new rows only while the experiment is in Created
        /// status.
        /// </summary>
        public ObservableCollection<TubeDetails> TubeDetails
        {
            get
            {
                return this.tubeDetails;
            }

            private set
            {
                if (this.tubeDetails == value)
                {
                    return;
                }

                if (this.tubeDetails != null)
                {
                    foreach (TubeDetails tubeDetail in this.tubeDetails)
                    {
                        tubeDetail.PropertyChanged -= TubeDetailsOnPropertyChanged;
                        tubeDetail.Tube.PropertyChanged -= OnTubeChanged;
                        tubeDetail.Tube.Sample.PropertyChanged -= OnSamplePropertyChanged_AlwaysActive;
                        tubeDetail.Tube.Sample.PropertyChanged -= OnSampleChanged;

                        foreach (var acqInfo in tubeDetail.Tube.AcquisitionInformations)
                        {
                            acqInfo.PropertyChanged -= OnAcquisitionInformationChanged;
                        }
                    }
                }

                this.tubeDetails = value;
                if (this.tubeDetails != null)
                {
                    foreach (TubeDetails tubeDetail in this.TubeDetails)
                    {
                        tubeDetail.PropertyChanged += TubeDetailsOnPropertyChanged;
                        tubeDetail.Tube.PropertyChanged += OnTubeChanged;
                        tubeDetail.Tube.Sample.PropertyChanged += OnSamplePropertyChanged_AlwaysActive;

                        // Sample edits are published and revalidated through OnSampleChanged only
                        // while the experiment is still in Created status.
                        if (ExperimentController.Experiment.ExperimentStatus == ExperimentStatus.Created)
                            tubeDetail.Tube.Sample.PropertyChanged += OnSampleChanged;

                        foreach (var acqInfo in tubeDetail.Tube.AcquisitionInformations)
                        {
                            acqInfo.PropertyChanged += OnAcquisitionInformationChanged;
                        }
                    }
                }

                OnPropertyChanged(BaseMemberNames.TubeDetails);
                // Lets bindings re-read the auto-naming state after the rows have been swapped.
                OnPropertyChanged(BaseMemberNames.IsAutoNamingEnabled);
            }
        }

        /// <summary>
        /// Attached whatever the experiment status is. It logs sample type changes to the audit
        /// trail. It revalidates only outside Created status, because in Created status
        /// OnSampleChanged is also attached and already calls Validate.
        /// </summary>
        private void OnSamplePropertyChanged_AlwaysActive(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            Sample sample = sender as Sample;
            if (propertyChangedEventArgs.PropertyName.Equals(SampleMemberNames.SampleType))
            {
                this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(
                 MessageKeys.Sample_TubeDetailsChanged_SampleType, sample.Name, sample.SampleType), MessageType.Information, QPCRDesignUiResource.AuditTrailSample_Entries + sample.Name
                 );

                if ((Experiment.ExperimentStatus != ExperimentStatus.Created))
                {
                    Validate();
                }
            }
        }

        /// <summary>
        /// Only name changes of a row are logged. All other row properties pass through without an
        /// audit entry.
        /// </summary>
        private void TubeDetailsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            LogTubeDetailChangesToSystemAuditTrail(sender, propertyChangedEventArgs);
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "tubeDetails", Justification = "RC: Conflict with CA1725.")]
        private void LogTubeDetailChangesToSystemAuditTrail(object sender, PropertyChangedEventArgs args)
        {
            // The sender is the row whose Name changed. The audit entry records the tube position
            // together with the new name.
            var tubeDetails = sender as TubeDetails;
            if (args.PropertyName.Equals(TubeDetailsMemberNames.Name))
            {
                this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(
                   MessageKeys.Sample_TubeDetailsChanged_Name, tubeDetails.Tube.Position, tubeDetails.Name), MessageType.Information, QPCRDesignUiResource.AuditTrailSample_Entries + tubeDetails.Tube.Position + QPCRDesignUiResource.AuditTrailSampleType_NameChanged);
            }
        }

        /// <summary>
        /// The same instance for the whole lifetime. Bulk commands and auto naming iterate it in
        /// whatever order the view filled it.
        /// </summary>
        public ObservableCollection<TubeDetails> SelectedTubeDetails { get { return this.selectedTubeDetails; } }

        public Acquisition SelectedAcquisition
        {
            get
            {
                return this.selectedAcquisition;
            }

            set
            {
                if (this.selectedAcquisition != value)
                {
                    this.selectedAcquisition = value;
                    OnPropertyChanged(BaseMemberNames.SelectedAcquisition);
                }
            }
        }

        public ObservableCollection<ImageSource> AvailableCurveStyleImages { get { return this.curveStyles; } }

        public ObservableCollection<SampleType> SampleTypes { get { return this.sampleTypes; } }

        public ObservableCollection<ConcentrationUnit> ConcentrationUnits { get { return this.concentrationUnits; } }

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
                    OnPropertyChanged(BaseMemberNames.SampleGroups);
                }
            }
        }

        public Sample SelectedSampleInTube
        {
            get
            {
                return this.selectedSampleInTube;
            }

            set
            {
                if (this.selectedSampleInTube != value)
                {
                    this.selectedSampleInTube = value;
                    OnPropertyChanged(BaseMemberNames.SelectedSampleInTube);
                }
            }
        }

        public string SelectedText
        {
            get
            {
                return this.selectedText;
            }

            set
            {
                if (this.selectedText != value)
                {
                    this.selectedText = value;
                    OnPropertyChanged(BaseMemberNames.SelectedText);
                }
            }
        }

        public Target SelectedTarget
        {
            get
            {
                return this.selectedTarget;
            }

            set
            {
                if (this.selectedTarget != value)
                {
                    this.selectedTarget = value;
                    OnPropertyChanged(BaseMemberNames.SelectedTarget);
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
        public ObservableCollection<Target> PossibleTargetsForAcq
        {
            get
            {
                return this.possibleTargetsForAcq;
            }

            set
            {
                if (this.possibleTargetsForAcq != value)
                {
                    this.possibleTargetsForAcq = value;
                    OnPropertyChanged(BaseMemberNames.PossibleTargetsForAcq);
                }
            }
        }

        /// <summary>
        /// Reads SampleGroups.Count, so SampleGroups must have been assigned before a binding
        /// evaluates this property.
        /// </summary>
        public bool IsSampleContextVisible
        {
            get { return this.SampleGroups.Count > 0; }
        }

        /// <summary>
        /// True while the experiment is running, or once its run has finished or been stopped.
        /// </summary>
        public bool IsAutoGainSettingsReadOnly
        {
            get
            {
                return this.Experiment.ExperimentStatus.Equals(ExperimentStatus.Running) ||
                       this.Experiment.ExperimentStatus.Equals(ExperimentStatus.Running) ||
                       this.Experiment.ExperimentStatus.Equals(ExperimentStatus.RunFinished) ||
                       this.Experiment.ExperimentStatus.Equals(ExperimentStatus.RunStopped);
            }
        }

        public bool IsRunEmpty
        {
            get { return this.experimentController.Experiment.Runs[0].Tubes.Count == 0; }
        }

        /// <summary>
        /// Allows a decimal point and an exponent but no sign or thousands separators. So "1.5e3"
        /// parses, while "-1" and "1,000" do not.
        /// </summary>
        public NumberStyles ConcentrationNumberStyles { get { return NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent; } }

        public ObservableCollection<ColorItem> AvailableColors { get { return ConstantValues.AvailableColorsForColorPicker; } }

        public ObservableCollection<ColorItem> StandardColors { get { return ConstantValues.StandardColorsForColorPicker; } }

        /// <summary>
        /// The column is shown only when at least one tube has an UpstreamStatus other than None.
        /// It stays hidden when there are no rows.
        /// </summary>
        public bool IsUpstreamStatusColumnVisible
        {
            get
            {
                return this.TubeDetails != null && this.TubeDetails.Count(tubeDetails => tubeDetails.Tube.UpstreamStatus != UpstreamStatus.None) > 0;
            }
        }

        /// <summary>
        /// The default values are read from the service on every access, not cached here.
        /// </summary>
        public string DefaultSampleName { get { return this.defaultValuesService.DefaultSampleName; } }

        public CurveStyle DefaultCurveStyle { get { return this.defaultValuesService.DefaultCurveStyle; } }

        public SampleType DefaultSampleType { get { return this.defaultValuesService.DefaultSampleType; } }

        public SortableObservableCollection<SampleGroup> DefaultSampleGroups { get { return this.defaultValuesService.DefaultSampleGroups; } }

        /// <summary>
        /// Always returns true, so the base class always runs validation, including
        /// ComplexValidation.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        #endregion

        #region Event handler

        /// <summary>
        /// An import can replace the experiment's samples and sample groups. The method therefore
        /// detaches the old rows first, moves the group handler to the current collection if
        /// active, rebuilds the rows and renumbers the wells. It then asks the view to refresh and
        /// finally revalidates against the new data.
        /// </summary>
        private void OnSampleDataImported(EmptyEventArgument obj)
        {
            RemoveHandlers();

            if (this.experimentSampleGroups != null)
            {
                this.experimentSampleGroups.CollectionChanged -= OnSampleGroupsChanged;
                this.experimentSampleGroups = ExperimentController.Experiment.SampleGroups;
                this.experimentSampleGroups.CollectionChanged += OnSampleGroupsChanged;
            }

            CreateTubeDetails();
            UpdateWellColumn();
            ISampleDetailsView sdView = this.View as ISampleDetailsView;
            if (sdView != null)
            {
                sdView.RefreshView();
            }

            Validate();
        }

        /// <summary>
        /// Rebuilds every external validation result set by this view model. First it clears the
        /// tube-level results. If any acquisition of the first tube is not fixed-gain, it checks
        /// autogain selection. It then writes per-acquisition results for autogain and
        /// concentration.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC: see JIRA task DALSARIO-2961.")]
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            if (this.ExperimentController == null || this.ExperimentController.Experiment == null || !this.ExperimentController.Experiment.Runs.Any())
            {
                return;
            }

            // The flag is reset before any check, so a run that passes all checks ends without
            // errors.
            this.HasValidationErrors = false;

            var run = this.ExperimentController.Experiment.Runs[0];
            foreach (Tube tube in run.Tubes)
            {
                // OnTubeChanged is detached while a result is cleared so the write cannot trigger
                // color, curve style or sample type handling for that tube.
                tube.PropertyChanged -= OnTubeChanged;
                tube.SetExternalValidationResult(this, null);
                tube.PropertyChanged += OnTubeChanged;
            }

            // With no tubes, or no acquisition informations on the first tube, there is no column
            // to check.
            if (run.Tubes.Count == 0 || run.Tubes.First().AcquisitionInformations.Count == 0)
            {
                return;
            }

            // Stays null unless the individual autogain check runs. In that case only the
            // concentration rules produce acquisition results.
            bool[] hasSelectedTube = null;

            //If there is some entries without autogain selection
            if (!run.Tubes.First().AcquisitionInformations.All(acqInfo => acqInfo.Acquisition.GainSettings is FixedGainSettings))
            {
                // In Created status with every tube set to NotInUse, no tube can serve for
                // autogain. The error is shown on each tube's sample type column.
                if (this.ExperimentController.Experiment.ExperimentStatus == ExperimentStatus.Created)
                {
                    if (run.Tubes.All(t => t.Sample.SampleType == SampleType.NotInUse))
                    {
                        this.HasValidationErrors = true;
                        SetValidationResultsForSampleTypeColumn();
                    }
                }

                // The per-column check runs only in Created status with individual autogain on,
                // and only if the sample type check found nothing.
                if (this.ExperimentController.Experiment.ExperimentStatus == ExperimentStatus.Created &&
                    this.ExperimentController.Experiment.Runs[0].IndividualAutoGain &&
                    this.HasValidationErrors == false)
                {
                    Tube selectedTube = run.Tubes.First();
                    // Has one entry per acquisition column, sized by the first tube's acquisition
                    // informations.
                    hasSelectedTube = new bool[selectedTube.AcquisitionInformations.Count];
                    // NotInUse tubes never count as selected. A fixed or melt gain acquisition
                    // counts as covered even without an explicit selection.
                    foreach (Tube tube in run.Tubes.Where(t => t.Sample.SampleType != SampleType.NotInUse))
                    {
                        for (int i = 0; i < hasSelectedTube.Length; i++)
                        {
                            if (i >= tube.AcquisitionInformations.Count)
                            {
                                hasSelectedTube[i] = false;
                            }
                            else if (tube.AcquisitionInformations.ElementAt(i).SelectedForAutoGain ||
                                     tube.AcquisitionInformations.ElementAt(i).Acquisition.GainSettings
                                     is FixedGainSettings ||
                                     tube.AcquisitionInformations.ElementAt(i).Acquisition.GainSettings
                                     is MeltGainSettings)
                            {
                                hasSelectedTube[i] = true;
                            }
                        }
                    }

                    // An error is reported if any column has no covering tube. Example with three
                    // columns: the only in-use tube is selected for columns 0 and 2, giving
                    // [true,false,true], so HasValidationErrors becomes true and column 1 gets the
                    // autogain message.
                    this.HasValidationErrors = hasSelectedTube.Any(element => !element);
                }
            }

            SetValidationResultsForAcquisitionInformation(hasSelectedTube);
        }

        /// <summary>
        /// OnAcquisitionInformationChanged is kept detached from every acquisition information
        /// while results are written, and is re-attached at the end. A tube can collect both an
        /// autogain message and a concentration message in the same result set.
        /// </summary>
        private void SetValidationResultsForAcquisitionInformation(bool[] hasSelectedTube)
        {
            foreach (var tube in this.ExperimentController.Experiment.Runs[0].Tubes)
            {
                tube.AcquisitionInformations.ForEach(ai => ai.PropertyChanged -= OnAcquisitionInformationChanged);
            }

            // A null array counts as length 0, which switches the autogain message off for every
            // column.
            int hasSelectedTubeLength = hasSelectedTube == null ? 0 : hasSelectedTube.Length;

            foreach (Tube tube in this.ExperimentController.Experiment.Runs[0].Tubes)
            {
                for (int i = 0; i < tube.AcquisitionInformations.Count; i++)
                {
                    ValidationResults validationResults = null;

                    //Acquisition info is a non editable cell and it may be required to alert that not all acquisitions have autogain selected
                    if (tube.Sample.SampleType != SampleType.NotInUse && hasSelectedTubeLength > i && !hasSelectedTube[i])
                    {
                        // The autogain message is not tied to any member name. The concentration
                        // messages below are attached to the Name member.
                        validationResults = new ValidationResults();
                        validationResults.AddResult(new ValidationResult(new RalsatraMessage(Resources.Errors.MessageKeys.SampleDetailsViewModel_SelectAtLeastOneTubeForAutogain), null, string.Empty, null, null));
                    }

                    // A null concentration is an error for every sample type, NotInUse included.
                    if (tube.AcquisitionInformations.ElementAt(i).Concentration == null)
                    {
                        //Actual validation error
                        validationResults = validationResults ?? new ValidationResults();
                        validationResults.AddResult(new ValidationResult(new RalsatraMessage(Resources.Errors.MessageKeys.SampleDetailsViewModel_SelectAValidConcentration), null, TubeDetailsMemberNames.Name, null, null));
                    }
                    //Concentration must be set for Quantitation standards
                    else if (tube.Sample.SampleType == SampleType.QuantificationStandard)
                    {
                        // A quantification standard needs at least one acquisition whose
                        // concentration is at least double.Epsilon. Concentrations [0, 0] fail and
                        // attach the message to each acquisition that has a value. [0, 2.5]
                        // passes.
                        if (tube.AcquisitionInformations.All(acqInfo => acqInfo.Concentration == null || acqInfo.Concentration < double.Epsilon))
                        {
                            //Actual validation error
                            validationResults = validationResults ?? new ValidationResults();
                            validationResults.AddResult(new ValidationResult(new RalsatraMessage(Resources.Errors.MessageKeys.SampleDetailsViewModel_SelectAValidConcentrationForQuantificationStandard), null, TubeDetailsMemberNames.Name, null, null));
                        }
                    }

                    // A null result set clears any earlier external result this view model set on
                    // the acquisition information.
                    tube.AcquisitionInformations.ElementAt(i).SetExternalValidationResult(this, validationResults);
                }
            }

            // Re-attaches the handler to every acquisition information of every tube in the first
            // run.
            this.ExperimentController.Experiment.Runs[0].Tubes.ForEach(t => t.AcquisitionInformations.ForEach(ai => ai.PropertyChanged += OnAcquisitionInformationChanged));
        }

        /// <summary>
        /// Each tube gets its own result set carrying the sample type message. OnTubeChanged is
        /// detached while the result is written.
        /// </summary>
        private void SetValidationResultsForSampleTypeColumn()
        {
            foreach (Tube tube in this.ExperimentController.Experiment.Runs[0].Tubes)
            {
                ValidationResult fullValidationMessage = new ValidationResult(new RalsatraMessage(Resources.Errors.MessageKeys.SampleDetailsViewModel_SelectSampleTypeForAutogain), null, TubeDetailsMemberNames.SampleType, null, null);
                ValidationResults validationResults = new ValidationResults();
                validationResults.AddResult(fullValidationMessage);
                tube.PropertyChanged -= OnTubeChanged;
                tube.SetExternalValidationResult(this, validationResults);
                tube.PropertyChanged += OnTubeChanged;
            }
        }

        /// <summary>
        /// A color or curve style change on one tube is copied to every selected row, unless a
        /// paste is in progress. During a paste each tube keeps the value it was given. A sample
        /// type change publishes TubeInformationChangedEvent unless the tube disables sample
        /// change.
        /// </summary>
        private void OnTubeChanged(object sender, PropertyChangedEventArgs e)
        {
            var tube = sender as Tube;

            if (tube != null)
            {
                if (e.PropertyName.Equals(TubeMemberNames.Color))
                {
                    if (!PasteScope.Open)
                    {
                        // ChangeColor detaches this handler from each selected tube while setting
                        // it, so the copy does not bounce back here.
                        ChangeColor(tube.Color);
                    }
                }
                else if (e.PropertyName.Equals(TubeMemberNames.CurveStyle))
                {
                    if (!PasteScope.Open)
                    {
                        ChangeCurveStyle(tube.CurveStyle);
                    }
                }
                else if (e.PropertyName.Equals(TubeMemberNames.SampleType))
                {
                    if (!tube.DisableSampleChange)
                        this.eventAggregator.GetEvent<TubeInformationChangedEvent>().Publish(new ControllerIdArgument(this.ExperimentController.UniqueId));
                }
            }

            // The audit entry is written whenever the property name matches the Sample member
            // name, whatever the sender is.
            if (e.PropertyName.Equals(SampleMemberNames.SampleType))
            {
                this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(
                   MessageKeys.Sample_TubeDetailsChanged_Type, tube.Sample.Name, tube.Sample.SampleType), MessageType.Information, QPCRDesignUiResource.AuditTrailSample_Entries + tube.Sample.Name + QPCRDesignUiResource.AuditTrailSampleType_SampleTypeChanged);
            }
        }

        /// <summary>
        /// Attached only for Created status. Name and concentration edits publish
        /// TubeInformationChangedEvent. A sample type change also publishes it and then adjusts the
        /// autogain selection of every tube using the sample. Every path ends in Validate.
        /// </summary>
        private void OnSampleChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!this.Experiment.Runs.Any())
            {
                return;
            }
            Sample sample = sender as Sample;
            if (sample != null)
            {
                if (e.PropertyName.Equals(SampleMemberNames.Name) || e.PropertyName.Equals(SampleMemberNames.Concentration) || e.PropertyName.Equals(SampleMemberNames.PlateConcentration))
                {
                    this.eventAggregator.GetEvent<TubeInformationChangedEvent>().Publish(new ControllerIdArgument(this.ExperimentController.UniqueId));
                }
                else if (e.PropertyName.Equals(SampleMemberNames.SampleType))
                {
                    this.eventAggregator.GetEvent<TubeInformationChangedEvent>().Publish(new ControllerIdArgument(this.ExperimentController.UniqueId));

                    // With individual autogain on, a sample that is in use keeps its selections as
                    // the user set them, so only validation runs.
                    if (this.Experiment.Runs[0].IndividualAutoGain && sample.SampleType != SampleType.NotInUse)
                    {
                        Validate();
                        return;
                    }

                    // A sample can be shared by several tubes, so every row holding it is updated.
                    // With individual autogain on, reaching this point means the sample became
                    // NotInUse, so its selections are cleared. Without individual autogain,
                    // selection simply follows whether the sample is in use.
                    foreach (var tubeDetail in this.tubeDetails.Where(td => td.Tube.Sample.Equals(sample)))
                    {
                        foreach (var acqInfo in tubeDetail.Tube.AcquisitionInformations)
                        {
                            if (this.Experiment.Runs[0].IndividualAutoGain)
                            {
                                acqInfo.SelectedForAutoGain = false;
                            }
                            else
                            {
                                acqInfo.SelectedForAutoGain = sample.SampleType != SampleType.NotInUse;
                            }
                        }
                    }
                }
            }
            Validate();
        }

        private void OnAcquisitionsChanged(AcquisitionsChangedEventArgument args)
        {
            // Marks acquisitions as changed for the view, then revalidates because the acquisition
            // columns may differ.
            AcquisitionsHaveChanges = true;
            Validate();
        }

        /// <summary>
        /// A well arrangement change only renumbers the rows. Turning individual autogain off
        /// resets every acquisition selection to follow whether the tube's sample is in use.
        /// Turning it on leaves the current selections as they are.
        /// </summary>
        private void OnRunPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName.Equals(RunMemberNames.WellArrangement))
            {
                UpdateWellColumn();
                return;
            }

            if (args.PropertyName.Equals(RunMemberNames.IndividualAutoGain))
            {
                if (!this.Run.IndividualAutoGain)
                {
                    foreach (TubeDetails tubeDetail in this.tubeDetails)
                    {
                        foreach (var acqInfo in tubeDetail.Tube.AcquisitionInformations)
                        {
                            acqInfo.SelectedForAutoGain = tubeDetail.Tube.Sample.SampleType != SampleType.NotInUse;
                        }
                    }
                }

                //Needed for IsAutoGainSettingsReadOnly
                OnPropertyChanged(BaseMemberNames.TubeDetails);
                Validate();
            }
        }

        /// <summary>
        /// Tells bindings to re-read SampleGroups whenever the experiment's group collection
        /// changes.
        /// </summary>
        private void OnSampleGroupsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(BaseMemberNames.SampleGroups);
        }

        /// <summary>
        /// When the status becomes RunStopped, OnSampleChanged is detached from the sample of every
        /// row. From then on, sample edits reach only OnSamplePropertyChanged_AlwaysActive.
        /// </summary>
        private void OnExperimentChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(ExperimentMemberNames.ExperimentStatus))
            {
                var experiment = sender as Experiment;
                if (experiment != null && experiment.ExperimentStatus == ExperimentStatus.RunStopped)
                    foreach (var tubeDetail in this.TubeDetails)
                        tubeDetail.Tube.Sample.PropertyChanged -= this.OnSampleChanged;
            }
        }

        private void OnImportPropertyToExperimentSuccesful(ImportPropertyToExperimentArguments args)
        {
            Validate();
        }
        #endregion


        /// <summary>
        /// The images are added in a fixed order: solid, thin solid, dashed, thin dashed, dotted,
        /// thin dotted. Each image's position in CurveStyles comes from this order.
        /// </summary>
        private void CreateCurveStyles()
        {
            var dashed = new BitmapImage(new Uri(IconPaths.LineStyleThickDashed));
            var dotted = new BitmapImage(new Uri(IconPaths.LineStyleThickDotted));
            var solid = new BitmapImage(new Uri(IconPaths.LineStyleThickSolid));
            var dashedThin = new BitmapImage(new Uri(IconPaths.LineStyleThinDashed));
            var dottedThin = new BitmapImage(new Uri(IconPaths.LineStyleThinDotted));
            var solidThin = new BitmapImage(new Uri(IconPaths.LineStyleThinSolid));

            this.curveStyles.Clear();
            this.curveStyles.Add(solid);
            this.curveStyles.Add(solidThin);
            this.curveStyles.Add(dashed);
            this.curveStyles.Add(dashedThin);
            this.curveStyles.Add(dotted);
            this.curveStyles.Add(dottedThin);
        }

        /// <summary>
        /// Builds a new row for each tube of the first run, in run order. Each tube's autogain
        /// selection is set before its row is added. The name is copied from the sample, and Well
        /// and Status start empty until UpdateWellColumn fills the well. Assigning through the
        /// property moves all handlers to the new rows.
        /// </summary>
        private void CreateTubeDetails()
        {
            if (!this.Experiment.Runs.Any())
            {
                return;
            }

            var tubeDetails = new ObservableCollection<TubeDetails>();
            ObservableCollection<Tube> runTubes = this.experimentController.Experiment.Runs[0].Tubes;
            int count = this.experimentController.Experiment.Runs[0].Tubes.Count;
            for (int i = 0; i < count; i++)
            {
                SetSelectionForAutogain(runTubes[i]);

                tubeDetails.Add(new TubeDetails
                {
                    Tube = runTubes[i],
                    Name = this.experimentController.Experiment.Runs[0].Tubes[i].Sample.Name,
                    Well = String.Empty,
                    Status = String.Empty,
                });
            }

            this.TubeDetails = tubeDetails;
        }


        /// <summary>
        /// Without individual autogain, every acquisition of the tube is selected exactly when its
        /// sample is in use. With individual autogain on, the selections are left untouched.
        /// </summary>
        private void SetSelectionForAutogain(Tube tube)
        {
            if (!this.Experiment.Runs.Any())
                return;

            if (ExperimentController.Experiment.Runs[0].IndividualAutoGain == false)
            {
                foreach (var acqInfo in tube.AcquisitionInformations)
                {
                    acqInfo.SelectedForAutoGain = tube.Sample.SampleType != SampleType.NotInUse;
                }
            }
        }

        /// <summary>
        /// ApplyNumbersToWell fills the Well column of the rows according to the first run's well
        /// arrangement. The property notification then makes the table redraw.
        /// </summary>
        private void UpdateWellColumn()
        {
            if (!this.Experiment.Runs.Any())
                return;

            ApplyNumbersToWell.Apply(this.TubeDetails, this.Experiment.Runs[0].WellArrangement);
            OnPropertyChanged(BaseMemberNames.TubeDetails);
        }

        #region Command handler

        /// <summary>
        /// Sets the type on the sample of every selected row. In Created status each change also
        /// publishes through OnSampleChanged. The event below is published once more after the
        /// loop.
        /// </summary>
        public void ChangeSampleType(SampleType sampleType)
        {
            foreach (TubeDetails sampleDetail in this.selectedTubeDetails)
            {
                sampleDetail.Tube.Sample.SampleType = sampleType;
            }
            eventAggregator.GetEvent<TubeInformationChangedEvent>().Publish(new ControllerIdArgument(ExperimentController.UniqueId));
        }

        public void ChangeSelectedSample(Sample sample)
        {
            SelectedSampleInTube = sample;
        }

        /// <summary>
        /// Needs SelectedTarget. The unit is set on the Target reached through each matching
        /// acquisition information. One audit entry is written per match, so a target reached
        /// through several selected tubes is logged once for each.
        /// </summary>
        public void ChangeTargetConcUnit(ConcentrationUnit concUnit)
        {
            foreach (var tubeDetail in this.selectedTubeDetails)
            {
                foreach (var acqInfo in tubeDetail.Tube.AcquisitionInformations.Where(ai => ai.Target.AcquisitionPointId == this.SelectedTarget.AcquisitionPointId))
                {
                    acqInfo.Target.ConcentrationUnit = concUnit;
                    LogConcentrationUnitChangeToAuditTrail(acqInfo.Target);
                }
            }
        }

        public void ChangeSelectedTarget(Target target)
        {
            SelectedTarget = target;
        }

        /// <summary>
        /// Refills the existing collection in place, so bindings keep the same instance. It ends up
        /// empty when no acquisition is selected.
        /// </summary>
        public void ChangePossibleTargets(EmptyCommandArgument arg)
        {
            PossibleTargetsForAcq.Clear();
            if (this.SelectedAcquisition != null)
            {
                foreach (Target target in GetTargetsForSelectedAcquisition(this.SelectedAcquisition))
                {
                    if (this.SelectedAcquisition.AcquisitionPointID.Equals(target.AcquisitionPointId))
                    {
                        PossibleTargetsForAcq.Add(target);
                    }
                }
            }
        }

        /// <summary>
        /// Relies on the result cached by IsAutoNamingEnabled. names[i] is paired with the i-th
        /// selected row by tube position, and only blank names are filled. Example: rows at
        /// positions 1, 2 and 3 named "S1", "" and "" get names[1] and names[2], and "S1" stays.
        /// </summary>
        public void NameTubesAutomatically(EmptyCommandArgument arg)
        {
            var names = this.autoNamingService.GenerateNames(this.SelectedTubeDetails.OrderBy(t => t.Tube.Position).Select(t => t.Name).ToList(), this.autoNamingEnabledResult);

            if (names != null && names.Count > 0)
            {
                List<TubeDetails> selectedTubeDetails = this.SelectedTubeDetails.OrderBy(t => t.Tube.Position).ToList();
                for (var i = 0; i < names.Count; ++i)
                {
                    if (string.IsNullOrWhiteSpace(selectedTubeDetails[i].Name))
                    {
                        selectedTubeDetails[i].Name = names[i];
                        // Renaming a row here goes through the same sample lookup as a typed edit,
                        // so it may reuse, rename or clone a sample.
                        UpdateSampleByName(selectedTubeDetails[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Needs SelectedAcquisition. The target is replaced on every acquisition information of
        /// the selected rows at that acquisition point. TargetAssignmentChangedEvent is published
        /// once, even when nothing matched.
        /// </summary>
        public void ChangeTargetForAcqInfo(Target target)
        {
            foreach (var tubeDetail in this.selectedTubeDetails)
            {
                foreach (var acqInfo in tubeDetail.Tube.AcquisitionInformations.Where(ai => ai.Acquisition.AcquisitionPointID == this.SelectedAcquisition.AcquisitionPointID))
                {
                    acqInfo.Target = target;
                    LogTargetAssignmentChangeToAuditTrail(tubeDetail, acqInfo);
                }
            }
            eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Publish(new ControllerIdArgument(ExperimentController.UniqueId));
        }

        /// <summary>
        /// Returns an empty list for a null acquisition. Otherwise it returns the experiment
        /// targets on the acquisition's point, in experiment order.
        /// </summary>
        public List<Target> GetTargetsForSelectedAcquisition(Acquisition acquisition)
        {
            var targets = new List<Target>();

            if (acquisition != null)
            {
                foreach (Target target in this.experimentController.Experiment.Targets)
                {
                    if (acquisition.AcquisitionPointID.Equals(target.AcquisitionPointId))
                    {
                        targets.Add(target);
                    }
                }
            }

            return targets;
        }

        /// <summary>
        /// OnTubeChanged is detached from each tube while its color is set, so the change does not
        /// recurse through ChangeColor. The color is assigned only when it differs.
        /// </summary>
        public void ChangeColor(RgbColor color)
        {
            foreach (TubeDetails tubeDetail in this.selectedTubeDetails)
            {
                tubeDetail.Tube.PropertyChanged -= OnTubeChanged;
                if (tubeDetail.Tube.Color != color)
                {
                    tubeDetail.Tube.Color = color;
                }
                tubeDetail.Tube.PropertyChanged += OnTubeChanged;
            }
        }

        /// <summary>
        /// Follows the same detach, compare and assign pattern as ChangeColor, applied to the curve
        /// style.
        /// </summary>
        public void ChangeCurveStyle(CurveStyle curveStyle)
        {
            foreach (TubeDetails tubeDetail in this.selectedTubeDetails)
            {
                tubeDetail.Tube.PropertyChanged -= OnTubeChanged;
                if (tubeDetail.Tube.CurveStyle != curveStyle)
                {
                    tubeDetail.Tube.CurveStyle = curveStyle;
                }
                tubeDetail.Tube.PropertyChanged += OnTubeChanged;
            }
        }

        /// <summary>
        /// Needs SelectedSampleInTube. Only that sample decides between adding and removing.
        /// Example: the selected sample lacks group G and three rows are selected, one of which
        /// already has G. G is then added to the other two, and each change is logged.
        /// </summary>
        public void AddRemoveSelectedGroupToSelectedSample(SampleGroup sampleGroup)
        {
            if (!this.SelectedSampleInTube.BiologicalGroups.Contains(sampleGroup))
            {
                foreach (TubeDetails detail in this.selectedTubeDetails.Where(detail => !detail.Tube.Sample.BiologicalGroups.Contains(sampleGroup)))
                {
                    detail.Tube.Sample.BiologicalGroups.Add(sampleGroup);
                    detail.Tube.Sample.UpdateBiologicalGroups();
                    this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(
                                MessageKeys.Sample_TubeDetailsChanged_SampleGroupAdded, detail.Tube.Sample.Name, sampleGroup), MessageType.Information, QPCRDesignUiResource.AuditTrailSample_Entries + detail.Tube.Sample.Name + sampleGroup + QPCRDesignUiResource.AuditTrailSampleType_SampleGroupAdded);
                }
            }
            else
            {
                foreach (TubeDetails detail in this.selectedTubeDetails.Where(detail => detail.Tube.Sample.BiologicalGroups.Contains(sampleGroup)))
                {
                    detail.Tube.Sample.BiologicalGroups.Remove(sampleGroup);
                    detail.Tube.Sample.UpdateBiologicalGroups();
                    RalsatraMessage groupMessage = new RalsatraMessage(MessageKeys.Sample_TubeDetailsChanged_SampleGroupRemoved, detail.Tube.Sample.Name, sampleGroup);
                    this.ExperimentController.ExperimentAuditTrailService.LogMessage(groupMessage, MessageType.Information, QPCRDesignUiResource.AuditTrailSample_Entries + detail.Tube.Sample.Name + sampleGroup + QPCRDesignUiResource.AuditTrailSampleType_SampleGroupAdded);
                }
            }
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// The audit prefix is assembled from resource strings, the tube position, the acquisition
        /// name and the sample name. The message itself also carries the new target's name.
        /// </summary>
        private void LogTargetAssignmentChangeToAuditTrail(TubeDetails selectedTubeDetail,
                                                           AcquisitionInformation acquisitionInformation)
        {
            var newValue = new RalsatraMessage(MessageKeys.Sample_TubeDetailsChanged_TargetChanged,
                                             selectedTubeDetail.Tube.Position,
                                             acquisitionInformation.Acquisition.Name,
                                             selectedTubeDetail.Tube.Sample.Name,
                                             acquisitionInformation.Target.Name);

            string prefix = QPCRDesignUiResource.AuditTrailSample_Entries + selectedTubeDetail.Tube.Position + ": (" + acquisitionInformation.Acquisition.Name +
                            QPCRDesignUiResource.AuditTrailSampleType_ToSample + selectedTubeDetail.Tube.Sample.Name + QPCRDesignUiResource.AuditTrailSampleType_TargetChanged;

            this.ExperimentController.ExperimentAuditTrailService.LogMessage(newValue, MessageType.Information, prefix);
        }

        /// <summary>
        /// Records the target's name and its current concentration unit, so it must be called after
        /// the unit has been set.
        /// </summary>
        private void LogConcentrationUnitChangeToAuditTrail(Target target)
        {
            this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(
               MessageKeys.Sample_TubeDetailsChanged_Concentration, target.Name, target.ConcentrationUnit), MessageType.Information, QPCRDesignUiResource.AuditTrailTarget_Entries + target.Name + QPCRDesignUiResource.AuditTrailSampleType_ConcentrationChanged);
        }

        private void DeselectAcquisitionsForAutogain(EmptyCommandArgument arg)
        {
            SetAutogainSelectionForAcquisitions(false);
        }

        private void SelectAcquisitionsForAutogain(EmptyCommandArgument arg)
        {
            SetAutogainSelectionForAcquisitions(true);
        }

        /// <summary>
        /// Changes only rows whose sample is in use, and only their acquisition informations on
        /// SelectedAcquisition's point. Validation then reflects the new selection.
        /// </summary>
        private void SetAutogainSelectionForAcquisitions(bool selection)
        {
            IEnumerable<TubeDetails> tubeDetailsWithSampleTypeNoneSelected = this.selectedTubeDetails.Where(tubeDetail => tubeDetail.Tube.Sample.SampleType != SampleType.NotInUse);

            foreach (TubeDetails tubeDetail in tubeDetailsWithSampleTypeNoneSelected)
            {
                IEnumerable<AcquisitionInformation> acquisitionsInformationsForSelectedAcquisition = tubeDetail.Tube.AcquisitionInformations.Where(acqInfo => acqInfo.Acquisition.AcquisitionPointID == this.SelectedAcquisition.AcquisitionPointID);

                foreach (AcquisitionInformation acqInfo in acquisitionsInformationsForSelectedAcquisition)
                {
                    acqInfo.SelectedForAutoGain = selection;
                }
            }
            Validate();
        }

        /// <summary>
        /// Called by the view with the row and the path of the edited property. Names are matched
        /// by suffix, so nested paths count too. A target edit is logged and optionally published,
        /// and a unit edit is logged. A concentration or name edit selects the row's sample. Every
        /// edit then runs the lost-focus handling, and a name edit also revalidates.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.EndsWith(System.String)", Justification = "RC: No local setting for internal strings.")]
        private void OnExecuteValidatePropertyChanged(DataContextPropertyChangedSource originalSource)
        {
            if (originalSource == null)
            {
                return;
            }

            var tubeDetails = originalSource.DataContext as TubeDetails;
            string memberName = originalSource.PropertyName;

            // check specified paramater
            if (tubeDetails == null || string.IsNullOrEmpty(memberName))
            {
                return;
            }

            if (memberName.EndsWith(AcquisitionInformationMemberNames.Target))
            {
                LogTargetAssignmentChangeToAuditTrail(tubeDetails, originalSource.ParentInstance as AcquisitionInformation);

                if (originalSource.RaiseEvent)
                {
                    eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Publish(new ControllerIdArgument(ExperimentController.UniqueId));
                }
            }

            if (memberName.EndsWith(TargetMemberNames.ConcentrationUnit))
            {
                LogConcentrationUnitChangeToAuditTrail(originalSource.ParentInstance as Target);
            }

            // in case of sample change update sample details
            if (memberName.EndsWith(AcquisitionInformationMemberNames.Concentration) || memberName.EndsWith(AcquisitionInformationMemberNames.Name))
            {
                // Goes through the command so the same path runs as when the view selects a
                // sample.
                ChangeSelectedSampleCommand.Execute(tubeDetails.Tube.Sample);
            }

            // Runs before the revalidation below, so validation sees the sample the trimmed name
            // resolves to.
            this.HandleDateCellLostFocusCommand.Execute(tubeDetails);

            // revalidate view
            if (memberName.EndsWith(AcquisitionInformationMemberNames.Name))
            {
                Validate();
            }
        }

        /// <summary>
        /// Trims the row name, which must not be null. Example: "  Std1 " becomes "Std1". If the
        /// result differs from the tube's sample name, UpdateSampleByName reuses, renames or
        /// creates the matching sample.
        /// </summary>
        public void HandleDateCellLostFocus(TubeDetails handledTubeDetails)
        {
            //Remove unwanted spaces
            handledTubeDetails.Name = handledTubeDetails.Name.Trim();

            if (handledTubeDetails.Name != handledTubeDetails.Tube.Sample.Name)
            {
                UpdateSampleByName(handledTubeDetails);
            }
        }

        /// <summary>
        /// Looks for the first experiment sample whose name equals the row name exactly, ignoring
        /// samples with empty names. It also counts how many tubes of the first run share the
        /// tube's current sample.
        /// </summary>
        private void UpdateSampleByName(TubeDetails handledTubeDetails)
        {
            Sample found = null;
            foreach (Sample item in this.ExperimentController.Experiment.Samples)
            {
                if (!string.IsNullOrEmpty(item.Name) && item.Name == handledTubeDetails.Name)
                {
                    found = item;
                    break;
                }
            }

            // The count tells whether the current sample belongs to this tube alone or is shared.
            // It decides between removing or renaming the sample and cloning it.
            int count = 0;
            foreach (var item in this.Run.Tubes)
            {
                if (item.Sample == handledTubeDetails.Tube.Sample)
                    count++;
            }

            if (found != null)
            {
                // Sample exists
                var toBeChanged = handledTubeDetails.Tube.Sample;
                handledTubeDetails.Tube.Sample = found;

                // The old sample is removed from the experiment only if this tube was its sole
                // user. A sample still used by other tubes stays.
                if (count == 1)
                {
                    toBeChanged.PropertyChanged -= OnSampleChanged;
                    this.ExperimentController.Experiment.Samples.Remove(toBeChanged);
                }

                Validate();
            }
            else
            {
                // Example: tubes 1 and 2 share sample "A" and tube 2 is renamed "B" with no "B"
                // existing. The count is 2, so tube 2 gets a clone named "B" and tube 1 keeps "A".
                // A tube with its own sample is renamed in place.
                if (count == 1)
                {
                    // Change name of currently used sample
                    handledTubeDetails.Tube.Sample.Name = handledTubeDetails.Name;
                }
                else
                {
                    // create new sample 

                    // copy sample details to new sample object
                    found = handledTubeDetails.Tube.Sample.DeepCloneWithoutPersistenceInformation();

                    // The clone's groups are rebuilt from the source, so the new sample refers to
                    // the same SampleGroup objects as the original.
                    found.BiologicalGroups.Clear();
                    foreach (SampleGroup sampleItem in handledTubeDetails.Tube.Sample.BiologicalGroups)
                    {
                        found.BiologicalGroups.Add(sampleItem);
                    }

                    // The clone's SampleId is set to 0 instead of keeping the source's id. Its
                    // target assignments are rebuilt from the same AcquisitionInformation objects
                    // as the source.
                    found.SampleId = 0;
                    found.SampleTargetAssignments.Clear();
                    foreach (AcquisitionInformation acquisitionItem in handledTubeDetails.Tube.Sample.SampleTargetAssignments)
                    {
                        found.SampleTargetAssignments.Add(acquisitionItem);
                    }

                    found.Name = handledTubeDetails.Name;

                    // change sample in tube
                    handledTubeDetails.Tube.Sample = found;

                    // OnSampleChanged is attached to the new sample whatever the experiment status
                    // is.
                    found.PropertyChanged += OnSampleChanged;
                    this.ExperimentController.Experiment.Samples.Add(found);
                }
            }
        }

        private void ChangeIsCellSelected(bool isSelected)
        {
            IsCellSelected = isSelected;
        }

        /// <summary>
        /// Reacts only to concentration changes. Unless the acquisition information disables
        /// concentration change, the method publishes TubeInformationChangedEvent and revalidates.
        /// The audit entry is written either way, using the position of the first entry in
        /// SelectedTubeDetails. Nothing is logged when the selection is empty.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "DALSARIO-3245", MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])")]
        private void OnAcquisitionInformationChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(AcquisitionInformationMemberNames.Concentration))
            {
                var acquisitionInformation = sender as AcquisitionInformation;
                if (acquisitionInformation == null)
                {
                    return;
                }

                if (!acquisitionInformation.DisableConcentrationChange)
                {
                    eventAggregator.GetEvent<TubeInformationChangedEvent>().Publish(new ControllerIdArgument(ExperimentController.UniqueId));
                    Validate();
                }

                if (SelectedTubeDetails.Any())
                {
                    int tubePosition = SelectedTubeDetails.First().Tube.Position;
                    var concUnitMessage = new RalsatraMessage(MessageKeys.Sample_TubeDetailsChanged_ConcentrationValue,
                            tubePosition, acquisitionInformation.Target.Name, acquisitionInformation.Target.TargetType, acquisitionInformation.Concentration);
                    var message = StringFormatter.Format(CultureInfo.InvariantCulture, ConcentrationValueChangedMessage,
                                                         tubePosition, acquisitionInformation.Target.Name,
                                                         acquisitionInformation.Target.TargetType);

                    // log change to the systems audit trail
                    this.ExperimentController.ExperimentAuditTrailService.LogMessage(concUnitMessage, MessageType.Information, message);
                }
            }
        }

        /// <summary>
        /// Resolves the dialog from the container, then shows it through the application
        /// dispatcher. Invoke blocks until the UI thread has run the call.
        /// </summary>
        private void OnExecuteShowExceptionCommand(RalsatraException qigenException)
        {
            var errorDialog = Container.Resolve<IErrorDialogViewModel>();

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                errorDialog.ShowError(qigenException.MessageWrapper, Resources.Labels.Error_Caption);
            }));
        }

        /// <summary>
        /// Follows the same resolve-then-dispatch pattern as OnExecuteShowExceptionCommand, using
        /// the information dialog.
        /// </summary>
        private void OnExecuteShowInformationCommand(RalsatraMessage informationMessage)
        {
            var infoDialog = Container.Resolve<IInformationDialogViewModel>();

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                infoDialog.ShowInformation(informationMessage, Resources.Labels.Information_Caption);
            }));
        }

        #endregion

        #region Commands

        public ICommand AutoNamingCommand
        {
            get { return this.autoNamingCommand; }
            private set { this.autoNamingCommand = value; }
        }

        /// <summary>
        /// Unlike most command properties here, this one and the next two have public setters, so
        /// code outside can replace them.
        /// </summary>
        public ICommand ShowExceptionCommand
        {
            get { return this.showExceptionCommand; }
            set { this.showExceptionCommand = value; }
        }

        public ICommand ShowInformationCommand
        {
            get { return this.showInformationCommand; }
            set { this.showInformationCommand = value; }
        }

        public ICommand ValidatePropertyChange
        {
            get { return this.validatePropertyChange; }
            set { this.validatePropertyChange = value; }
        }

        public ICommand ChangeSampleTypeCommand
        {
            get { return this.changeSampleTypeCommand; }
            private set { this.changeSampleTypeCommand = value; }
        }

        public ICommand ChangeSelectedSampleCommand
        {
            get { return this.changeSelectedSampleCommand; }
            private set { this.changeSelectedSampleCommand = value; }
        }

        public ICommand ChangeTargetConcUnitCommand
        {
            get { return this.changeTargetConcUnitCommand; }
            private set { this.changeTargetConcUnitCommand = value; }
        }

        public ICommand ChangeSelectedTargetCommand
        {
            get { return this.changeSelectedTargetCommand; }
            private set { this.changeSelectedTargetCommand = value; }
        }

        public ICommand ChangePossibleTargetsCommand
        {
            get { return this.changePossibleTargetsCommand; }
            private set { this.changePossibleTargetsCommand = value; }
        }

        public ICommand ChangeTargetForAcqInfoCommand
        {
            get { return this.changeTargetForAcqInfoCommand; }
            private set { this.changeTargetForAcqInfoCommand = value; }
        }

        public ICommand AddRemoveSelectedGroupToSelectedSampleCommand
        {
            get { return this.addRemoveSelectedGroupToSelectedSampleCommand; }
            private set { this.addRemoveSelectedGroupToSelectedSampleCommand = value; }
        }

        public ICommand ChangeIsCellSelectedCommand
        {
            get { return this.changeIsCellSelectedCommand; }
            private set { this.changeIsCellSelectedCommand = value; }
        }

        public ICommand HandleDateCellLostFocusCommand
        {
            get { return this.handleDateCellLostFocusCommand; }
            private set { this.handleDateCellLostFocusCommand = value; }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Autogain", Justification = "Autogain is spelled correctly.")]
        public ICommand SelectAcquisitionsForAutogainCommand
        {
            get { return this.selectAcquisitionsForAutogainCommand; }
            private set { this.selectAcquisitionsForAutogainCommand = value; }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Autogain", Justification = "Autogain is spelled correctly.")]
        public ICommand DeselectAcquisitionsForAutogainCommand
        {
            get { return this.deselectAcquisitionsForAutogainCommand; }
            private set { this.deselectAcquisitionsForAutogainCommand = value; }
        }

        /// <summary>
        /// Assigned in the constructor rather than in CreateLocalCommands.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]
        public ICommand ChangeSelectedAcquisitionCommand
        {
            get { return this.changeSelectedAcquisitionCommand; }
            private set { this.changeSelectedAcquisitionCommand = value; }
        }

        #endregion

        #region Method for local commands

        /// <summary>
        /// Handlers that take a typed argument are wrapped in RalsatraParameterCommand of that
        /// type. Handlers that take EmptyCommandArgument are wrapped in RalsatraCommand. Each
        /// command is created with this view model as its first argument.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.ChangeSampleTypeCommand = new RalsatraParameterCommand<SampleType>(this, ChangeSampleType);
            this.ChangeSelectedSampleCommand = new RalsatraParameterCommand<Sample>(this, ChangeSelectedSample);
            this.ChangeSelectedTargetCommand = new RalsatraParameterCommand<Target>(this, ChangeSelectedTarget);
            this.ChangeTargetConcUnitCommand = new RalsatraParameterCommand<ConcentrationUnit>(this, ChangeTargetConcUnit);
            this.ChangePossibleTargetsCommand = new RalsatraCommand(this, ChangePossibleTargets);
            this.ChangeTargetForAcqInfoCommand = new RalsatraParameterCommand<Target>(this, ChangeTargetForAcqInfo);
            this.AddRemoveSelectedGroupToSelectedSampleCommand = new RalsatraParameterCommand<SampleGroup>(this, AddRemoveSelectedGroupToSelectedSample);
            // OnExecuteValidatePropertyChanged also executes this command, so a cell edit and a
            // lost focus follow the same renaming path.
            this.HandleDateCellLostFocusCommand = new RalsatraParameterCommand<TubeDetails>(this, HandleDateCellLostFocus);
            this.ValidatePropertyChange = new RalsatraParameterCommand<DataContextPropertyChangedSource>(this, OnExecuteValidatePropertyChanged);
            this.ShowExceptionCommand = new RalsatraParameterCommand<RalsatraException>(this, OnExecuteShowExceptionCommand);
            this.ShowInformationCommand = new RalsatraParameterCommand<RalsatraMessage>(this, OnExecuteShowInformationCommand);
            this.SelectAcquisitionsForAutogainCommand = new RalsatraCommand(this, SelectAcquisitionsForAutogain);
            this.DeselectAcquisitionsForAutogainCommand = new RalsatraCommand(this, DeselectAcquisitionsForAutogain);

            this.ChangeIsCellSelectedCommand = new RalsatraParameterCommand<bool>(this, ChangeIsCellSelected);
            this.AutoNamingCommand = new RalsatraCommand(this, NameTubesAutomatically);
        }

        #endregion
    }
}

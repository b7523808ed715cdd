using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Enums;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Enums;
using MessageKeys = Dalsario.Process.Resources.Messages.MessageKeys;
using RalsatraError = Dalsario.Process.Resources.Errors.MessageKeys;

namespace Dalsario.Process.Dialogs.SampleEditor
{
    /// <summary>
    /// TargetsTableViewModel implementation for experiment information dialog.
    /// </summary>
    public class TargetsTableViewModel : ViewModelBase, ITargetsTableViewModel
    {
        #region Fields

        /// <summary>
        /// Hold a reference to the event aggregation service.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// Experiment controller.
        /// </summary>
        private IExperimentController experimentController;

        /// <summary>
        /// Wheter the samples have validation errors.
        /// </summary>
        private bool hasValidationErrors;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetsTableViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">Event aggregator.</param>
        public TargetsTableViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            CreateLocalCommands();
            this.DisplayName = Dalsario.Process.Resources.Messages.TargetsDisplayColumn;
            this.eventAggregator = eventAggregator;
        }

        #endregion
        #region Event Handlers

        /// <summary>
        ///   Raised when a new target has been added to the (experiment) quarter plate.
        /// </summary>
        public event EventHandler TargetAdded;

        /// <summary>
        ///   Gets or sets ExperimentController.
        /// </summary>
        public IExperimentController ExperimentController
        {
            get
            {
                return this.experimentController;
            }

            set
            {
                if (this.experimentController != value)
                {
                    this.experimentController = value;
                    this.OnPropertyChanged("ExperimentController");
                }
            }
        }

        /// <summary>
        ///   Gets or sets Targets.
        /// </summary>
        /// <remarks>
        /// Justification for CA2227: </br>
        /// The collection must be read/write for binding purposes.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
        public ObservableCollection<Target> Targets
        {
            get
            {
                return this.targets;
            }

            set
            {
                if (this.targets != value)
                {
                    this.targets = value;
                    this.OnPropertyChanged("Targets");
                }
            }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether to use user defined targets.
        /// </summary>
        public bool UserDefinedTargets
        {
            get
            {
                return this.ExperimentController.Experiment.UserDefinedTargets;
            }

            set
            {
                // The audit entry is written before the confirmation dialog appears and before the
                // value is compared, so it is logged even when the value does not change or the
                // user cancels the dialog.
                if (value)
                {
                    this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_UserDefindedTargets_Used), MessageType.Information, HierarchyLevel.AcquisitionProtocol.ToString());
                }
                else
                {
                    this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_UserDefindedTargets_NotUsed), MessageType.Information, HierarchyLevel.AcquisitionProtocol.ToString());
                }

                // Switching on is applied at once without asking. A request to switch off, and
                // also a request to switch on when the flag is already on, falls through to the
                // confirmation dialog and the merge of duplicate targets below.
                if (this.ExperimentController.Experiment.UserDefinedTargets != value)
                {
                    if (value == true)
                    {
                        this.ExperimentController.Experiment.UserDefinedTargets = value;
                        this.OnPropertyChanged("UserDefinedTargets");
                        return;
                    }
                }

                var dialog = base.Container.Resolve<IConfirmationDialogViewModel>();

                string confirmationTextUserTargetsDisabled = Resources.Messages.TargetsTableViewModel_TurnOffUserTargetsConfirmation;
                if (dialog.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(confirmationTextUserTargetsDisabled), Resources.Messages.TargetsTableViewModel_TurnOffUserTargetsConfirmationPopUpCaption) == MessageBoxResult.OK)
                {
                    ObservableCollection<string> distinctAcquisitions = new ObservableCollection<string>();
                    ObservableCollection<Target> duplicates = new ObservableCollection<Target>();
                    // Collapses the list to one target per acquisition point: the first target
                    // seen for each point is kept and renamed to its acquisition's name, and every
                    // later target for the same point is collected as a duplicate. Single throws
                    // unless exactly one acquisition carries that point id.
                    this.Targets.ForEach(
                        target =>
                        {
                            if (distinctAcquisitions.Contains(target.AcquisitionPointId))
                            {
                                duplicates.Add(target);
                            }
                            else
                            {
                                distinctAcquisitions.Add(target.AcquisitionPointId);
                                target.Name = this.Acquisitions.Single(acq => acq.AcquisitionPointID == target.AcquisitionPointId).Name;
                            }
                        });
                    // Duplicates are removed only after the ForEach has finished, because removing
                    // items from Targets while it is being enumerated would invalidate the
                    // enumeration.
                    duplicates.ForEach(dup => { this.Targets.Remove(dup); });

                    // This is published even when no duplicates were found, so listeners can
                    // receive a Remove notification with an empty collection.
                    TargetCollectionChangedEventArgument args = new TargetCollectionChangedEventArgument(this.ExperimentController.UniqueId, duplicates, TargetCollectionChangedAction.Remove);
                    this.eventAggregator.GetEvent<TargetCollectionChangedEvent>().Publish(args);

                    // The flag is only changed after the user confirms. On cancel the experiment
                    // keeps its old setting and no change notification is raised.
                    this.ExperimentController.Experiment.UserDefinedTargets = value;
                    this.OnPropertyChanged("UserDefinedTargets");
                }
            }
        }

        /// <summary>
        ///   Gets or sets Channels.
        /// </summary>
        /// <remarks>
        /// Justification for CA2227: </br>
        /// The collection must be read/write for binding purposes.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
        public ObservableCollection<Channel> Channels
        {
            get
            {
                return this.channels;
            }

            set
            {
                if (this.channels != value)
                {
                    this.channels = value;
                    this.OnPropertyChanged("Channels");
                }
            }
        }

        /// <summary>
        ///   Gets or sets Acquisitions.
        /// </summary>
        /// <remarks>
        /// Justification for CA2227: </br>
        /// The collection must be read/write for binding purposes.
        /// </remarks>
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
                    // Moves the count-change subscription from the old collection to the new one,
                    // so that AcquisitionsPresent keeps following the collection that is currently
                    // bound. AcquisitionsPresent itself throws while Acquisitions is null.
                    if (this.acquisitions != null)
                    {
                        this.acquisitions.CollectionChanged -= this.Acquisitions_CollectionChanged;
                    }

                    this.acquisitions = value;
                    if (this.acquisitions != null)
                    {
                        this.acquisitions.CollectionChanged += this.Acquisitions_CollectionChanged;
                    }

                    this.OnPropertyChanged("Acquisitions");
                    this.OnPropertyChanged("AcquisitionsPresent");
                }
            }
        }

        /// <summary>
        /// Notify property AcquisitionsPresent when number of acquisitions is changed.
        /// </summary>
        /// <param name="sender">the source</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void Acquisitions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnPropertyChanged("AcquisitionsPresent");
        }

        /// <summary>
        /// Gets target types.
        /// </summary>
        public List<TargetType> TargetTypes
        {
            get
            {
                // A new list is built on every read, in declaration order of the enum.
                return Enum.GetValues(typeof(TargetType)).Cast<TargetType>().ToList();
            }
        }

        /// <summary>
        ///   Gets or sets Run.
        /// </summary>
        public Dalsario.ObjectModel.Experiment.Run.Run Run
        {
            get
            {
                return this.run;
            }

            set
            {
                if (this.run != value)
                {
                    this.run = value;
                    this.OnPropertyChanged("Run");
                }
            }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether to IsEditable.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return true;
            }

            set
            {
                // The getter always returns true; setting false only raises the change
                // notification, so bindings re-read true.
                if (!value)
                {
                    this.OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary>
        ///   Gets a value indicating whether AcquisitionsPresent.
        /// </summary>
        public bool AcquisitionsPresent
        {
            get
            {
                return this.Acquisitions.Count > 0;
            }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether HasValidationErrors.
        /// </summary>
        public bool HasValidationErrors
        {
            get
            {
                return this.hasValidationErrors;
            }

            set
            {
                if (this.hasValidationErrors != value)
                {
                    this.hasValidationErrors = value;
                    this.OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        /// <summary>
        /// A typical UI ViewModel has different properties that interact in order to validate the data.
        /// E.g. the start time has to be before the end time. These validations are so specific that it is
        /// not worth building a generic validation framework. This method allows you to define these specific
        /// validations.
        /// </summary>
        /// <param name="results">Use AddResult to add the ValidationResult to the results provided by this parameter.</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            bool targetsContainError = false;

            // Collect the errors for each target and set the result to the target.
            if (this.Targets.Any())
            {
                foreach (Target target in this.Targets)
                {
                    // The handler is detached while the external result is being set, so that any
                    // PropertyChanged raised by SetExternalValidationResult does not re-enter
                    // Targets_PropertyChanged and trigger another validation. It is re-attached at
                    // the end of each iteration. As a side effect, every target currently in the
                    // list ends up subscribed exactly once.
                    target.PropertyChanged -= this.Targets_PropertyChanged;
                    target.SetExternalValidationResult(this, null);
                    ValidationResults validationResultsWell = new ValidationResults();

                    // validate target name not empty
                    if (string.IsNullOrEmpty(target.Name))
                    {
                        var errorMessage = new RalsatraMessage(RalsatraError.TargetTableViewModel_TargetNameEmpty);
                        validationResultsWell.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(errorMessage, null, "Name", null, null));
                        targetsContainError = true;
                    }

                    // validate target name not duplicated
                    if (this.Targets.Any(target2 => target2.Name.Equals(target.Name) && target2 != target))
                    {
                        var errorMessage = new RalsatraMessage(RalsatraError.TargetTableViewModel_TargetNameDuplicate);
                        validationResultsWell.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(errorMessage, null, "Name", null, null));
                        targetsContainError = true;
                    }

                    target.SetExternalValidationResult(this, validationResultsWell);
                    target.PropertyChanged += this.Targets_PropertyChanged;
                }
            }

            // We only have errors if there is at least one target with a validation error
            this.HasValidationErrors = targetsContainError;
        }

        /// <summary>
        /// Decides when to validate. See the <see cref="Validate"/> method for details.
        /// </summary>
        /// <returns><code>true</code> if the model should be validated.</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// This method can be used to change the actual validation result object on a per change basis.
        /// E.g. the Samples collection has a validation object for all items. The PropertyChanged event
        /// on the collection can be used to revalidate the collection.
        /// </summary>
        /// <param name="sender">Validated object.</param>
        /// <param name="eventArgs">Event arguments.</param>
        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis", Justification = "Not feasible")]
        private void Targets_PropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            Target target = sender as Target;
            if (eventArgs.PropertyName.Equals("Name"))
            {
                // Validation runs before the audit entry is written, so the duplicate and
                // empty-name flags are already up to date when listeners react.
                this.Validate();
                var message = new RalsatraMessage(MessageKeys.Experiment_TargetNameChanged, target.Name);
                this.ExperimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information, HierarchyLevel.AcquisitionProtocol.ToString() + target.Id);
            }
            else if (eventArgs.PropertyName.Equals("TargetType"))
            {
                this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_TargetTypeChanged, target.Name, target.TargetType), MessageType.Information, HierarchyLevel.AcquisitionProtocol.ToString() + target.Id);
            }

            // Targets flagged with DisableTargetChange still have their renames or retypes
            // validated and audited, but no TargetInformationChangedEvent is published for them.
            // The cast above assumes the sender is a Target; any other sender would fail here with
            // a null reference.
            if (!target.DisableTargetChange)
            {
                ControllerIdArgument controllerIdArgs = new ControllerIdArgument(this.ExperimentController.UniqueId);
                this.eventAggregator.GetEvent<TargetInformationChangedEvent>().Publish(controllerIdArgs);
            }
        }

        /// <summary>
        /// This method can be used to change the actual validation result object on a per change basis.
        /// E.g. the Samples collection has a validation object for all items. The CollectionChanged event on the
        /// collection can be used to revalidate the collection.
        /// </summary>
        /// <param name="sender">Target collection changed.</param>
        /// <param name="e">Event arguments.</param>
        private void Targets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                this.ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.Experiment_AddedTarget), MessageType.Information);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Builds a map from each acquisition to the first remaining target that shares its
                // point id. This runs after the removal, so the removed target is no longer in
                // Targets. An acquisition that has no remaining target gets no entry in the map.
                Dictionary<Acquisition, Target> pairs = new Dictionary<Acquisition, Target>();
                foreach (Acquisition acq in this.acquisitions)
                {
                    foreach (Target t in this.Targets)
                    {
                        if (t.AcquisitionPointId.Equals(acq.AcquisitionPointID))
                        {
                            // Dictionary.Add throws if the same acquisition instance appears twice
                            // in the acquisitions collection.
                            pairs.Add(acq, t);
                            break;
                        }
                    }
                }

                // if a target was removed from the Targets collection, unlink the target from acquisition
                // information object of the tube object, relink the acquisition information object with
                // the remaining target of the acquisition object
                if (e.OldItems.Count > 0)
                {
                    foreach (object removeTarget in e.OldItems)
                    {
                        // remove the event handler
                        Target target = removeTarget as Target;
                        // The handler must be detached here, because ComplexValidation only
                        // re-attaches handlers for targets that are still in the collection.
                        target.PropertyChanged -= this.Targets_PropertyChanged;

                        // relink target
                        foreach (Tube tube in this.Run.Tubes)
                        {
                            // Only acquisition informations from Sample-origin acquisitions that
                            // still point at the removed target are redirected to the surviving
                            // target for the same acquisition. The indexer throws
                            // KeyNotFoundException if no target remains for that acquisition; the
                            // remove command's can-execute check, which requires another target on
                            // the same point, is what normally guarantees a match.
                            foreach (AcquisitionInformation acqInfo in from acqInfo in tube.AcquisitionInformations where acqInfo.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling where acqInfo.Target.Equals(target) select acqInfo)
                            {
                                acqInfo.Target = pairs[acqInfo.Acquisition];
                            }
                        }
                    }
                }

                ControllerIdArgument controllerIdArgs = new ControllerIdArgument(this.ExperimentController.UniqueId);
                this.eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Publish(controllerIdArgs);
            }

            this.Validate();
        }

        /// <summary>
        /// Refreshes the user defined targets setting when it was changed elsewhere.
        /// </summary>
        /// <param name="emptyEventArgument">event argument</param>
        private void OnUserDefinedTargetsChanged(EmptyEventArgument emptyEventArgument)
        {
            this.OnPropertyChanged("UserDefinedTargets");
        }

        /// <summary>
        /// Add target definition command.
        /// </summary>
        public RalsatraCommand AddTargetCommand
        {
            get;

            private set;
        }

        #region Remove Target Command

        /// <summary>
        /// Remove target definition command.
        /// </summary>
        public RalsatraParameterCommand<Target> RemoveTargetCommand
        {
            get;

            private set;
        }

        #endregion

        #region Additional Info Assignment

        /// <summary>
        /// Add target definition command execute.
        /// </summary>
        /// <param name="args">Command argument</param>
        private void OnAddTargetCommandExecute(EmptyCommandArgument args)
        {
            // The dialog receives the current Acquisitions collection through a constructor
            // parameter override named "Acquisitions", so that name must match the parameter name
            // of the resolved view model.
            var addTargetViewModel = this.Container.Resolve<IAddTargetViewModel>(new ParameterOverrides { { "acquisitions", this.Acquisitions } });
            if (addTargetViewModel.ShowDialog() == MessageBoxResult.OK)
            {
                // AddRange raises the Add CollectionChanged event for each item, so one audit
                // entry and one validation run happen per added target.
                this.Targets.AddRange(addTargetViewModel.CreatedTargets);

                if (this.TargetAdded != null)
                {
                    // The event carries only the last created target as its sender. Last throws if
                    // the dialog returns OK with an empty CreatedTargets list.
                    this.TargetAdded(addTargetViewModel.CreatedTargets.Last(), EventArgs.Empty);
                }

                TargetCollectionChangedEventArgument targetArgs = new TargetCollectionChangedEventArgument(this.ExperimentController.UniqueId, addTargetViewModel.CreatedTargets, TargetCollectionChangedAction.Add);
                this.eventAggregator.GetEvent<TargetCollectionChangedEvent>().Publish(targetArgs);
            }
        }

        /// <summary>
        /// Add target definition command can execute.
        /// </summary>
        /// <param name="args">Command argument.</param>
        /// <returns>True if allowed to execute.</returns>
        private bool OnAddTargetCommandCanExecute(EmptyCommandArgument args)
        {
            // Adding is only possible when acquisitions exist, because every new target needs an
            // acquisition point.
            return this.Acquisitions.Count > 0;
        }

        /// <summary>
        /// Remove target definition command execute.
        /// </summary>
        /// <param name="target">Target to be removed</param>
        private void OnRemoveTargetCommandExecute(Target target)
        {
            // This guards against a stale command parameter, for example a target that has already
            // been removed through another path.
            if (!this.Targets.Contains(target))
            {
                return;
            }

            IConfirmationDialogViewModel dialog = base.Container.Resolve<IConfirmationDialogViewModel>();
            string confirmationTextTargetUserDefinedChanged = Resources.Messages.TargetsTableViewModel_DeleteUserTargetConfirmation;
            if (dialog.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(confirmationTextTargetUserDefinedChanged), Resources.Messages.TargetsTableViewModel_DeleteUserTargetConfirmationPopUpCaption) == MessageBoxResult.OK)
            {
                this.Targets.Remove(target);
                // An extra notification for the same collection instance, so bindings on Targets,
                // and the can-execute state derived from it, are re-read.
                this.OnPropertyChanged("Targets");

                TargetCollectionChangedEventArgument args = new TargetCollectionChangedEventArgument(this.ExperimentController.UniqueId, new[] { target }, TargetCollectionChangedAction.Remove);
                this.eventAggregator.GetEvent<TargetCollectionChangedEvent>().Publish(args);
            }
        }

        /// <summary>
        /// Remove target definition command can execute.
        /// </summary>
        /// <param name="target">Target to be removed.</param>
        /// <returns>True if allowed to execute.</returns>
        private bool OnRemoveTargetCommandCanExecute(Target target)
        {
            if (target == null || this.Targets == null)
            {
                return false;
            }

            foreach (Target t in this.Targets)
            {
                // A target may only be removed while another target shares its acquisition point.
                // This keeps every acquisition point covered by at least one target, which the
                // relinking in Targets_CollectionChanged depends on.
                if (target.AcquisitionPointId.Equals(t.AcquisitionPointId) && !target.Equals(t))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.AddTargetCommand = new RalsatraCommand(this, this.OnAddTargetCommandExecute, this.OnAddTargetCommandCanExecute);
            this.RemoveTargetCommand = new RalsatraParameterCommand<Target>(this, this.OnRemoveTargetCommandExecute, this.OnRemoveTargetCommandCanExecute);
        }
        #endregion

        /// <summary>
        /// Re-evaluate commands.
        /// </summary>
        /// <remarks>
        /// This refreshes the UI state with regard to command execution.
        /// </remarks>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            // RemoveTargetCommand is not re-raised here; only the add command's state depends on
            // the count of acquisitions.
            this.AddTargetCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Called when the view model is going to be displayed.
        /// </summary>
        /// <remarks>This method can be used to time consuming preparation
        /// operations like loading data from a server. This method is called
        /// in a background thread. To update user interface entries do so by
        /// using the Dispatcher!</remarks>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The view model shares the experiment's own collection instance, so edits made here
            // change the experiment directly. Event handlers are attached later, in OnActivate,
            // not here.
            this.Targets = this.ExperimentController.Experiment.Targets;
            this.Validate();

            #region Setup Sample definition stuff
            // This subscription is paired with the Unsubscribe in OnRelease; preparing again
            // without a release in between would add a second subscription.
            eventAggregator.GetEvent<UserDefinedTargetsChangedEvent>().Subscribe(OnUserDefinedTargetsChanged);
            #endregion
        }

        /// <summary>
        /// Called when the view model is no longer displayed.
        /// </summary>
        /// <remarks>
        /// This method can be used to set display relevant data to default values
        /// when this is required.
        /// </remarks>
        protected override void OnRelease()
        {
            base.OnRelease();

            #region Remove event aggregator subscription
            eventAggregator.GetEvent<UserDefinedTargetsChangedEvent>().Unsubscribe(OnUserDefinedTargetsChanged);
            #endregion
        }

        /// <summary>
        /// Called when the view model is active.
        /// </summary>
        /// <remarks>This method is called in the user interface thread and
        /// can therefore change other view models.</remarks>
        protected override void OnActivate()
        {
            base.OnActivate();

            this.ReevaluateCommandsCanExecute();
            // These handlers are attached on every activation and removed in OnDeactivate, so
            // activation and deactivation must alternate or handlers will accumulate.
            this.Targets.CollectionChanged += this.Targets_CollectionChanged;
            foreach (Target target in Targets)
            {
                target.PropertyChanged += this.Targets_PropertyChanged;
            }

            // With no acquisitions there are no acquisition points to attach targets to, so
            // user-defined targets are forced off. This assignment bypasses the UserDefinedTargets
            // setter, so no confirmation is shown and no audit entry is written.
            if (this.Acquisitions.Count == 0)
            {
                this.ExperimentController.Experiment.UserDefinedTargets = false;
                this.OnPropertyChanged("UserDefinedTargets");
            }

            this.OnPropertyChanged("Acquisitions");
        }

        /// <summary>
        /// Called when the view model is inactive.
        /// </summary>
        /// <remarks>This method is called in the user interface thread and
        /// can therefore change other view models.</remarks>
        protected override void OnDeactivate()
        {
            this.Targets.CollectionChanged -= this.Targets_CollectionChanged;
            foreach (Target target in this.Targets)
            {
                target.PropertyChanged -= this.Targets_PropertyChanged;
            }

            // Setting Targets to null and then back to the same instance raises PropertyChanged
            // twice, which forces bound views to rebuild from the collection; assigning the same
            // reference directly would be ignored by the equality check in the setter.
            ObservableCollection<Target> tempTargets = this.targets;
            this.Targets = null;
            this.Targets = tempTargets;
            base.OnDeactivate();
        }
        #endregion
        #region Fields

        /// <summary>
        /// Synchronized targets.
        /// </summary>
        private ObservableCollection<Target> targets;

        /// <summary>
        /// Channels for which the targets need to be defined.
        /// </summary>
        private ObservableCollection<Channel> channels;

        /// <summary>
        /// Acquisitions for which the targets need to be defined.
        /// </summary>
        private ObservableCollection<Acquisition> acquisitions;

        /// <summary>
        /// Run on which the targets are defined.
        /// </summary>
        private Dalsario.ObjectModel.Experiment.Run.Run run;
        #endregion
    }
}

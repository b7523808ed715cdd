using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

using Dalsario.Controls.Resources;
using Dalsario.Controls.RunPhaseControl;

using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;

using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;

// alias to prevent conflict with Dalsario.Controls.Resources.IConstantsService
using QConstants = Dalsario.Infrastructure.Resources.IConstantsService;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    /// A ViewModel for run phase step single temperature with acquisitions
    /// </summary>
    [HasSelfValidation]
    public abstract class TemperatureStepViewModelBase : ViewModelBase, ITemperatureStepViewModel
    {
        #region private fields

        private readonly IEventAggregator eventAggregator;

        private IRunPhaseViewModel parentPhase;

        private ITemperatureStepViewModel predecessor;

        private bool showTargetTemperatureEditor;

        private bool isStepSelected;

        private bool showDurationTimeEditor;

        private bool isDurationBorderFocused;

        private bool isRunPhaseSectionEditable = true;

        private bool isAcquisitionSectionEditable = true;

        private bool temperatureOutsideRecommendedByTouchdown;

        private bool temperatureNotRecommended;

        private bool hasValidationErrors;

        private bool hasTargetTemperatureValidationErrors;

        private bool hasStartEndRangeValidationErrors;

        private bool isTargetTemperatureFocused;

        private bool hasDurationValidationErrors;

        private readonly QConstants Constants;

        private readonly ITargetDetectionWizardController wizardController;

        #endregion private fields

        protected TemperatureStepViewModelBase(IUnityContainer container, IEventAggregator eventAggregator,
            ITargetDetectionWizardController wizardController)
            : base(container)
        {
            CreateLocalCommands();

            this.DisplayName = ViewModels.TemperatureStep_DisplayName_lbl;
            this.wizardController = wizardController;
            this.eventAggregator = eventAggregator;

            isRunPhaseSectionEditable = true;
            isAcquisitionSectionEditable = true;

            Constants = container.Resolve<QConstants>();
        }

        /// <summary>
        /// Gets the event aggregator
        /// </summary>
        protected IEventAggregator EventAggregator
        {
            get { return eventAggregator; }
        }

        #region ITemperatureStepViewModel Members

        /// <summary>
        /// Gets or sets the target temperature.
        /// </summary>
        public abstract double? TargetTemperature { get; set; }

        /// <summary>
        /// Gets or sets the parent phase.
        /// </summary>
        /// <value>The parent phase.</value>
        public IRunPhaseViewModel ParentPhase
        {
            get { return parentPhase; }
            set
            {
                if (parentPhase != value)
                {
                    parentPhase = value;

                    // Validation can depend on the parent phase, so it is rerun before listeners
                    // see the new parent.
                    UpdateValidationErrors();

                    OnPropertyChanged("ParentPhase");
                }
            }
        }

        /// <summary>
        /// Gets or sets the predecessor.
        /// </summary>
        /// <value>The predecessor.</value>
        public ITemperatureStepViewModel Predecessor
        {
            get { return predecessor; }
            set
            {
                if (predecessor != value)
                {
                    // Detaches from the old predecessor before replacing it, so a removed step no
                    // longer pushes StartTemperature changes into this one.
                    if (predecessor != null)
                    {
                        predecessor.PropertyChanged -= OnPredecessorPropertyChanged;
                    }

                    predecessor = value;

                    if (predecessor != null)
                    {
                        predecessor.PropertyChanged += OnPredecessorPropertyChanged;
                    }

                    OnPropertyChanged("Predecessor");
                    // StartTemperature is derived from the predecessor, so it must be raised
                    // whenever the predecessor reference changes.
                    OnPropertyChanged("StartTemperature");
                }
            }
        }

        /// <summary>
        /// Gets the end temperature of the predecessor or the predefined start temperature if the step is the
        /// first step.
        /// </summary>
        /// <value>The end temperature of the predecessor.</value>
        public double? StartTemperature
        {
            get
            {
                // With no predecessor, the start is the configured profile start temperature;
                // otherwise it follows the predecessor's target and may be null when that target
                // is null.
                return predecessor == null
                    ? (double)Container.Resolve<IConstantsService>().RunProfileStartTemperature
                    : predecessor.TargetTemperature;
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether this instance is selected.
        /// </summary>
        public bool IsStepSelected
        {
            get { return isStepSelected; }
            set
            {
                if (isStepSelected != value)
                {
                    isStepSelected = value;

                    OnPropertyChanged("IsStepSelected");
                }
            }
        }

        /// <summary>
        /// Gets the acquisitions.
        /// </summary>
        public abstract ObservableCollection<Acquisition> Acquisitions { get; }

        #endregion ITemperatureStepViewModel Members

        #region IRunPhaseViewModel

        /// <summary>
        /// Gets a value specifying whether a context menu is defined for this step.
        /// </summary>
        public abstract bool HasContextMenu { get; }

        /// <summary>
        /// Gets a value specifying whether the edit acquisition command is allowed to execute.
        /// </summary>
        public abstract bool AreAcquisitionsEnabled { get; }

        /// <summary>
        /// Gets a value specifying whether any acquisitions exist.
        /// </summary>
        public abstract bool HasAcquisitions { get; }

        /// <summary>
        /// Gets a value specifying whether the target temperature can be edited inplace.
        /// </summary>
        public bool ShowTargetTemperatureEditor
        {
            get { return showTargetTemperatureEditor; }
            set
            {
                if (showTargetTemperatureEditor != value)
                {
                    showTargetTemperatureEditor = value;

                    OnPropertyChanged("ShowTargetTemperatureEditor");
                }
            }
        }


        /// <summary>
        /// Gets a value specifying whether the step duration is read only.
        /// </summary>
        public abstract bool IsDurationReadOnly { get; }

        /// <summary>
        /// Gets or sets the step duration.
        /// </summary>
        public abstract int? Duration { get; set; }

        /// <summary>
        /// Gets a value that indicates wehther the duration editor is currently shown.
        /// </summary>
        public virtual bool ShowDurationTimeEditor
        {
            get { return showDurationTimeEditor; }
            set
            {
                if (showDurationTimeEditor != value)
                {
                    showDurationTimeEditor = value;

                    OnPropertyChanged("ShowDurationTimeEditor");
                }
            }
        }

        /// <summary>
        /// Gets the formatted duration.
        /// </summary>
        public string FormattedDuration
        {
            get { return FormatDuration(Duration); }
        }

        /// <summary>
        /// Gets the permitted temperature styles.
        /// </summary>
        public virtual NumberStyles TemperatureNumberStyle
        {
            // Allows sign and decimal point but no thousands separators or exponents, so "1e2" and
            // "1,000" are rejected.
            get { return NumberStyles.Number & ~(NumberStyles.AllowThousands | NumberStyles.AllowExponent); }
        }

        /// <summary>
        /// Gets or sets the duration as a time value for the time editor.
        /// </summary>
        public DateTime? TimeInput
        {
            get
            {
                if (Duration.HasValue)
                {
                    TimeSpan time = TimeSpan.FromSeconds(Duration.Value);
                    // The editor shows only hours, minutes and seconds of a fixed date, so a
                    // duration of a day or more wraps: 90000 s displays as 01:00:00.
                    return new DateTime(1, 1, 1, time.Hours, time.Minutes, time.Seconds);
                }

                return null;
            }
            set
            {
                if (value.HasValue)
                {
                    DateTime input = value.Value;
                    // Only the time of day is read back, so the value is always below 86400
                    // seconds; 01:30:15 gives 5415.
                    TimeSpan time = new TimeSpan(input.Hour, input.Minute, input.Second);

                    // Skips the write when the seconds already match, so the abstract Duration
                    // setter is not called again for the same value.
                    if (time.TotalSeconds != Duration)
                    {
                        // TotalSeconds is whole here because the span is built from whole hours,
                        // minutes and seconds.
                        Duration = (int)time.TotalSeconds;
                    }
                }
                else
                {
                    Duration = null;
                }

                // Runs on every set, including the null branch, so the error flags and the editor
                // visibility follow a cleared duration too.
                UpdateValidationErrors();

                OnPropertyChanged("TimeInput");
                // FormattedDuration is derived from Duration and is not raised anywhere else in
                // this class, so it is raised here.
                OnPropertyChanged("FormattedDuration");
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether the run phase content is editable.
        /// </summary>
        public virtual bool IsRunPhaseSectionEditable
        {
            get { return isRunPhaseSectionEditable; }
            set
            {
                if (isRunPhaseSectionEditable != value)
                {
                    isRunPhaseSectionEditable = value;

                    OnPropertyChanged("IsRunPhaseSectionEditable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether the acquisition content is editable.
        /// </summary>
        public virtual bool IsAcquisitionSectionEditable
        {
            get { return isAcquisitionSectionEditable; }
            set
            {
                if (isAcquisitionSectionEditable != value)
                {
                    isAcquisitionSectionEditable = value;

                    OnPropertyChanged("IsAcquisitionSectionEditable");
                }
            }
        }

        public abstract bool TouchdownActive { get; }

        public abstract bool TouchdownSelected { get; }

        public abstract bool LongRangeActive { get; }

        public abstract bool LongRangeSelected { get; }

        /// <summary>
        /// Gets a value specifying whether right now is permitted to highlight the time component
        /// for manual updating temperature for this step. Required by UI, if the showing warning
        /// popup has to be cosidered.
        /// </summary>
        public System.Boolean TemperatureWarningVisibility
        {
            get { return TemperatureNotRecommended || TemperatureOutsideRecommendedByTouchdown; }
        }

        /// <summary>
        /// Get or sets a value specifying whether the target temperature is outside the value
        /// recommended by built-in touchdown.
        /// </summary>
        public bool TemperatureOutsideRecommendedByTouchdown
        {
            get { return temperatureOutsideRecommendedByTouchdown; }
            protected set
            {
                if (temperatureOutsideRecommendedByTouchdown != value)
                {
                    temperatureOutsideRecommendedByTouchdown = value;

                    OnPropertyChanged("TemperatureOutsideRecommendedByTouchdown");
                    OnPropertyChanged("TemperatureWarningVisibility");
                }
            }
        }

        /// <summary>
        /// Get or sets a value specifying whether the target temperature is outside the recommended
        /// temperature range.
        /// </summary>
        public bool TemperatureNotRecommended
        {
            get { return temperatureNotRecommended; }
            protected set
            {
                if (temperatureNotRecommended != value)
                {
                    temperatureNotRecommended = value;

                    OnPropertyChanged("TemperatureNotRecommended");
                    OnPropertyChanged("TemperatureWarningVisibility");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value specifyinf whether the current temperature has validation errors.
        /// </summary>
        public bool HasValidationErrors
        {
            get { return hasValidationErrors; }
            protected set
            {
                if (hasValidationErrors != value)
                {
                    hasValidationErrors = value;

                    OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether the current target Temperature has validation errors.
        /// </summary>
        public bool HasTargetTemperatureValidationErrors
        {
            get { return hasTargetTemperatureValidationErrors; }
            protected set
            {
                if (hasTargetTemperatureValidationErrors != value)
                {
                    hasTargetTemperatureValidationErrors = value;
                    // Updates editor visibility before the change notification, so bindings see a
                    // matching state.
                    OnTargetTemperatureValidationErrors();

                    OnPropertyChanged("HasTargetTemperatureValidationErrors");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether the current start/end range has validation errors.
        /// </summary>
        public bool HasStartEndRangeValidationErrors
        {
            get { return hasStartEndRangeValidationErrors; }
            protected set
            {
                if (hasStartEndRangeValidationErrors != value)
                {
                    hasStartEndRangeValidationErrors = value;
                    OnTargetTemperatureValidationErrors();

                    OnPropertyChanged("HasStartEndRangeValidationErrors");
                }
            }
        }

        /// <summary>
        /// Gets a value specifying wether the target temperature input has the focus.
        /// </summary>
        public bool IsTargetTemperatureFocused
        {
            get { return isTargetTemperatureFocused; }
            protected set { isTargetTemperatureFocused = value; }
        }

        /// <summary>
        /// Gets or sets a value specifying whether the current duration has validation errors.
        /// </summary>
        public bool HasDurationValidationErrors
        {
            get { return hasDurationValidationErrors; }
            set
            {
                if (HasDurationValidationErrors != value)
                {
                    hasDurationValidationErrors = value;
                    // Hook for derived classes; the base does nothing.
                    OnDurationValidationErrors();

                    OnPropertyChanged("HasDurationValidationErrors");
                }
            }
        }

        #endregion IRunPhaseViewModel

        #region Commands

        /// <summary>
        /// Add or edits the acquisitions.
        /// </summary>
        void AddOrEditAcquisitions(EmptyCommandArgument parameter)
        {
            // Selects this step first, because the dialog edits this step's acquisitions.
            ChangeStepSelection(null);

            var dialog = Container.Resolve<IAcquisitionsViewModel>();
            dialog.AcquisitionEditDialogHeaderText = Labels.TemperatureStepViewModel_Acquisitions_Header_lbl;

            // Copied before the dialog runs so the controller gets the state from before editing.
            List<Acquisition> oldAcquisitions = Acquisitions.ToList();
            MessageBoxResult result = dialog.ShowDialog(this.ParentPhase.RunPhase, Acquisitions, includeOriginalAcquisitions: true);

            if (result == MessageBoxResult.OK)
            {
                // Cycle steps hand over their own cycle step; melt phases pass null; any other
                // phase type is not sent to the controller.
                CycleStepViewModel cycleStep = this as CycleStepViewModel;

                if (cycleStep != null)
                {
                    this.wizardController.EditAcquisitionsForRunPhase(oldAcquisitions, dialog.NewAcquisitions,
                        cycleStep.ParentPhase.RunPhase, cycleStep.CycleStep);
                }
                else if (ParentPhase.RunPhase is Melt)
                {
                    this.wizardController.EditAcquisitionsForRunPhase(oldAcquisitions, dialog.NewAcquisitions,
                        ParentPhase.RunPhase, null);
                }
            }
        }

        /// <summary>
        /// Changes the observed step.
        /// </summary>
        protected void ChangeStepSelection(EmptyCommandArgument parameter)
        {
            // Publishes only when not yet selected, so repeated clicks on the selected step raise
            // no new event.
            if (!isStepSelected)
            {
                EventAggregator.GetEvent<StepSelectionChangedEvent>().Publish(
                    new StepSelectionChangedEventArguments(this));
            }
        }

        /// <summary>
        /// Called when a property of the predecessor changes.
        /// </summary>
        protected virtual void OnPredecessorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Relays only the predecessor changes that alter values this step exposes: its target
            // becomes this step's start.
            if (e.PropertyName == "TargetTemperature")
            {
                OnPropertyChanged("StartTemperature");
            }

            if (e.PropertyName == "HasValidationErrors")
            {
                OnPropertyChanged("HasValidationErrors");
            }
        }

        private String FormatDuration(int? duration)
        {
            if (duration.HasValue)
            {
                TimeSpan time = TimeSpan.FromSeconds(duration.Value);
                return StringFormatter.Format(CultureInfo.CurrentUICulture,
                    Container.Resolve<IConstantsService>().DurationFormat
                    , time.Hours
                    , time.Minutes
                    , time.Seconds);
            }

            return String.Empty;
        }

        #endregion Commands

        protected virtual void OnDurationValidationErrors()
        { }

        #region validation

        protected override bool IsValidationActive()
        {
            // Validation is always on for this step.
            return true;
        }

        /// <summary>
        /// Updates the validation errors.
        /// </summary>
        protected virtual void UpdateValidationErrors()
        {
            ValidationResults validationResults = Validate();
            // A null result set counts as no errors.
            HasValidationErrors = validationResults != null && validationResults.Count > 0;
        }

        /// <summary>
        /// Validate self validation method.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        [SelfValidation]
        public void ValidateDuration(ValidationResults validationResults)
        {
            if (validationResults != null && validationResults.Count > 0)
            {
                // Only a result keyed "Duration" sets the flag; other errors in the same set leave
                // HasDurationValidationErrors untouched.
                ValidationResult hasDurationResult = validationResults.FirstOrDefault(x => x.Key == "Duration");
                if (hasDurationResult != null)
                {
                    HasDurationValidationErrors = true;

                    // Reads the range from the first PropertyValidatorAttribute on the concrete
                    // type's Duration property, so a derived class decides the bounds shown in the
                    // message.
                    PropertyInfo info = GetType().GetProperty("Duration");
                    if (info != null)
                    {
                        object[] attributes = info.GetCustomAttributes(typeof(PropertyValidatorAttribute), true);

                        if (attributes.Length > 0)
                        {
                            PropertyValidatorAttribute attr = attributes[0] as PropertyValidatorAttribute;

                            if (attr != null)
                            {
                                // The bounds are shown as formatted times, so Min 0 and Max 3600
                                // appear through DurationFormat as hours, minutes and seconds,
                                // with both ends inclusive.
                                String msg = StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.DurationValidationError_Format
                                    , FormatDuration((int)attr.Min)
                                    , FormatDuration((int)attr.Max)
                                    , RangeBoundaryType.Inclusive
                                    , RangeBoundaryType.Inclusive);
                                // The same message is attached to both bound properties so
                                // whichever duration control is shown displays the error.
                                AddValidationResult(validationResults, msg, "FormattedDuration");
                                AddValidationResult(validationResults, msg, "TimeInput");
                            }
                        }
                    }
                    else
                    {
                        // Without a Duration property found by reflection, the original message is
                        // copied to the bound properties unchanged.
                        AddValidationResult(validationResults, hasDurationResult.Message, "FormattedDuration");
                        AddValidationResult(validationResults, hasDurationResult.Message, "TimeInput");
                    }
                }
            }
            else
            {
                // The flag is cleared only when there are no results at all.
                HasDurationValidationErrors = false;
            }
        }

        /// <summary>
        /// Validate self validation method.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        [SelfValidation]
        public void ValidateTargetTemperature(ValidationResults validationResults)
        {
            if (validationResults != null && validationResults.Count > 0)
            {
                // Any result in the set marks the step invalid, but only a "TargetTemperature" key
                // shows the temperature error.
                HasTargetTemperatureValidationErrors = ((IEnumerable<ValidationResult>)validationResults).Any(result => result.Key.Equals("TargetTemperature"));
                HasValidationErrors = true;
            }
            else
            {
                HasTargetTemperatureValidationErrors = false;
                HasValidationErrors = false;
            }

            // A null target compares false on both sides, so a missing temperature never counts as
            // not recommended.
            if (TargetTemperature < Constants.MinRecommendedTemperature || TargetTemperature > Constants.MaxRecommendedTemperature)
            {
                // A start/end range error takes precedence: the not-recommended warning is
                // suppressed while that error is set.
                if (!HasStartEndRangeValidationErrors)
                {
                    TemperatureNotRecommended = true;
                }
                else
                {
                    TemperatureNotRecommended = false;
                }
            }
            else
            {
                TemperatureNotRecommended = false;
            }
        }

        /// <summary>
        /// Adds the validation result without duplicates.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        /// <param name="msg">The message.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected void AddValidationResult(ValidationResults validationResults, String msg, String propertyName)
        {
            // Skips an identical key and message pair, since self-validation can run repeatedly on
            // the same results.
            if (!validationResults.Any(x => (x.Key == propertyName) && (x.Message == msg)))
            {
                // Tagged "SelfValidation" so these results can be told apart from attribute
                // validators.
                validationResults.AddResult(new ValidationResult(msg, null, propertyName, "SelfValidation", null));
            }
        }

        /// <summary>
        /// Adds the validation result without duplicates.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        /// <param name="msg">The message.</param>
        protected void AddValidationResult(ValidationResults validationResults, Ralsatra.ApplicationFramework.Internationalization.RalsatraMessageBase msg, String propertyName)
        {
            AddValidationResult(validationResults, msg.ToStringUI(), propertyName);
        }

        #endregion validation

        #region Init methods

        /// <summary>
        /// Creates all local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            ShowAcquisitionsDialogCommand = new RalsatraCommand(this, AddOrEditAcquisitions);
            ChangeStepSelectionCommand = new RalsatraCommand(this, ChangeStepSelection);
        }

        /// <summary>
        /// Re-evaluates whether the commands can execute.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            ShowAcquisitionsDialogCommand.RaiseCanExecuteChanged();
            ChangeStepSelectionCommand.RaiseCanExecuteChanged();
        }

        #endregion Init methods

        #region Commands

        /// <summary>
        /// Gets or sets the show acquisitions dialog command.
        /// </summary>
        /// <value>The show acquisitions dialog command.</value>
        public RalsatraCommand ShowAcquisitionsDialogCommand { get; private set; }

        /// <summary>
        /// Gets or sets the change step selection command.
        /// </summary>
        /// <value>The set selected step command.</value>
        public RalsatraCommand ChangeStepSelectionCommand { get; private set; }

        /// <summary>
        /// HandlerBehavior for command to make the time editor visible
        /// </summary>
        public ICommand MakeTimeVisibleCommand
        {
            // Each read builds a new command instance, so bindings do not share one.
            get { return new RalsatraCommand(this, OnEnterDurationTimeBorder); }
        }

        /// <summary>
        /// HandlerBehavior for command to make the time editor visible after getting the focus
        /// </summary>
        public ICommand MakeTimeVisibleOnFocusCommand
        {
            get { return new RalsatraCommand(this, OnDurationTimeEditorGotFocus); }
        }

        /// <summary>
        /// HandlerBehavior for command to hide the time editor when losing focus
        /// </summary>
        public ICommand HideTimeOnFocusLostCommand
        {
            get { return new RalsatraCommand(this, OnDurationTimeEditorLostFocus); }
        }

        /// <summary>
        /// HandlerBehavior for command to hide the time editor when leaving duration uc
        /// </summary>
        public ICommand HideTimeCommand
        {
            get { return new RalsatraCommand(this, OnLeaveDurationTimeBorder); }
        }

        /// <summary>
        /// HandlerBehavior for command to make the temperature editor visible
        /// </summary>
        public ICommand MakeTemperatureEditorVisibleCommand
        {
            get { return new RalsatraCommand(this, OnEnterTargetTemperatureBorder); }
        }

        /// <summary>
        /// HandlerBehavior for command to make the temperature editor visible after getting the focus
        /// </summary>
        public ICommand MakeTemperatureVisibleOnFocusCommand
        {
            get { return new RalsatraCommand(this, OnTemperatureEditorGotFocus); }
        }

        /// <summary>
        /// HandlerBehavior for command to hide the temperature editor when losing focus
        /// </summary>
        public ICommand HideTemperatureOnFocusLostCommand
        {
            get { return new RalsatraCommand(this, OnTemperatureEditorLostFocus); }
        }

        /// <summary>
        /// HandlerBehavior for command to hide the temperature editor when leaving target Temperature uc
        /// </summary>
        public ICommand HideTemperatureEditorCommand
        {
            get { return new RalsatraCommand(this, OnLeaveTargetTemperatureBorder); }
        }

        /// <summary>
        /// HandlerBehavior for command to add or edit acquisitions within this phase
        /// </summary>
        public ICommand AddOrEditAcquisitionsCommand
        {
            get { return new RalsatraCommand(this, AddOrEditAcquisitions); }
        }

        /// <summary>
        /// Behavior when mouse entering duration UC border
        /// </summary>
        private void OnEnterDurationTimeBorder(EmptyCommandArgument instance)
        {
            // The duration editor opens on hover only when the section is editable and the
            // duration is writable.
            ShowDurationTimeEditor = IsRunPhaseSectionEditable && !IsDurationReadOnly;
        }

        /// <summary>
        /// Behavior when duration editor gets the focus
        /// </summary>
        private void OnDurationTimeEditorGotFocus(EmptyCommandArgument instance)
        {
            // Focus keeps the editor open only in an editable section.
            isDurationBorderFocused = IsRunPhaseSectionEditable;
        }

        /// <summary>
        /// Behavior when duration editor loses the focus
        /// </summary>
        private void OnDurationTimeEditorLostFocus(EmptyCommandArgument instance)
        {
            isDurationBorderFocused = false;
            HideDurationTimeEditor();
        }

        /// <summary>
        /// Behavior when mouse leaving duration UC border
        /// </summary>
        private void OnLeaveDurationTimeBorder(EmptyCommandArgument instance)
        {
            HideDurationTimeEditor();
        }

        private void HideDurationTimeEditor()
        {
            // The editor stays open while focused or while it has an error, so the user can still
            // see and fix the value.
            if (!isDurationBorderFocused && !HasDurationValidationErrors)
            {
                ShowDurationTimeEditor = false;
            }
        }

        /// <summary>
        /// Behavior when mouse entering target Temperature UC border
        /// </summary>
        private void OnEnterTargetTemperatureBorder(EmptyCommandArgument instance)
        {
            // Hover opens the temperature editor only in an editable section.
            ShowTargetTemperatureEditor = IsRunPhaseSectionEditable;
        }

        /// <summary>
        /// Behavior when temperature editor gets the focus
        /// </summary>
        private void OnTemperatureEditorGotFocus(EmptyCommandArgument instance)
        {
            IsTargetTemperatureFocused = true;
            // Focus opens the editor regardless of editability.
            ShowTargetTemperatureEditor = true;
        }

        /// <summary>
        /// Behavior when temperature editor loses the focus
        /// </summary>
        private void OnTemperatureEditorLostFocus(EmptyCommandArgument instance)
        {
            IsTargetTemperatureFocused = false;
            // An invalid temperature keeps the editor open after focus is lost.
            if (!HasTargetTemperatureValidationErrors)
            {
                ShowTargetTemperatureEditor = false;
            }
        }

        /// <summary>
        /// Behavior when mouse leaving target Temperature UC border
        /// </summary>
        private void OnLeaveTargetTemperatureBorder(EmptyCommandArgument instance)
        {
            // show text editor if errors are there
            if (IsRunPhaseSectionEditable && !HasTargetTemperatureValidationErrors && !IsTargetTemperatureFocused)
            {
                ShowTargetTemperatureEditor = false;
            }
        }

        private void OnTargetTemperatureValidationErrors()
        {
            // Recomputed whenever either error flag changes, so the editor opens on a new error
            // and closes once both errors clear and focus is gone.
            ShowTargetTemperatureEditor = IsTargetTemperatureFocused || HasTargetTemperatureValidationErrors ||
                HasStartEndRangeValidationErrors;
        }

        #endregion Commands
    }
}

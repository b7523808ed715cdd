/*
 * Holds the shared view-model logic for one temperature step in a run profile editor, leaving the
 * temperature, duration and acquisition data to derived classes. Steps form a chain: each step
 * listens to its predecessor's PropertyChanged so that its StartTemperature and
 * HasValidationErrors notifications follow the predecessor's changes. Enterprise Library
 * validation runs through UpdateValidationErrors, and the two self-validation methods turn the
 * results into error flags and copy duration messages onto the keys the editors bind to. Those
 * flags, together with focus and mouse-enter or mouse-leave commands, decide when the inline
 * temperature and duration editors are shown or hidden. Selection changes and new acquisitions are
 * published on the event aggregator rather than handled here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Controls.Resources;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Resources;
using Labels = Dalsario.Controls.Resources.Labels;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Windows.Input;
using System.Globalization;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
    [HasSelfValidation]
    public abstract partial class TemperatureStepViewModelBase : ViewModelBase, ITemperatureStepViewModel
    {
        #region fields

        /// <summary>
        /// Used only to publish step-selection and acquisitions-added events; it is assigned in the
        /// constructor and never replaced.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        private IRunPhaseViewModel parentPhase;

        /// <summary>
        /// The step this one follows. Its TargetTemperature becomes this step's StartTemperature,
        /// and this instance stays subscribed to its PropertyChanged until it is replaced.
        /// </summary>
        private ITemperatureStepViewModel predecessor;

        private bool isStepSelected;

        private bool showTargetTemperatureEditor;

        private bool showDurationTimeEditor;

        /// <summary>
        /// Starts as true in the constructor, so a new step can be edited until a caller turns this
        /// off.
        /// </summary>
        private bool isEditable;

        /// <summary>
        /// The derived class sets this, and it feeds TemperatureWarningVisibility together with
        /// temperatureNotRecommended.
        /// </summary>
        private bool temperatureOutsideRecommendedByTouchdown;

        private bool temperatureNotRecommended;

        private bool hasValidationErrors;

        private bool hasTargetTemperatureValidationErrors;

        private bool hasStartEndRangeValidationErrors;

        /// <summary>
        /// Set while the target temperature editor has focus, so that leaving the border or
        /// clearing an error does not hide an editor the user is typing in.
        /// </summary>
        private bool isTargetTemperatureFocused;

        private bool hasDurationValidationErrors;

        /// <summary>
        /// A plain field with no change notification; only HideDurationTimeEditor reads it, to keep
        /// the duration editor open while it has focus.
        /// </summary>
        private bool isDurationTimeEditorFocused;

        #endregion

        #region public methods

        /// <summary>
        /// Derived classes supply this value and should raise PropertyChanged for
        /// "TargetTemperature", because a successor step uses that notification to refresh its
        /// StartTemperature.
        /// </summary>
        public abstract Double? TargetTemperature { get; set; }

        public abstract Boolean HasContextMenu { get; }

        public abstract Boolean AreAcquisitionsEnabled { get; }

        public abstract Boolean HasAcquisitions { get; }

        public abstract ObservableCollection<Acquisition> Acquisitions { get; }

        public abstract Boolean IsDurationReadOnly { get; }

        /// <summary>
        /// Held in whole seconds; TimeInput and FormattedDuration are both derived from it.
        /// </summary>
        public abstract Int32? Duration { get; set; }

        public abstract Boolean TouchdownActive { get; }

        public abstract Boolean TouchdownSelected { get; }

        public abstract Boolean LongRangeActive { get; }

        public abstract Boolean LongRangeSelected { get; }

        #endregion

        #region protected methods

        protected TemperatureStepViewModelBase(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            // The commands only touch eventAggregator when they run, so building them before it is
            // assigned on the next lines leaves them working once construction ends.
            this.CreateLocalCommands();
            DisplayName = Labels.RunProfile_Editor_TemperatureStep_Header_lbl;
            this.eventAggregator = eventAggregator;
            this.isEditable = true;
        }

        protected IEventAggregator EventAggregator
        {
            get
            {
                return this.eventAggregator;
            }
        }

        #endregion

        #region ITemperatureStepViewModel members

        public IRunPhaseViewModel ParentPhase
        {
            get
            {
                return this.parentPhase;
            }

            set
            {
                // Validation runs before the change notification so that rules depending on the
                // parent phase see the new value, and HasValidationErrors is current when
                // listeners react.
                if (this.parentPhase != value)
                {
                    this.parentPhase = value;
                    this.UpdateValidationErrors();
                    this.OnPropertyChanged("ParentPhase");
                }
            }
        }

        /// <summary>
        /// Predecessor of this temperature step.
        /// </summary>
        public ITemperatureStepViewModel Predecessor
        {
            get
            {
                return this.predecessor;
            }

            set
            {
                if (this.predecessor != value)
                {
                    // Unsubscribing from the old predecessor first means only the current
                    // predecessor can raise StartTemperature updates here, and a removed step
                    // keeps no handler pointing at this one.
                    if (this.predecessor != null)
                    {
                        this.predecessor.PropertyChanged -= this.OnPredecessorPropertyChanged;
                    }

                    this.predecessor = value;

                    if (this.predecessor != null)
                    {
                        this.predecessor.PropertyChanged += this.OnPredecessorPropertyChanged;
                    }

                    this.OnPropertyChanged("Predecessor");
                    // StartTemperature has no field of its own; it is read from the predecessor,
                    // so it must be announced whenever the predecessor changes.
                    this.OnPropertyChanged("StartTemperature");
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets the temperature where the step starts. The first step
        /// starts at the begin of the run profile temperature.
        /// </summary>
        /// <value>The starttemperature.</value>
        public Double? StartTemperature
        {
            get
            {
                // With no predecessor, the step is the first in the chain and starts at the
                // profile's fixed start temperature. Otherwise it returns the predecessor's
                // target, which may itself be null.
                if (this.Predecessor == null)
                {
                    return Dalsario.Controls.Resources.ConstantValues.RunProfileStartTemperature;
                }

                return Predecessor.TargetTemperature;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is the focused run
        /// profile step.
        /// </summary>
        /// <value>
        /// The is run profile step focused.
        /// </value>
        public bool IsStepSelected
        {
            get
            {
                return this.isStepSelected;
            }

            set
            {
                if (this.isStepSelected != value)
                {
                    this.isStepSelected = value;
                    this.OnPropertyChanged("IsStepSelected");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the target temperature editor
        /// in the run profile editor must be shown.
        /// </summary>
        /// <value>
        /// <c>true</c> if the target temperature
        /// editor in the run profile editor must be shown; otherwise,
        /// <c>false</c>.
        /// </value>
        public bool ShowTargetTemperatureEditor
        {
            get
            {
                return this.showTargetTemperatureEditor;
            }

            set
            {
                if (this.showTargetTemperatureEditor != value)
                {
                    this.showTargetTemperatureEditor = value;
                    this.OnPropertyChanged("ShowTargetTemperatureEditor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the duration time editor
        /// in the run profile editor must be shown.
        /// </summary>
        /// <value>
        /// <c>true</c> if the duration time
        /// editor in the run profile editor must be displayed; otherwise,
        /// <c>false</c>.
        /// </value>
        public virtual bool ShowDurationTimeEditor
        {
            get
            {
                return this.showDurationTimeEditor;
            }

            set
            {
                if (this.showDurationTimeEditor != value)
                {
                    this.showDurationTimeEditor = value;
                    this.OnPropertyChanged("ShowDurationTimeEditor");
                }
            }
        }

        #region work-around datagrid bug regarding time visualization

        public string FormattedDuration
        {
            get
            {
                // The value is computed again on every read; TimeInput's setter raises
                // "FormattedDuration" so bound views refresh after an edit.
                return this.FormatDuration(this.Duration);
            }
        }

        #endregion

        /// <summary>
        /// Gets the temperature number style.
        /// </summary>
        /// <value>The temperature number style.</value>
        public virtual NumberStyles TemperatureNumberStyle
        {
            get
            {
                // Allows surrounding spaces, a sign at either end and a decimal point, so " -12.5
                // " parses; thousands separators and exponents are rejected.
                return NumberStyles.AllowLeadingWhite
                                    | NumberStyles.AllowTrailingWhite
                                    | NumberStyles.AllowLeadingSign
                                    | NumberStyles.AllowTrailingSign
                                    | NumberStyles.AllowDecimalPoint;
            }
        }

        /// <summary>
        /// Time input only for duration time input field. Cannot bind
        /// time span to DataGridTimeSpanColumn.
        /// </summary>
        /// <value>The time input.</value>
        public DateTime? TimeInput
        {
            get
            {
                if (this.Duration != null)
                {
                    // Only the hour, minute and second parts go into the DateTime, on the date
                    // 1/1/1. For example 3725 seconds becomes 01:02:05.
                    var time = TimeSpan.FromSeconds(this.Duration ?? 0);

                    return new DateTime(
                      1, 1, 1, time.Hours, time.Minutes, time.Seconds);
                }

                return null;
            }

            set
            {
                if (value.HasValue)
                {
                    var time = value.GetValueOrDefault();
                    // The date part of the incoming value is dropped and only the time of day
                    // becomes the duration. For example 00:01:30 gives 90 seconds.
                    var newDuration = new TimeSpan(
                        time.Hour, time.Minute, time.Second);

                    // Duration is written only when the number of seconds really differs, so
                    // setting the same time does not trigger the derived setter's side effects.
                    if (newDuration.TotalSeconds != this.Duration)
                    {
                        this.Duration = (int)newDuration.TotalSeconds;
                    }
                }
                else
                {
                    this.Duration = null;
                }

                // force validation
                this.UpdateValidationErrors();

                this.OnPropertyChanged("FormattedDuration");
                this.OnPropertyChanged("TimeInput");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is editable.
        /// </summary>
        /// <value><c>true</c> if this instance is editable; otherwise, <c>false</c>.</value>
        public virtual bool IsEditable
        {
            get
            {
                return this.isEditable;
            }

            set
            {
                if (this.isEditable != value)
                {
                    this.isEditable = value;
                    this.OnPropertyChanged("IsEditable");
                }
            }
        }

        public Boolean TemperatureWarningVisibility
        {
            get
            {
                // True when either warning flag is set; both flag setters raise this name, so
                // bindings refresh without a setter here.
                return TemperatureNotRecommended || TemperatureOutsideRecommendedByTouchdown;
            }
        }

        public Boolean TemperatureOutsideRecommendedByTouchdown
        {
            get
            {
                return this.temperatureOutsideRecommendedByTouchdown;
            }

            protected set
            {
                if (this.temperatureOutsideRecommendedByTouchdown != value)
                {
                    this.temperatureOutsideRecommendedByTouchdown = value;
                    this.OnPropertyChanged("TemperatureOutsideRecommendedByTouchdown");
                    this.OnPropertyChanged("TemperatureWarningVisibility");
                }
            }
        }

        public Boolean TemperatureNotRecommended
        {
            get
            {
                return this.temperatureNotRecommended;
            }

            protected set
            {
                if (this.temperatureNotRecommended != value)
                {
                    this.temperatureNotRecommended = value;
                    this.OnPropertyChanged("TemperatureNotRecommended");
                    this.OnPropertyChanged("TemperatureWarningVisibility");
                }
            }
        }

        public Boolean HasValidationErrors
        {
            get
            {
                return this.hasValidationErrors;
            }

            protected set
            {
                if (this.hasValidationErrors != value)
                {
                    this.hasValidationErrors = value;
                    this.OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        public Boolean HasTargetTemperatureValidationErrors
        {
            get
            {
                return this.hasTargetTemperatureValidationErrors;
            }

            protected set
            {
                if (this.hasTargetTemperatureValidationErrors != value)
                {
                    this.hasTargetTemperatureValidationErrors = value;
                    // The editor visibility is recalculated before the notification, so an editor
                    // showing an error stays open even without focus.
                    this.UpdateTargetTemperatureErrorControls();
                    this.OnPropertyChanged("HasTargetTemperatureValidationErrors");
                }
            }
        }

        public Boolean HasStartEndRangeValidationErrors
        {
            get
            {
                return this.hasStartEndRangeValidationErrors;
            }

            protected set
            {
                if (this.hasStartEndRangeValidationErrors != value)
                {
                    this.hasStartEndRangeValidationErrors = value;
                    this.UpdateTargetTemperatureErrorControls();
                    this.OnPropertyChanged("HasStartEndRangeValidationErrors");
                }
            }
        }

        public Boolean IsTargetTemperatureFocused
        {
            get
            {
                return this.isTargetTemperatureFocused;
            }

            protected set
            {
                // Raises no change notification; the value is only read by the hide logic and by
                // UpdateTargetTemperatureErrorControls.
                this.isTargetTemperatureFocused = value;
            }
        }

        public Boolean HasDurationValidationErrors
        {
            get
            {
                return this.hasDurationValidationErrors;
            }

            set
            {
                // The empty virtual hook runs before the notification, so a derived class can
                // react to the new error state first.
                if (this.HasDurationValidationErrors != value)
                {
                    this.hasDurationValidationErrors = value;
                    this.OnDurationValidationErrors();
                    this.OnPropertyChanged("HasDurationValidationErrors");
                }
            }
        }

        /// <summary>
        /// Opens the Attach Acquisition dialog to add data acquisitions to
        /// this step, or edit existing ones.
        /// </summary>
        /// <param name="instance">Parameter of command.</param>
        private void AddOrEditAcquisitions(EmptyCommandArgument instance)
        {
            // Ticket 1557:
            // Be sure to deactivate selection of the step when we see the
            // acquisition dialog 
            this.ChangeStepSelection(null);

            // A new acquisitions dialog is resolved from the container on every call. ParentPhase
            // must be set, because its RunPhase is passed to the dialog together with the current
            // acquisitions.
            var dialog = this.Container.Resolve<IAcquisitionsViewModel>();
            dialog.AcquisitionEditDialogHeaderText =
              Labels.TemperatureStepViewModel_Acquisitions_Header_lbl;

            if (dialog.ShowDialog(
              this.ParentPhase.RunPhase, this.Acquisitions, true) == MessageBoxResult.OK)
            {
                // The event is published only when the dialog ends with OK, and it carries the
                // dialog's new acquisitions; applying them is left to subscribers.
                this.EventAggregator.GetEvent<AcquisitionsAddedEvent>().Publish(
                  new AcquisitionsAddedEventArguments(this, dialog.NewAcquisitions));
            }
        }

        protected void ChangeStepSelection(EmptyCommandArgument instance)
        {
            // Nothing is published when the step is already selected, so repeated clicks do not
            // send the same selection again.
            if (!this.IsStepSelected)
            {
                this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Publish(
                  new StepSelectionChangedEventArguments(this));
            }
        }

        protected virtual void OnPredecessorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A successor's StartTemperature mirrors this predecessor's TargetTemperature, so the
            // change is passed on under the successor's own property name.
            if (e.PropertyName == "TargetTemperature")
            {
                this.OnPropertyChanged("StartTemperature");
            }

            if (e.PropertyName == "HasValidationErrors")
            {
                // Only the notification is forwarded; this step's HasValidationErrors value is not
                // recomputed, so listeners re-read it.
                this.OnPropertyChanged("HasValidationErrors");
            }
        }

        private string FormatDuration(Int32? duration)
        {
            if (duration != null)
            {
                // The resource format receives hours, minutes and seconds as separate values; 3725
                // seconds gives 1, 2 and 5. Any whole days in the value are not passed to it.
                var time = TimeSpan.FromSeconds(duration ?? 0);

                return StringFormatter.Format(
                    CultureInfo.CurrentUICulture,
                    Dalsario.Controls.Resources.ConstantValues.DurationFormat,
                    time.Hours, time.Minutes, time.Seconds);
            }

            // A null duration shows as an empty cell rather than a zero time.
            return string.Empty;
        }

        protected virtual void OnDurationValidationErrors()
        {
        }

        protected override bool IsValidationActive()
        {
            // Always returning true keeps validation on for every step, whatever its state.
            return true;
        }

        protected virtual void UpdateValidationErrors()
        {
            // The library's Validate runs both the attribute validators and the [SelfValidation]
            // methods below, which also update the individual error flags.
            ValidationResults validationResults = this.Validate();

            // A null or empty result set counts as no errors.
            this.HasValidationErrors = validationResults != null && validationResults.Count > 0;
        }

        #region Duration validation

        [SelfValidation]
        [SuppressMessage(
            "Microsoft.StyleCop.CSharp.NamingRules",
            "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter",
            Justification = "Local constants start with lower case.")]
        public void ValidateDuration(ValidationResults validationResults)
        {
            // An empty result set clears the duration error flag; a non-empty one is searched for
            // an entry keyed "Duration".
            if (validationResults != null && validationResults.Count > 0)
            {
                ValidationResult durationValidationResult =
                    validationResults.FirstOrDefault((x) => x.Key == PROPERTYNAME_DURATION);

                if (durationValidationResult != null)
                {
                    // Setting this flag keeps the duration editor from hiding and calls the
                    // OnDurationValidationErrors hook.
                    this.HasDurationValidationErrors = true;

                    // Replace duration validation result to get correct property name.
                    PropertyInfo propInfo = this.GetType().GetProperty(PROPERTYNAME_DURATION);

                    if (propInfo != null)
                    {
                        var attributeType = typeof(PropertyValidatorAttribute);
                        var attributes = propInfo.GetCustomAttributes(attributeType, true);

                        if (attributes.Length > 0)
                        {
                            // Only the first matching attribute is used. If it is not a
                            // PropertyValidatorAttribute, nothing is added and the original result
                            // stays keyed "Duration".
                            var durationValidatorAttribute = attributes[0] as PropertyValidatorAttribute;

                            if (durationValidatorAttribute != null)
                            {
                                // Min and Max are shown as formatted durations rather than raw
                                // seconds. For example, a Min of 60 and a Max of 3600 appear as
                                // 0:01:00 and 1:00:00, in the resource's layout, with both bounds
                                // inclusive.
                                var errorMsg = StringFormatter.Format(
                                    CultureInfo.CurrentUICulture,
                                      Messages.DurationValidationError_Format,
                                      this.FormatDuration((int)durationValidatorAttribute.Min),
                                      this.FormatDuration((int)durationValidatorAttribute.Max),
                                      RangeBoundaryType.Inclusive,
                                      RangeBoundaryType.Inclusive);

                                // The message is added under both editor-facing names, because the
                                // views bind to TimeInput and FormattedDuration instead of
                                // Duration itself.
                                this.AddValidationResult(validationResults, errorMsg, "TimeInput");
                                this.AddValidationResult(validationResults, errorMsg, "FormattedDuration");
                            }
                        }
                    }
                    else
                    {
                        // When Duration cannot be found by reflection, the library's own message
                        // is copied unchanged to the two editor keys.
                        this.AddValidationResult(validationResults, durationValidationResult.Message, "TimeInput");
                        this.AddValidationResult(validationResults, durationValidationResult.Message, "FormattedDuration");
                    }
                }
            }
            else
            {
                this.HasDurationValidationErrors = false;
            }
        }

        #endregion

        #region Targettemperature validation

        private const String PROPERTYNAME_REAL_TARGETTEMPERATURE = "TargetTemperature";

        [SelfValidation]
        [SuppressMessage(
            "Microsoft.StyleCop.CSharp.NamingRules",
            "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter",
            Justification = "Local constants start with lower case.")]
        public void ValidateTargetTemperature(ValidationResults validationResults)
        {
            if (validationResults != null && validationResults.Count > 0)
            {
                // The target flag is true only for results keyed "TargetTemperature", while
                // HasValidationErrors is true for any result at all. For example, a duration error
                // alone sets HasValidationErrors but leaves the target flag false.
                this.HasTargetTemperatureValidationErrors = validationResults.Any(
                    (result) => result.Key.Equals(PROPERTYNAME_REAL_TARGETTEMPERATURE));
                this.HasValidationErrors = true;
            }
            else
            {
                this.HasTargetTemperatureValidationErrors = false;
                this.HasValidationErrors = false;
            }

            // A null TargetTemperature makes both comparisons false, so it falls through to the
            // else branch and no warning is shown.
            if ((this.TargetTemperature < Infrastructure.Resources.ConstantValues.MinRecommendedTemperature
              || this.TargetTemperature > Infrastructure.Resources.ConstantValues.MaxRecommendedTemperature)
              && !this.HasStartEndRangeValidationErrors)
            {
                // validation error of real target temperature is exception, since,
                // in this case, the value is out of the recommended range but the hardware supports
                // the value.
                this.TemperatureNotRecommended = !this.HasTargetTemperatureValidationErrors;
            }
            else
            {
                // Inside the recommended band, or with a start/end range error, the "not
                // recommended" warning is switched off.
                this.TemperatureNotRecommended = false;
            }
        }

        protected void AddValidationResult(
            ValidationResults validationResults, string msg, string propertyName)
        {
            // Validation can run many times on the same result set, so an entry with the same key
            // and message is added only once. The "tooltip" tag is attached to each added result.
            if (!validationResults.Any((x) => x.Key == propertyName && x.Message == msg))
            {
                validationResults.AddResult(new ValidationResult(msg, null, propertyName, "tooltip", null));
            }
        }

        protected void AddValidationResult(
            ValidationResults validationResults, RalsatraMessageBase msg, string propertyName)
        {
            // Converts the message with ToStringUI and then uses the string overload, so
            // duplicates are found by their displayed text.
            AddValidationResult(validationResults, msg.ToStringUI(), propertyName);
        }

        #endregion

        #region actions

        private void CreateLocalCommands()
        {
            // These two commands are built once and kept, so ReevaluateCommandsCanExecute can
            // refresh the same instances that views are bound to.
            this.ShowAcquisitionsDialogCommand = new RalsatraCommand(this, this.AddOrEditAcquisitions);
            this.ChangeStepSelectionCommand = new RalsatraCommand(this, this.ChangeStepSelection);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            // The base refresh runs first, then the two stored commands are told to ask CanExecute
            // again.
            base.ReevaluateCommandsCanExecute();

            this.ShowAcquisitionsDialogCommand.RaiseCanExecuteChanged();
            this.ChangeStepSelectionCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region commands

        public RalsatraCommand ShowAcquisitionsDialogCommand
        {
            get;
            private set;
        }

        public RalsatraCommand ChangeStepSelectionCommand
        {
            get;
            private set;
        }


        public ICommand MakeTimeVisibleCommand
        {
            get
            {
                // Each read of this property returns a new command bound to the handler, so these
                // commands have no stored instance to refresh.
                return new RalsatraCommand(this, this.OnEnterDurationTimeBorder);
            }
        }

        public ICommand MakeTimeVisibleOnFocusCommand
        {
            get
            {
                return new RalsatraCommand(this, this.OnDurationTimeEditorGotFocus);
            }
        }

        public ICommand HideTimeOnFocusLostCommand
        {
            get
            {
              return new RalsatraCommand(this, this.OnDurationTimeEditorLostFocus);
            }
        }

        public ICommand HideTimeCommand
        {
            get
            {
                return new RalsatraCommand(this, this.OnLeaveDurationTimeBorder);
            }
        }

        public ICommand MakeTemperatureEditorVisibleCommand
        {
            get
            {
                return new RalsatraCommand(this, this.OnEnterTargetTemperatureBorder);
            }
        }

        public ICommand MakeTemperatureVisibleOnFocusCommand
        {
            get
            {
                return new RalsatraCommand(this, this.OnTemperatureEditorGotFocus);
            }
        }

        public ICommand HideTemperatureOnFocusLostCommand
        {
            get
            {
                return new RalsatraCommand(this, this.OnTemperatureEditorLostFocus);
            }
        }

        public ICommand HideTemperatureEditorCommand
        {
            get
            {
                return new RalsatraCommand(this, this.OnLeaveTargetTemperatureBorder);
            }
        }

        //
        // Summary:
        //     Opens the Attach Acquisition dialog to add data acquisitions to
        //     this step, or edit existing ones.
        public ICommand AddOrEditAcquisitionsCommand
        {
            get 
            { 
                // Runs the same handler as ShowAcquisitionsDialogCommand, but a new instance is
                // returned on each read.
                return new RalsatraCommand(this, this.AddOrEditAcquisitions); 
            }
        }
        #endregion

        private void OnEnterDurationTimeBorder(EmptyCommandArgument instance)
        {
            // Hovering opens the duration editor only when the step can be edited and the derived
            // class allows the duration to change; otherwise the editor is hidden.
            this.ShowDurationTimeEditor = this.IsEditable && !this.IsDurationReadOnly;
        }

        private void OnDurationTimeEditorGotFocus(EmptyCommandArgument instance)
        {
            // Focus is recorded only when the step can be edited, so a read-only step never blocks
            // hiding the editor.
            this.isDurationTimeEditorFocused = this.IsEditable;
        }

        private void OnDurationTimeEditorLostFocus(EmptyCommandArgument instance)
        {
            // The focus flag is cleared before the hide attempt, so only a duration error can keep
            // the editor open.
            this.isDurationTimeEditorFocused = false;
            this.HideDurationTimeEditor();
        }

        private void OnLeaveDurationTimeBorder(EmptyCommandArgument instance)
        {
            this.HideDurationTimeEditor();
        }

        private void HideDurationTimeEditor()
        {
            // While the editor has focus or shows a duration error it stays visible, so a pending
            // edit or error message is not hidden by the mouse leaving.
            if (this.isDurationTimeEditorFocused || this.HasDurationValidationErrors)
            {
                return;
            }

            this.ShowDurationTimeEditor = false;
        }

        private const string PROPERTYNAME_DURATION = "Duration";

        private void OnEnterTargetTemperatureBorder(EmptyCommandArgument instance)
        {
            // Leaving the editor hidden for a read-only step means mouse hover alone never shows
            // the temperature editor there.
            this.ShowTargetTemperatureEditor = this.IsEditable;
        }

        private void OnTemperatureEditorGotFocus(EmptyCommandArgument instance)
        {
            this.IsTargetTemperatureFocused = true;
            // Unlike hovering, focus shows the editor without checking IsEditable.
            this.ShowTargetTemperatureEditor = true;
        }

        private void OnTemperatureEditorLostFocus(EmptyCommandArgument instance)
        {
            this.IsTargetTemperatureFocused = false;

            // An editor showing a target temperature error stays open after losing focus so the
            // error remains visible.
            if (!this.HasTargetTemperatureValidationErrors)
            {
                this.ShowTargetTemperatureEditor = false;
            }
        }

        private void OnLeaveTargetTemperatureBorder(EmptyCommandArgument instance)
        {
            // All three conditions must hold to hide the editor; focus or a target temperature
            // error keeps it open when the mouse leaves.
            if (this.IsEditable &&
              !this.HasTargetTemperatureValidationErrors &&
              !this.IsTargetTemperatureFocused)
            {
                this.ShowTargetTemperatureEditor = false;
            }
        }

        private void UpdateTargetTemperatureErrorControls()
        {
            // The editor's visibility is recomputed from focus and both error flags. Clearing the
            // last error while the editor is unfocused hides it; any remaining one keeps it shown.
            this.ShowTargetTemperatureEditor =
              this.IsTargetTemperatureFocused ||
              this.HasTargetTemperatureValidationErrors ||
              this.HasStartEndRangeValidationErrors;
        }
    }
}

using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using System;
using System.ComponentModel;
using Dalsario.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary>
    /// The ViewModel for the Ramp step.
    /// </summary>
    [HasSelfValidation]
    public abstract class RampViewModelBase : TemperatureStepViewModelBase, IRampViewModel
    {
        /// <summary>
        /// Holds the support value of the underlying step model (melt).
        /// </summary>
        private Melt objModelMelt;

        /// <summary>
        /// Use this flag to decide if the HoldFor field should be editable.
        /// </summary>
        private bool showDurationEditor;

        /// <summary>
        /// Used to decide if TemperatureDelta field should be editable.
        /// </summary>
        private bool showTemperatureDeltaEditor;

        /// <summary>
        /// Flag that indicates if the temperature delta editor is focused.
        /// </summary>
        private bool isTemperatureDeltaFocused;

        /// <summary>
        /// Flag that indicates if the duration editor is focused.
        /// </summary>
        private bool isIsDurationEditorFocused;

        /// <summary>
        /// Flag that indicates temperature delta field has validation errors.
        /// </summary>
        private bool hasTemperatureDeltaValidationErrors;     

        /// <summary>
        /// Default class constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Mobility", "CA1601:DoNotUseTimersThatPreventPowerStateChanges", Justification = "AB: 100 miliseconds is enough for the expecting scope.")]
        protected RampViewModelBase(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            CreateLocalCommands();
            DisplayName = "Ramp";
        }

        /// <summary>
        /// Called when activated.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            // Raises the notice again on activation so a view attached while inactive reads the
            // current end temperature.
            OnPropertyChanged("TargetTemperature");
        }

        /// <summary>
        /// Gets or sets the support value holding the instance of the underlying step.
        /// </summary>
        /// <value>The object model melt.</value>
        public Melt ObjModelMelt
        {
            get { return objModelMelt; }

            set
            {
                if (objModelMelt != value)
                {
                    // The old melt is unhooked first; otherwise it would keep raising events into
                    // this view model, and the handlers would keep it alive.
                    if (objModelMelt != null)
                    {
                        // progress message when STEP progress (time) changes
                        objModelMelt.PropertyChanged -= OnObjectModelMelt_PropertyChanged;

                        // A melt may have no acquisition collection, so it is only unhooked when
                        // one exists.
                        if (objModelMelt.Acquisitions != null)
                        {
                            // progress message when ACQUISITIONS are changed
                            objModelMelt.Acquisitions.CollectionChanged -= AcquisitionCollectionChanged;
                        }
                    }

                    objModelMelt = value;

                    // Listeners are told of the new melt before its events are hooked; handlers
                    // only react when the sender is the current melt.
                    OnPropertyChanged("ObjModelMelt");

                    if (objModelMelt != null)
                    {
                        // progress message when STEP progress (time) changes
                        objModelMelt.PropertyChanged += OnObjectModelMelt_PropertyChanged;

                        if (objModelMelt.Acquisitions != null)
                        {
                            // progress message when acquisitions are changed
                            objModelMelt.Acquisitions.CollectionChanged += AcquisitionCollectionChanged;
                        }

                        // Validation runs only for a non-null melt; setting null leaves the
                        // previous errors as they were.
                        UpdateValidationErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the target temperature.
        /// </summary>
        /// <value>The target temperature.</value>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Melt), "EndTemperature")]
        public override double? TargetTemperature
        {
            get
            {
                if (ObjModelMelt != null)
                {
                    // The ramp's target is the melt's end temperature, while the pre-melt step
                    // uses the start temperature.
                    return ObjModelMelt.EndTemperature;
                }

                return null;
            }

            set
            {
                if (ObjModelMelt != null)
                {
                    // Nullable comparison, so writing the same value or null over null raises
                    // nothing.
                    if (ObjModelMelt.EndTemperature != value)
                    {
                        ObjModelMelt.EndTemperature = value;

                        UpdateValidationErrors();

                        OnPropertyChanged("TargetTemperature");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the temperature to add or subtract from the base value.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Melt), "TemperatureDelta")]
        public double? TemperatureDelta
        {
            get
            {
                if (ObjModelMelt != null)
                {
                    return ObjModelMelt.TemperatureDelta;
                }

                return null;
            }

            set
            {
                if (ObjModelMelt != null)
                {
                    if (ObjModelMelt.TemperatureDelta != value)
                    {
                        ObjModelMelt.TemperatureDelta = value;

                        // Validation runs before the notice, so
                        // HasTemperatureDeltaValidationErrors is already current when the editor
                        // visibility is decided.
                        UpdateValidationErrors();

                        OnPropertyChanged("TemperatureDelta");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the duration of the ramp.
        /// </summary>
        /// <value>The duration.</value>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Melt), "HoldFor")]
        public override int? Duration
        {
            get
            {
                if (ObjModelMelt != null)
                {
                    return ObjModelMelt.HoldFor;
                }

                return null;
            }

            set
            {
                if (ObjModelMelt != null)
                {
                    if (ObjModelMelt.HoldFor != value)
                    {
                        // HoldFor is the model value behind Duration; the validator attribute
                        // above checks it against the rules declared on Melt.
                        ObjModelMelt.HoldFor = value;

                        UpdateValidationErrors();

                        OnPropertyChanged("Duration");
                    }
                }
            }
        }

        /// <summary>
        /// Gets a reference to the ramp acquisitions.
        /// </summary>
        /// <value>The acquisitions.</value>
        public override ObservableCollection<Acquisition> Acquisitions
        {
            // Requires a melt to be set; with none this throws instead of returning null.
            get { return ObjModelMelt.Acquisitions; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance Ramp has acquisitions.
        /// </summary>
        /// <value>True if this instance has acquisitions; otherwise, false.</value>
        public override bool HasAcquisitions
        {
            // Requires a melt, else throws; a null acquisition collection reads as false.
            get { return ObjModelMelt.Acquisitions != null && ObjModelMelt.Acquisitions.Count > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the acquisitions of the Ramp are enabled.
        /// </summary>
        /// <value>True if the acquisitions are enabled; otherwise, false.</value>
        public override bool AreAcquisitionsEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the duration is read only.
        /// </summary>
        /// <value>
        /// <c>True</c> if the duration is read-only; otherwise, <c>false</c>.
        /// </value>
        public override bool IsDurationReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a context menu.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has context menu; otherwise, <c>false</c>.
        /// </value>
        public override bool HasContextMenu
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has an active touchdown.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has an active touchdown; otherwise, <c>false</c>.
        /// </value>
        public override bool TouchdownActive
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a selected touchdown.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has a selected touchdown; otherwise, <c>false</c>.
        /// </value>
        public override bool TouchdownSelected
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has an active long range.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has an active long range; otherwise, <c>false</c>.
        /// </value>
        public override bool LongRangeActive
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a selected long range.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has a selected long range; otherwise, <c>false</c>.
        /// </value>
        public override bool LongRangeSelected
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TemperatureDelta field should be editable.
        /// </summary>
        /// <value>
        /// True if the TemperatureDelta field should be editable, false otherwise.
        /// </value>
        public bool ShowTemperatureDeltaEditor
        {
            get
            {
                return showTemperatureDeltaEditor;
            }

            set
            {
                if (showTemperatureDeltaEditor != value)
                {
                    showTemperatureDeltaEditor = value;

                    OnPropertyChanged("ShowTemperatureDeltaEditor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the HoldFor field should be editable.
        /// </summary>
        /// <value>
        /// True in HoldFor field should be editable, false otherwise.
        /// </value>
        public bool ShowDurationEditor
        {
            get
            {
                return showDurationEditor;
            }

            set
            {
                if (showDurationEditor != value)
                {
                    showDurationEditor = value;

                    OnPropertyChanged("ShowDurationEditor");
                }
            }
        }

        /// <summary>
        /// Gets the number style to be used for editing the temperature values.
        /// </summary>
        /// <value>The style by which numbers are to be edited.</value>
        public override NumberStyles TemperatureNumberStyle
        {
            // Float allows a sign, a decimal point and an exponent, so "-1.5" and "1e2" both
            // parse.
            get { return NumberStyles.Float; }
        }

        /// <summary>
        /// Gets the number style to be used for editing the duration.
        /// </summary>
        /// <value>The style by which numbers are to be edited.</value>
        public NumberStyles DurationNumberStyle
        {
            // None allows digits only, with no sign, separator or spaces, so a negative or
            // fractional duration cannot be typed.
            get { return NumberStyles.None; }
        }

        /// <summary>
        /// Gets a value indicating whether temperature delta field is focused.
        /// </summary>
        public bool IsTemperatureDeltaFocused
        {
            get
            {
                return isTemperatureDeltaFocused;
            }

            // Raises no change notice; the value only steers the editor visibility logic in this
            // class.
            private set
            {
                isTemperatureDeltaFocused = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the duration editor is focused.
        /// </summary>
        public bool IsDurationEditorFocused
        {
            get
            {
                return isIsDurationEditorFocused;
            }

            private set
            {
                isIsDurationEditorFocused = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether temperature delta field has validation errors.
        /// </summary>
        private bool HasTemperatureDeltaValidationErrors
        {
            get
            {
                return hasTemperatureDeltaValidationErrors;
            }

            set
            {
                // Only a real change reruns the visibility rule, so repeated validations with the
                // same outcome cause no flicker.
                if (hasTemperatureDeltaValidationErrors != value)
                {
                    hasTemperatureDeltaValidationErrors = value;
                    OnTemperatureDeltaValidationErrors();
                }
            }
        }

        /// <summary>
        /// Called when the acquisition collection changed.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="eventArgs">Not used.</param>
        private void AcquisitionCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            OnPropertyChanged("Acquisitions");
        }

        /// <summary>
        /// Called when the model changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void OnObjectModelMelt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores events from any melt other than the current one.
            if (sender == ObjModelMelt)
            {
                // Only TotalDuration is handled here; the other properties this class edits raise
                // their own notices from its setters.
                if (e.PropertyName == "TotalDuration")
                {
                    UpdateValidationErrors();

                    OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Indicates whether we should check for validation errors.
        /// Some view models are based on this view model but may not need to check for errors.
        /// </summary>
        /// <returns>True, if the validation is active, false otherwise.</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Adds validation errors from other (composite) validators.
        /// </summary>
        [SelfValidation]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter", Justification = "CD: local constants start with lower case.")]
        public void ValidateTemperatureDelta(ValidationResults validationResults)
        {
            // A null or empty result set counts as no temperature delta error; otherwise only a
            // result whose key is exactly "TemperatureDelta" counts.
            if (validationResults != null && validationResults.Count > 0)
            {
                HasTemperatureDeltaValidationErrors =
                    validationResults.Any(result => result.Key.Equals("TemperatureDelta"));
            }
            else
            {
                HasTemperatureDeltaValidationErrors = false;
            }
        }

        /// <summary>
        /// Adds any validation that involves both start and end temperatures (Targets).
        /// </summary>
        /// <param name="validationResults">The validation results to add to.</param>
        public virtual void ValidateStartEndTemperatures(ValidationResults validationResults)
        {
        }

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        /// <summary>
        /// Gets the make duration editor visible command.
        /// </summary>
        public ICommand MakeDurationEditorVisibleCommand
        {
            // Each read builds a new command object, so two reads never return the same instance.
            get { return new RalsatraCommand(this, OnEnterDurationBorder); }
        }

        /// <summary>
        /// Gets the make duration visible on focus command.
        /// </summary>
        public ICommand MakeDurationVisibleOnFocusCommand
        {
            get { return new RalsatraCommand(this, OnDurationEditorGotFocus); }
        }

        /// <summary>
        /// Gets the hide duration on focus lost command.
        /// </summary>
        public ICommand HideDurationOnFocusLostCommand
        {
            get { return new RalsatraCommand(this, OnDurationEditorLostFocus); }
        }

        /// <summary>
        /// Gets the hide duration editor command.
        /// </summary>
        public ICommand HideDurationEditorCommand
        {
            get { return new RalsatraCommand(this, OnLeaveDurationBorder); }
        }

        /// <summary>
        /// Gets the make temperature delta editor visible command.
        /// </summary>
        public ICommand MakeTemperatureDeltaEditorVisibleCommand
        {
            get { return new RalsatraCommand(this, OnEnterTemperatureDeltaBorder); }
        }

        /// <summary>
        /// Gets the make temp delta visible on focus command.
        /// </summary>
        public ICommand MakeTempDeltaVisibleOnFocusCommand
        {
            get { return new RalsatraCommand(this, OnTemperatureDeltaEditorGotFocus); }
        }

        /// <summary>
        /// Gets the hide temp delta on focus lost command.
        /// </summary>
        public ICommand HideTempDeltaOnFocusLostCommand
        {
            get { return new RalsatraCommand(this, OnTemperatureDeltaEditorLostFocus); }
        }

        /// <summary>
        /// Gets the hide temperature delta editor command.
        /// </summary>
        public ICommand HideTemperatureDeltaEditorCommand
        {
            get { return new RalsatraCommand(this, OnLeaveTemperatureDeltaBorder); }
        }

        /// <summary>
        /// Called when adapter on enter border.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void OnEnterDurationBorder(EmptyCommandArgument instance)
        {
            // Hovering opens the editor only when the step is editable, and closes it when it is
            // not.
            ShowDurationEditor = IsEditable;
        }

        /// <summary>
        /// Called when adapter on focus.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void OnDurationEditorGotFocus(EmptyCommandArgument instance)
        {
            IsDurationEditorFocused = true;
            ShowDurationEditor = true;
        }

        /// <summary>
        /// Called when adapter on lost focus.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void OnDurationEditorLostFocus(EmptyCommandArgument instance)
        {
            IsDurationEditorFocused = false;
            // While the duration is invalid, leaving the field keeps the editor open so the error
            // stays visible.
            if (!HasDurationValidationErrors)
            {
                ShowDurationEditor = false;
            }
        }

        /// <summary>
        /// Called when the mouse leaves.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void OnLeaveDurationBorder(EmptyCommandArgument instance)
        {
            // Leaving with the mouse closes the editor only if it has no errors and no focus;
            // otherwise focus or errors keep it open.
            if (IsEditable && !HasDurationValidationErrors && !IsDurationEditorFocused)
            {
                ShowDurationEditor = false;
            }
        }

        protected override void OnDurationValidationErrors()
        {
            // Visible exactly when focused or invalid; for example, validation finishing with no
            // errors while the editor is open only by hover and not focused hides it.
            ShowDurationEditor = IsDurationEditorFocused || HasDurationValidationErrors;
        }

        /// <summary>
        /// Called when adapter on enter border.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void OnEnterTemperatureDeltaBorder(EmptyCommandArgument instance)
        {
            // The same hover rule as the duration editor: shown only when the step is editable.
            ShowTemperatureDeltaEditor = IsEditable;
        }

        /// <summary>
        /// Called when adapter on gotfocus.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void OnTemperatureDeltaEditorGotFocus(EmptyCommandArgument instance)
        {
            IsTemperatureDeltaFocused = true;
            ShowTemperatureDeltaEditor = true;
        }

        /// <summary>
        /// Called when adapter on lostfocus.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void OnTemperatureDeltaEditorLostFocus(EmptyCommandArgument instance)
        {
            IsTemperatureDeltaFocused = false;
            // An invalid temperature delta keeps its editor open after focus is lost.
            if (!HasTemperatureDeltaValidationErrors)
            {
                ShowTemperatureDeltaEditor = false;
            }
        }

        /// <summary>
        /// Called when the mouse leaves.
        /// </summary>
        private void OnLeaveTemperatureDeltaBorder(EmptyCommandArgument instance)
        {
            // Same rule as the duration editor: mouse exit hides it only when it is editable,
            // valid and not focused.
            if (IsEditable && !HasTemperatureDeltaValidationErrors && !IsTemperatureDeltaFocused)
            {
                ShowTemperatureDeltaEditor = false;
            }
        }

        /// <summary>
        /// Called when the temperature delta field has validation errors.
        /// </summary>
        private void OnTemperatureDeltaValidationErrors()
        {
            // Visible exactly when focused or invalid; a hover alone does not keep it open once
            // the errors change.
            ShowTemperatureDeltaEditor = IsTemperatureDeltaFocused || HasTemperatureDeltaValidationErrors;
        }
    } // RampViewModelBase
} // Dalsario.Controls.RunPhaseControl.Phases

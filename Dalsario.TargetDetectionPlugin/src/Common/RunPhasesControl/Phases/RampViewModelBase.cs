using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

using OM = Dalsario.ObjectModel;

using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

using System;
using System.Globalization;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;

using static Dalsario.Controls.Resources.Errors;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    /// Base ViewModel for Ramp phases
    /// </summary>
    [HasSelfValidation]
    public abstract partial class RampViewModelBase : TemperatureStepViewModelBase, IRampViewModel
    {
        #region Member definitions

        /// <summary>
        /// Object for ramp data
        /// </summary>
        private OM.Experiment.Run.Melt _Melt;

        private bool _ShowDurationEditor;

        private bool _ShowTemperatureDeltaEditor;

        private bool _IsTemperatureDeltaDirty;

        private bool _IsDurationEditorFocused;

        private bool _IsTemperatureDeltaFocused;

        #endregion Member definitions

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RampViewModelBase"/> class.
        /// </summary>
        /// <param name="container">Reference to unity container.</param>
        /// <param name="eventAggregator">Reference to event aggregator contained in unity container.</param>
        /// <param name="wizardController">Reference to target detection wizard controller.</param>
        protected RampViewModelBase(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator, wizardController)
        {
            CreateLocalCommands();
            DisplayName = Resources.Labels.Ramp;
        }

        /// <summary>
        /// Called when the object is activated
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            OnPropertyChanged("TargetTemperature");
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Object Model for ramp data.
        /// </summary>
        public OM.Experiment.Run.Melt ObjModelMelt
        {
            get { return _Melt; }

            set
            {
                if (_Melt != value)
                {
                    if (_Melt != null)
                    {
                        // Unhook the old melt before replacing it, so a detached melt no longer
                        // raises changes into this view model.
                        _Melt.PropertyChanged -= OnObjectModelMelt_PropertyChanged;

                        // Acquisitions may be null on a melt, so the collection handler is
                        // attached and detached only when a collection exists.
                        if (_Melt.Acquisitions != null)
                        {
                            _Melt.Acquisitions.CollectionChanged -= AcquisitionCollectionChanged;
                        }
                    }

                    // The new melt is stored before the notification so bindings that read
                    // ObjModelMelt see the new object.
                    _Melt = value;
                    OnPropertyChanged("ObjModelMelt");

                    if (_Melt != null)
                    {
                        _Melt.PropertyChanged += OnObjectModelMelt_PropertyChanged;

                        if (_Melt.Acquisitions != null)
                        {
                            _Melt.Acquisitions.CollectionChanged += AcquisitionCollectionChanged;
                        }

                        // Validation is refreshed only for a non-null melt; clearing the melt
                        // leaves the previous error flags as they were.
                        UpdateValidationErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Target temperate.
        /// Proxy around the DataModel property
        /// </summary>
        [PropertyValidator(OM.Datatypes.PropertyValidatorType.Inherited, typeof(OM.Experiment.Run.Melt), "EndTemperature")]
        public override double? TargetTemperature
        {
            // All proxy getters return null while no melt is attached, so editors show empty
            // rather than failing.
            get { return ObjModelMelt != null ? ObjModelMelt.EndTemperature : null; }

            set
            {
                // Writes are dropped when no melt is attached, and an equal value raises no change
                // or revalidation.
                if (ObjModelMelt != null && ObjModelMelt.EndTemperature != value)
                {
                    ObjModelMelt.EndTemperature = value;
                    // Validation runs before the change notification, so the error flags and
                    // editor visibility are current when the view reacts to the new value.
                    UpdateValidationErrors();
                    OnPropertyChanged("TargetTemperature");
                }
            }
        }

        /// <summary>
        ///Temperature Delta
        ///Proxy around the DataModel property
        /// </summary>
        [PropertyValidator(OM.Datatypes.PropertyValidatorType.Inherited, typeof(OM.Experiment.Run.Melt), "TemperatureDelta")]
        public double? TemperatureDelta
        {
            get { return ObjModelMelt != null ? ObjModelMelt.TemperatureDelta : null; }

            set
            {
                if (ObjModelMelt != null && ObjModelMelt.TemperatureDelta != value)
                {
                    ObjModelMelt.TemperatureDelta = value;
                    UpdateValidationErrors();
                    OnPropertyChanged("TemperatureDelta");
                }
            }
        }

        /// <summary>
        /// Seconds spent at temperature.
        /// Proxy around the DataModel property
        /// </summary>
        [PropertyValidator(OM.Datatypes.PropertyValidatorType.Inherited, typeof(OM.Experiment.Run.Melt), "HoldFor")]
        public override int? Duration
        {
            get { return ObjModelMelt != null ? ObjModelMelt.HoldFor : null; }

            set
            {
                if (ObjModelMelt != null && ObjModelMelt.HoldFor != value)
                {
                    ObjModelMelt.HoldFor = value;
                    UpdateValidationErrors();
                    OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Acquisitions within phase.
        /// Proxy around the DataModel property
        /// </summary>
        public override ObservableCollection<OM.Experiment.Acquisition> Acquisitions
        {
            // Unlike the value proxies, this getter has no null guard and throws if no melt is
            // attached.
            get { return ObjModelMelt.Acquisitions; }
        }

        /// <summary>
        /// Indicates if acquisitions are selected.
        /// </summary>
        public override bool HasAcquisitions
        {
            // Throws if no melt is attached; a null acquisitions collection reads as false. The
            // count is kept fresh by AcquisitionCollectionChanged.
            get { return ObjModelMelt.Acquisitions != null && ObjModelMelt.Acquisitions.Count > 0; }
        }

        /// <summary>
        /// Indicates if acquisitions are enabled.
        /// Ramps can always have acquisitions.
        /// </summary>
        public override bool AreAcquisitionsEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Returns if the duration is editable
        /// </summary>
        public override bool IsDurationReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Indicates whether the view model has a context menu.
        /// </summary>
        public override bool HasContextMenu
        {
            get { return false; }
        }



        /// <summary>
        /// Indicates if touchdown is active for this run phase.
        /// </summary>
        public override bool TouchdownActive
        {
            get { return false; }
        }

        /// <summary>
        /// Indicates if touchdown is selected for this run phase.
        /// </summary>
        public override bool TouchdownSelected
        {
            get { return false; }
        }

        public override bool LongRangeActive
        {
            get
            {
                return false;
            }
        }

        public override bool LongRangeSelected
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Indicates if the Temperature Delta Editor has to be displayed
        /// </summary>
        public bool ShowTemperatureDeltaEditor
        {
            get { return _ShowTemperatureDeltaEditor; }

            set
            {
                if (_ShowTemperatureDeltaEditor != value)
                {
                    _ShowTemperatureDeltaEditor = value;
                    OnPropertyChanged("ShowTemperatureDeltaEditor");
                }
            }
        }

        /// <summary>
        /// Indicates if the Duration Editor has to be displayed
        /// </summary>
        public bool ShowDurationEditor
        {
            get { return _ShowDurationEditor; }

            set
            {
                if (_ShowDurationEditor != value)
                {
                    _ShowDurationEditor = value;
                    OnPropertyChanged("ShowDurationEditor");
                }
            }
        }

        /// <summary>
        /// Returns the number style for temperature fields.
        /// </summary>
        public override NumberStyles TemperatureNumberStyle
        {
            // NumberStyles.Float allows a sign, decimal point and exponent, so a temperature such
            // as -1.5 or 6.5e1 parses.
            get { return NumberStyles.Float; }
        }

        /// <summary>
        /// Returns the number style for duration fields.
        /// </summary>
        public NumberStyles DurationNumberStyle
        {
            // NumberStyles.None accepts digits only, so the hold time cannot be typed with a sign,
            // decimal point or thousands separator.
            get { return NumberStyles.None; }
        }

        /// <summary>
        /// Indicates if the TemperatureDelta editor has keyboard focus.
        /// </summary>
        public bool IsTemperatureDeltaFocused
        {
            get { return _IsTemperatureDeltaFocused; }
            // The focus flags change only through the editor focus commands and raise no change
            // notification.
            private set { _IsTemperatureDeltaFocused = value; }
        }

        /// <summary>
        /// Indicates if the Duration editor has keyboard focus.
        /// </summary>
        public bool IsDurationEditorFocused
        {
            get { return _IsDurationEditorFocused; }
            private set { _IsDurationEditorFocused = value; }
        }

        #endregion Properties

        #region Members

        /// <summary>
        /// Indicates whether there are temperature delta validation errors.
        /// </summary>
        private bool HasTemperatureDeltaValidationErrors
        {
            get { return _IsTemperatureDeltaDirty; }
            set
            {
                // The editor visibility is recalculated only when the error state flips, not on
                // every validation pass.
                if (_IsTemperatureDeltaDirty != value)
                {
                    _IsTemperatureDeltaDirty = value;
                    OnTemperatureDeltaValidationErrors();
                }
            }
        }

        /// <summary>
        /// Called when the acquisition collection has changed.
        /// </summary>
        /// <param name="sender">Reference to object raising the event</param>
        /// <param name="eventArgs">Event argument</param>
        private void AcquisitionCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // Any add, remove or reset may move the count across zero, so HasAcquisitions is
            // always re-announced.
            OnPropertyChanged("HasAcquisitions");
        }

        /// <summary>
        /// Called when a value in the Ramp object has changed.
        /// </summary>
        /// <param name="sender">Reference to object raising the event</param>
        /// <param name="e">Event argument</param>
        private void OnObjectModelMelt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A hold-time change made directly on the melt revalidates and refreshes Duration,
            // which shows the hold time.
            if (sender == ObjModelMelt && e.PropertyName == "HoldFor")
            {
                UpdateValidationErrors();
                OnPropertyChanged("Duration");
            }
        }


        #region IsValidationActive method

        /// <summary>
        /// Indicates whether validation is active (depending on value of ValidationDisabler service)
        /// </summary>
        /// <returns><c>true</c> if validation is active, <c>false</c> otherwise.</returns>
        protected override bool IsValidationActive()
        {
            //Set active all the time
            return true;
        }
        #endregion


        #region ValidateTemperatureDelta method

        /// <summary>
        /// Validates TemperatureDelta.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        [SelfValidation]
        public void ValidateTemperatureDelta(ValidationResults validationResults)
        {
            // An empty or null result set means no errors; otherwise only results keyed
            // "TemperatureDelta" count, so errors on other fields leave this editor alone.
            if (validationResults != null && validationResults.Count > 0)
            {
                HasTemperatureDeltaValidationErrors = validationResults.Any(result => result.Key.Equals("TemperatureDelta"));
            }
            else
            {
                HasTemperatureDeltaValidationErrors = false;
            }
        }
        #endregion


        #region ValidateStartEndTemperatures method

        /// <summary>
        /// Validates the start and end temperatures; overridden in subclasses.
        /// </summary>
        /// <param name="validationResults">The validation results</param>
        public virtual void ValidateStartEndTemperatures(ValidationResults validationResults) { }

        #endregion


        #endregion Members

        #region External Commands

        /// <summary>
        /// Creates commands only for local VM behaviour
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        #endregion External Commands


        #region TD & LR - Duration Editors Commands

        #region  Duration TouchDown and LongRange Editors

        /// <summary>
        /// Command to enter duration border (duration editor)
        /// </summary>
        public ICommand MakeDurationEditorVisibleCommand
        {
            // A new command object is created on every read of the property.
            get { return new RalsatraCommand(this, OnEnterDurationBorder); }
        }

        /// <summary>
        /// Command to obtain duration editor focus.
        /// </summary>
        public ICommand MakeDurationVisibleOnFocusCommand
        {
            get { return new RalsatraCommand(this, OnDurationEditorGotFocus); }
        }

        /// <summary>
        /// Command to handle the duration editor losing focus.
        /// </summary>
        public ICommand HideDurationOnFocusLostCommand
        {
            get { return new RalsatraCommand(this, OnDurationEditorLostFocus); }
        }

        /// <summary>
        /// Command to leave melt border (duration editor)
        /// </summary>
        public ICommand HideDurationEditorCommand
        {
            get { return new RalsatraCommand(this, OnLeaveDurationBorder); }
        }

        /// <summary>
        /// Command to enter temperature delta border (TemperatureDelta editor)
        /// </summary>
        public ICommand MakeTemperatureDeltaEditorVisibleCommand
        {
            get { return new RalsatraCommand(this, OnEnterTemperatureDeltaBorder); }
        }

        /// <summary>
        /// Command to obtain temperature delta editor focus.
        /// </summary>
        public ICommand MakeTempDeltaVisibleOnFocusCommand
        {
            get { return new RalsatraCommand(this, OnTemperatureDeltaEditorGotFocus); }
        }

        /// <summary>
        /// Command to remove focus from temperature delta editor.
        /// </summary>
        public ICommand HideTempDeltaOnFocusLostCommand
        {
            get { return new RalsatraCommand(this, OnTemperatureDeltaEditorLostFocus); }
        }

        /// <summary>
        /// Command to leave melt border (TemperatureDelta editor)
        /// </summary>
        public ICommand HideTemperatureDeltaEditorCommand
        {
            get { return new RalsatraCommand(this, OnLeaveTemperatureDeltaBorder); }
        }

        /// <summary>
        /// Shows duration editor on mouse enter
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnEnterDurationBorder(EmptyCommandArgument instance)
        {
            // Hovering shows the editor only when the section is editable; hovering over a
            // read-only section hides it.
            ShowDurationEditor = IsRunPhaseSectionEditable;
        }

        /// <summary>
        /// Set duration editor focused on getting focus.
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnDurationEditorGotFocus(EmptyCommandArgument instance)
        {
            IsDurationEditorFocused = true;
            // Focus shows the editor even when the section is not editable.
            ShowDurationEditor = true;
        }

        /// <summary>
        /// Set duration editor unfocused on losing focus.
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnDurationEditorLostFocus(EmptyCommandArgument instance)
        {
            IsDurationEditorFocused = false;

            // An editor with validation errors stays open after focus leaves so the error remains
            // visible.
            if (!HasDurationValidationErrors)
            {
                ShowDurationEditor = false;
            }
        }

        /// <summary>
        /// Hides the duration editor on mouse leave (if editor not dirty)
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnLeaveDurationBorder(EmptyCommandArgument instance)
        {
            // Mouse leave hides the editor only when it is editable, error-free and not focused,
            // so leaving while typing keeps it open.
            if (IsRunPhaseSectionEditable && !HasDurationValidationErrors && !IsDurationEditorFocused)
            {
                ShowDurationEditor = false;
            }
        }

        /// <summary>
        /// When getting dirty or not dirty change the value of HasErrors
        /// </summary>
        protected override void OnDurationValidationErrors()
        {
            // The editor is forced open while focused or in error; when both are false it closes
            // even if the mouse is still over it.
            ShowDurationEditor = IsDurationEditorFocused || HasDurationValidationErrors;
        }

        #endregion  Duration TouchDown and LongRange Editors

        #region Temperature Delta Editors

        /// <summary>
        /// Shows temperature delta editor on mouse enter
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnEnterTemperatureDeltaBorder(EmptyCommandArgument instance)
        {
            ShowTemperatureDeltaEditor = IsRunPhaseSectionEditable;
        }

        /// <summary>
        /// Set temperature delta editor focused on getting focus.
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnTemperatureDeltaEditorGotFocus(EmptyCommandArgument instance)
        {
            IsTemperatureDeltaFocused = true;
            ShowTemperatureDeltaEditor = true;
        }

        /// <summary>
        /// Set temperature delta editor unfocused on losing focus.
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnTemperatureDeltaEditorLostFocus(EmptyCommandArgument instance)
        {
            IsTemperatureDeltaFocused = false;

            if (!HasTemperatureDeltaValidationErrors)
            {
                ShowTemperatureDeltaEditor = false;
            }
        }

        /// <summary>
        /// Hides the editor on mouse leave (if editor not dirty)
        /// </summary>
        /// <param name="instance">EmptyCommandArgument</param>
        private void OnLeaveTemperatureDeltaBorder(EmptyCommandArgument instance)
        {
            // Same rule as for the duration editor: an unfocused, error-free editor in an editable
            // section closes on mouse leave.
            if (IsRunPhaseSectionEditable && !HasTemperatureDeltaValidationErrors && !IsTemperatureDeltaFocused)
            {
                ShowTemperatureDeltaEditor = false;
            }
        }

        /// <summary>
        /// When getting dirty or not dirty change the value of HasErrors
        /// </summary>
        private void OnTemperatureDeltaValidationErrors()
        {
            // The editor is forced open while focused or in error; with neither, it closes
            // regardless of hover.
            ShowTemperatureDeltaEditor = IsTemperatureDeltaFocused || HasTemperatureDeltaValidationErrors;
        }

        #endregion Temperature Delta Editors

        #endregion External Commands
    }
}

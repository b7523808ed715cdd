using System;
using System.Globalization;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    ///     UI implementation of run phases.
    /// </summary>
    [HasSelfValidation]
    public class RunPhaseViewModel : ViewModelBase, IRunPhaseViewModel
    {
        #region Fields

        /// <summary>
        ///     TThe event aggregator used for broadcast communications.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        ///     TThe phase header text.
        /// </summary>
        private string _headerText;

        /// <summary>
        ///     The preview image URI.
        /// </summary>
        private Uri _previewImage;

        /// <summary>
        ///     The field for the x layout property.
        /// </summary>
        private int _x;

        /// <summary>
        ///     The field for the y layout property.
        /// </summary>
        private int _y;

        /// <summary>
        ///     The field for the run phase type property.
        /// </summary>
        private RunPhaseTypes _runPhaseType;

        /// <summary>
        ///     The field for the tool tip text property.
        /// </summary>
        private string _toolTipText;

        /// <summary>
        ///     The field for the phase content view model.
        /// </summary>
        private IRepetitionPhaseViewModel _phaseContentViewModel;

        /// <summary>
        ///     The field for 'IsEditable' property.
        /// </summary>
        private bool _isEditable;

        /// <summary>
        ///     The field for the run phase property.
        /// </summary>
        private IRunPhase _runPhase;

        /// <summary>
        ///     The field for the HasValidationErrors property.
        /// </summary>
        private bool _hasValidationErrors;

        /// <summary>
        /// Position of the phase in its parent process; set through RunPhaseIndex.
        /// </summary>
        private int _runPhaseIndex;

        #endregion Fields

        #region Construction and Initialization

        /// <summary>
        ///     Initializes a new instance of the <see cref="RunPhaseViewModel" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public RunPhaseViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            CreateLocalCommands();
            DisplayName = "Cycling Step";
            _eventAggregator = eventAggregator;

            _isEditable = true;
        }

        /// <summary>
        ///     When overridden in a derived class, this method can be used to add custom view model activation logic.
        /// </summary>
        /// <remarks>
        ///     Use the <see cref="IViewModel.Release" /> method to implement custom de-activation logic. Use constructors
        ///     to initialize the view model state.
        /// </remarks>
        protected override void OnActivate()
        {
            base.OnActivate();

            // Content is activated after the base activation and deactivated before the base
            // deactivation, so its lifetime nests inside this phase's.
            if (_phaseContentViewModel != null)
            {
                _phaseContentViewModel.Activate();
            }

            OnPropertyChanged("Default");
        }

        /// <summary>
        ///     When overridden in a derived class, this method can be used to add custom de-activation logic.
        /// </summary>
        protected override void OnDeactivate()
        {
            if (_phaseContentViewModel != null)
            {
                _phaseContentViewModel.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <summary>
        ///     When overridden in a derived class, this method can be used to add custom view model release
        ///     logic (instead of using the Release event).
        /// </summary>
        /// <remarks>
        ///     Call the <see cref="IViewModel.Release" /> method to de-activate
        ///     and release a view model.
        /// </remarks>
        protected override void OnRelease()
        {
            if (_phaseContentViewModel != null)
            {
                _phaseContentViewModel.Release();
            }

            base.OnRelease();
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     X coordinate of view model in it's parent view.
        /// </summary>
        /// <value>
        ///     The left.
        /// </value>
        public int X
        {
            get { return _x; }
            set
            {
                if (_x != value)
                {
                    _x = value;
                    OnPropertyChanged("X");
                }
            }
        }

        /// <summary>
        ///     Y coordinate of view model in it's parent view.
        /// </summary>
        /// <value>
        ///     The top.
        /// </value>
        public int Y
        {
            get { return _y; }
            set
            {
                if (_y != value)
                {
                    _y = value;

                    OnPropertyChanged("Y");
                }
            }
        }


        /// <summary>
        ///     The step type (e.g. single temperature, temperature cycling etc.);
        ///     This distinction is needed for the drag&amp;drop logic.
        /// </summary>
        /// <value>
        ///     The run step type.
        /// </value>
        public RunPhaseTypes RunPhaseType
        {
            get { return _runPhaseType; }

            set
            {
                if (_runPhaseType != value)
                {
                    _runPhaseType = value;
                    OnPropertyChanged("RunPhaseType");
                }
            }
        }

        /// <summary>
        ///     Gets or sets the run phase model.
        /// </summary>
        /// <value>
        ///     The run step.
        /// </value>
        public IRunPhase RunPhase
        {
            get { return _runPhase; }

            set
            {
                if (_runPhase != value)
                {
                    _runPhase = value;
                    OnPropertyChanged("RunPhase");
                }
            }
        }

        /// <summary>
        ///     Gets the tool tip text.
        /// </summary>
        /// <value>
        ///     The tool tip text.
        /// </value>
        public string ToolTipText
        {
            get { return _toolTipText; }

            set
            {
                if (_toolTipText != value)
                {
                    _toolTipText = value;
                    OnPropertyChanged("ToolTipText");
                }
            }
        }

        /// <summary>
        ///     Gets or sets the preview image URI.
        /// </summary>
        /// <value>
        ///     The preview image URI.
        /// </value>
        public Uri RunPhasePreviewImage
        {
            get { return _previewImage; }

            set
            {
                if (_previewImage != value)
                {
                    _previewImage = value;
                    OnPropertyChanged("RunPhasePreviewImage");
                }
            }
        }

        /// <summary>
        ///     Gets or sets the index of the run phase in it's parent process.
        /// </summary>
        /// <value>
        ///     The index of the run phase.
        /// </value>
        public int RunPhaseIndex
        {
            // Unlike the other properties, no change notification is raised, so bindings do not
            // refresh when the index changes.
            set { _runPhaseIndex = value; }
            get { return _runPhaseIndex; }
        }

        /// <summary>
        ///     Gets or sets the header text.
        /// </summary>
        /// <value>
        ///     The HeaderText property.
        /// </value>
        public string HeaderText
        {
            get { return _headerText; }
            set
            {
                if (_headerText != value)
                {
                    _headerText = value;
                    OnPropertyChanged("HeaderText");
                }
            }
        }

        /// <summary>
        ///     Gets/Sets the phase content view (the view belonging to phaseContentViewModel!);
        /// </summary>
        /// <value>
        ///     The phase content view.
        /// </value>
        public IView PhaseContentView
        {
            // No null guard here, unlike the setter: reading PhaseContentView before
            // PhaseContentViewModel is assigned throws.
            get { return _phaseContentViewModel.View; }

            set
            {
                if (_phaseContentViewModel != null && _phaseContentViewModel.View != value)
                {
                    _phaseContentViewModel.View = value;
                    OnPropertyChanged("PhaseContentView");
                }
            }
        }

        /// <summary>
        ///     Gets/Sets the phase content view model.
        /// </summary>
        /// <value>
        ///     The phase content view.
        /// </value>
        public IRepetitionPhaseViewModel PhaseContentViewModel
        {
            get { return _phaseContentViewModel; }
            set
            {
                if (_phaseContentViewModel != value)
                {
                    // Detaches from the outgoing content first so a replaced view model can no
                    // longer push validation updates into this phase.
                    if (_phaseContentViewModel != null)
                    {
                        ((System.ComponentModel.INotifyPropertyChanged)_phaseContentViewModel).PropertyChanged -= PhaseContentPropertyChanged;
                    }

                    _phaseContentViewModel = value;
                    // Validation runs once right after the swap, so HasValidationErrors reflects
                    // the new content (or its absence when null) even before the handler is
                    // attached.
                    UpdateValidationErrors();

                    if (_phaseContentViewModel != null)
                    {
                        ((System.ComponentModel.INotifyPropertyChanged)_phaseContentViewModel).PropertyChanged += PhaseContentPropertyChanged;
                        // Re-validates once the PropertyChanged handler is attached, so later
                        // HasValidationErrors changes on the new content are the only updates this
                        // view model depends on.
                        UpdateValidationErrors();
                    }

                    OnPropertyChanged("PhaseContentViewModel");
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the process allows repetitions (in which case the flag isn't a Nothing.
        ///     Also the repetitions in this phase can be set.
        /// </summary>
        /// <value>
        ///     The has repetitions.
        /// </value>
        public bool HasRepetitions
        {
            get
            {
                if (_phaseContentViewModel == null)
                {
                    return false;
                }

                return _phaseContentViewModel.HasRepetitions;
            }
        }

        /// <summary>
        ///     Gets/Sets the number of repetitions of this phase.
        /// </summary>
        /// <value>
        ///     The repetitions.
        /// </value>
        public int? RepetitionCount
        {
            get
            {
                if (_phaseContentViewModel != null)
                {
                    return _phaseContentViewModel.RepetitionCount;
                }

                // Null means there is no content; HasRepetitions is false in that case too.
                return null;
            }

            set
            {
                if (_phaseContentViewModel != null)
                {
                    int? currentCount = _phaseContentViewModel.RepetitionCount;
                    int? newCount = value;

                    // Setting the same count (including null to null) is a no-op: no validation
                    // and no notification.
                    if (currentCount != newCount)
                    {
                        _phaseContentViewModel.RepetitionCount = value;
                        UpdateValidationErrors();
                        // Raises "Default" rather than "RepetitionCount", the same notification
                        // OnActivate sends.
                        OnPropertyChanged("Default");
                    }
                }
            }
        }

        /// <summary>
        ///     Gets/Sets whether the view model is editable.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is editable; otherwise, <c>false</c>.
        /// </value>
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                if (_isEditable != value)
                {
                    _isEditable = value;
                    // Forwards the flag without a null check, so changing IsEditable requires
                    // PhaseContentViewModel to be set already.
                    _phaseContentViewModel.IsEditable = value;
                    OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance has validation errors.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has validation errors; otherwise, <c>false</c>.
        /// </value>
        public bool HasValidationErrors
        {
            get { return _hasValidationErrors; }
            private set
            {
                if (_hasValidationErrors != value)
                {
                    _hasValidationErrors = value;
                    OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        /// <summary>
        /// NumberStyles.None admits digits only: no sign, whitespace or decimal point in the
        /// repetition count.
        /// </summary>
        public NumberStyles RepetitionCountNumberStyle
        {
            get { return NumberStyles.None; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Called when any property on the _phaseContentViewModel changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void PhaseContentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the content's HasValidationErrors changes trigger re-validation; other property
            // changes on the content are ignored.
            if (e.PropertyName.Equals("HasValidationErrors"))
            {
                UpdateValidationErrors();
            }
        }

        /// <summary>
        ///     Called when the user selects the IRunPhaseViewModel by clicking on it.
        /// </summary>
        /// <param name="instance">The instance.</param>
        protected void ChangePhaseSelection(EmptyCommandArgument instance)
        {
            // Selecting a phase also publishes a step selection of null, so any step selected in
            // another phase is deselected.
            _eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(
                new PhaseSelectionChangedEventArguments(RunPhase));
            _eventAggregator.GetEvent<StepSelectionChangedEvent>().Publish(
                new StepSelectionChangedEventArguments(null));
        }

        /// <summary>
        ///     Called when the user wants to delete a run phase by
        ///     clicking its delete button or via the context menu.
        /// </summary>
        /// <param name="instance">The instance.</param>
        protected void DeleteRunPhase(EmptyCommandArgument instance)
        {
            // Deletion is only requested here; subscribers to RunPhaseDeleteEvent receive this
            // view model and perform the removal.
            _eventAggregator.GetEvent<RunPhaseDeleteEvent>().Publish(
                new RunPhaseDeleteEventArgument(this));
        }

        public void ResetRepetitionCount()
        {
            // Clears the count directly on the content, bypassing the RepetitionCount setter, so
            // no re-validation runs here; only RunPhase change notification is raised.
            _phaseContentViewModel.RepetitionCount = null;
            OnPropertyChanged("RunPhase");
        }

        /// <summary>
        /// Always on, so Validate() in UpdateValidationErrors always evaluates the rules.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        ///     Updates the validation errors.
        /// </summary>
        protected void UpdateValidationErrors()
        {
            ValidationResults results = Validate();
            // A null result set counts as valid.
            HasValidationErrors = results != null && results.Count > 0;
        }

        /// <summary>
        ///     Validates the run step view model.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        [SelfValidation]
        public void ValidatePhaseContentViewModel(ValidationResults validationResults)
        {
            var vmb = PhaseContentViewModel as ValidationBase;
            if (vmb != null)
            {
                validationResults.AddAllResults(vmb.Validate());
            }
        }

        #endregion

        #region Command Implementation

        /// <summary>
        ///     Creates the local commands for this view model.
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        /// <summary>
        /// A new command object is created on every read.
        /// </summary>
        public ICommand ChangePhaseSelectionCommand
        {
            get { return new RalsatraCommand(this, ChangePhaseSelection); }
        }

        public ICommand DeleteRunPhaseCommand
        {
            get { return new RalsatraCommand(this, DeleteRunPhase); }
        }

        #endregion
   }
}

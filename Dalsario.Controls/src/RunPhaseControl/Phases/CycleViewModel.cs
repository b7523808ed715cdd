using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary> A Cycle view model. </summary>
    [HasSelfValidation]
    public class CycleViewModel : ViewModelBase, ICycleViewModel, IRepetitionPhaseViewModel
    {
        /// <summary>
        /// Kept so that OnDeactivate can unsubscribe the same handler that OnActivate subscribed.
        /// </summary>
        private IEventAggregator _eventAggregator;

        private ObservableCollection<ICycleStepViewModel> _temperatureSteps;

        /// <summary>
        /// May be null. RepetitionCount then reads as null and silently ignores writes.
        /// </summary>
        private Cycling _cycleObjModel;

        /// <summary> true if this cycle instance has validation errors. </summary>
        private bool _hasValidationErrors;

        /// <summary> true if this instance is editable. </summary>
        private bool _isEditable;

        /// <summary>    Initialises a new instance of the cycle view model class. </summary>
        /// <exception cref="UnityFailedBuildingTypeException">  When a Microsoft.Practices.Unity.UnityFailedBuildingTypeException error condition occurs. </exception>
        /// <exception cref="UnityFailedBuildingInstanceException">  When a Microsoft.Practices.Unity.UnityFailedBuildingInstanceException error condition occurs. </exception>
        public CycleViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            CreateLocalCommands();
            // Shown as the phase title, and taken from the localized resource strings rather than
            // the model.
            DisplayName = Strings.CycleViewModel_TemperatureSteps;
            _eventAggregator = eventAggregator;
            TemperatureSteps = new ObservableCollection<ICycleStepViewModel>();
            // Starts editable so that steps added before any lock inherit nothing. IsEditable only
            // pushes its value to steps when it changes.
            _isEditable = true;
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Subscribed per activation and paired with the Unsubscribe in OnDeactivate, so a
            // deactivated cycle ignores selection of steps.
            _eventAggregator.GetEvent<StepSelectionChangedEvent>().Subscribe(OnStepSelectionChanged);
            
            // activate all steps
            foreach (ICycleStepViewModel step in TemperatureSteps)
            {
                if (step.CanActivate)
                {
                    step.Activate();
                }
            }

            // Raised so the view rereads the count from the current ObjModelCycling, which may
            // have been set while inactive.
            OnPropertyChanged("RepetitionCount");
        }

        protected override void OnDeactivate()
        {
            _eventAggregator.GetEvent<StepSelectionChangedEvent>().Unsubscribe(OnStepSelectionChanged);

            // deactivate all steps
            foreach (ICycleStepViewModel step in TemperatureSteps)
            {
                step.Deactivate();
            }

            // Steps are deactivated before the base, the reverse of the order in OnActivate.
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // release all steps
            foreach (ICycleStepViewModel step in TemperatureSteps)
            {
                if (step.CanRelease)
                {
                    step.Release();
                }
            }

            base.OnRelease();
        }

        protected override void OnDispose()
        {
            // dispose all steps
            foreach (ICycleStepViewModel step in TemperatureSteps)
            {
                step.Dispose();
            }

            base.OnDispose();
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "DT This list can be changed from outside, therefore it should not be readonly")]
        public ObservableCollection<ICycleStepViewModel> TemperatureSteps
        {
            get
            {
                return _temperatureSteps;
            }
            set
            {
                // Reassigning the same collection is a no-op, so handlers are never attached
                // twice.
                if (_temperatureSteps != value)
                {
                    if (_temperatureSteps != null)
                    {
                        // Detaches from the old collection and its items first, so the old steps
                        // no longer trigger validation of this cycle.
                        _temperatureSteps.CollectionChanged -= HandleTemperatureStepsChanged;

                        foreach (ICycleStepViewModel temperatureStep in _temperatureSteps)
                        {
                            temperatureStep.PropertyChanged -= StepPropertyChanged;
                        }
                    }

                    _temperatureSteps = value;

                    if (_temperatureSteps != null)
                    {
                        // Predecessor links are rebuilt before handlers attach, so each step
                        // already points to its neighbour when the first notification arrives.
                        ReWireSteps();

                        _temperatureSteps.CollectionChanged += HandleTemperatureStepsChanged;

                        foreach (ICycleStepViewModel temperatureStep in _temperatureSteps)
                        {
                            temperatureStep.PropertyChanged += StepPropertyChanged;
                        }
                    }

                    OnPropertyChanged("TemperatureSteps");
                }
            }
        }

        /// <summary> Gets or sets the object model cycling.</summary>
        /// <value> The object model cycling.</value>
        public Cycling ObjModelCycling
        {
            get
            {
                return _cycleObjModel;
            }
            set
            {
                if (_cycleObjModel != value)
                {
                    _cycleObjModel = value;
                    OnPropertyChanged("ObjModelCycling");
                }
            }
        }

        /// <summary> Gets a value indicating whether this instance has repetitions.</summary>
        /// <value> true if this instance has repetitions, false if not.</value>
        public bool HasRepetitions
        {
            // A cycling phase always repeats; only the count varies.
            get { return true; }
        }

        /// <summary> Gets or sets the number of repetitions.</summary>
        /// <value> The number of repetitions.</value>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Cycling), "RepetitionCount")]
        public int? RepetitionCount
        {
            get
            {
                return _cycleObjModel != null ? _cycleObjModel.RepetitionCount : (int?)null;
            }
            set
            {
                if (_cycleObjModel != null)
                {
                    // Comparing with the model value, not a cached field, avoids a change
                    // notification when the model already holds the value.
                    int? currentRepetitionCount = _cycleObjModel.RepetitionCount;
                    if (currentRepetitionCount != value)
                    {
                        _cycleObjModel.RepetitionCount = value;
                        OnPropertyChanged("RepetitionCount");
                    }
                }
            }
        }

        /// <summary> Gets or sets a value indicating whether this instance is editable.</summary>
        /// <value> true if this instance is editable, false if not.</value>
        public bool IsEditable
        {
            get
            {
                return _isEditable;
            }

            set
            {
                if (_isEditable != value)
                {
                    _isEditable = value;

                    // Steps added later do not get this value automatically; it is only pushed
                    // here on change.
                    foreach (var step in TemperatureSteps)
                    {
                        step.IsRunPhaseSectionEditable = _isEditable;
                    }

                    OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary> Gets a value indicating whether this cycle instance has validation errors. </summary>
        /// <value> true if this cycle instance has validation errors, false if not. </value>
        public bool HasValidationErrors
        {
            get
            {
                return _hasValidationErrors;
            }

            private set
            {
                if (_hasValidationErrors != value)
                {
                    _hasValidationErrors = value;
                    OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        private void HandleTemperatureStepsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    // Items are cast to ITemperatureStepViewModel; a null or other item would
                    // throw on the next line.
                    var step = item as ITemperatureStepViewModel;
                    step.PropertyChanged -= StepPropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var step = item as ITemperatureStepViewModel;
                    step.PropertyChanged += StepPropertyChanged;
                }
            }

            // Any add, remove or move changes the order, so every Predecessor link is recomputed,
            // and the error flag is refreshed for the new set.
            ReWireSteps();
            UpdateValidationErrors();
        }

        private void OnStepSelectionChanged(StepSelectionChangedEventArguments args)
        {
            bool deselect = false;
            bool select = false;

            // find currently selected item and unselect it.
            // select new item.
            foreach (ICycleStepViewModel c in TemperatureSteps)
            {
                // Any step that is already selected is cleared, including the requested one.
                // Clicking a selected step therefore toggles it off.
                if (c.IsStepSelected)
                {
                    c.IsStepSelected = false;
                    deselect = true;
                }
                else if (c == args.Step)
                {
                    c.IsStepSelected = true;
                    select = true;
                }
            }

            // select whole phase
            if (!deselect)
            {
                if (select)
                {
                    _eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(
                        new PhaseSelectionChangedEventArguments(this.TemperatureSteps[0].ParentPhase.RunPhase));
                }
            }
        }

        /// <summary> Wire up the steps after a change of the collection.</summary>
        private void ReWireSteps()
        {
            // hook steps
            ITemperatureStepViewModel lastStep = null;
            // The first step gets a null Predecessor; each later step points to the one before it,
            // e.g. for A, B, C the Predecessors are null, A, B.
            foreach (ICycleStepViewModel step in TemperatureSteps)
            {
                step.Predecessor = lastStep;
                lastStep = step;
            }           
        }

        private void StepPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these step properties can change the validation result. Other changes are
            // ignored to avoid revalidating on every edit.
            if (e.PropertyName.Equals("StepCount") ||
                e.PropertyName.Equals("HasValidationErrors") ||
                e.PropertyName.Equals("IconError"))
            {
                UpdateValidationErrors();
            }
        }

        /// <summary> Passes the back the information if cycle is validatable.</summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary> Updates the validation errors.</summary>
        protected void UpdateValidationErrors()
        {
            ValidationResults results = Validate();

            // A null result set counts as no errors.
            HasValidationErrors = results != null && results.Count > 0;
        }

        /// <summary>
        /// Called by the validation block through HasSelfValidation, so errors of each step are
        /// folded into this cycle's result. Steps that are not ValidationBase are skipped.
        /// </summary>
        [SelfValidation]
        public void ValidateAllSteps(ValidationResults validationResults)
        {
            // check all steps as well
            foreach (var vb in TemperatureSteps.OfType<ValidationBase>())
            {
                validationResults.AddAllResults(vb.Validate());
            }
        }

        /// <summary>Helper for CreateCommands.</summary>
        private void CreateLocalCommands()
        {
        }  
    }
}

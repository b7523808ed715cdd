/*
 * Presents a cycling phase of a run as an ordered list of temperature step view models backed by a
 * Cycling model object. Changes to the steps collection attach or detach each step's property
 * handler, rebuild the predecessor links and recompute validity. Activation, deactivation, release
 * and disposal are passed on to the steps. While active, the phase listens for step selection
 * events to move the selection to the chosen step and announce when the phase becomes selected.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
  using System;
  using System.Collections.ObjectModel;
  using System.Collections.Specialized;
  using System.Linq;
  using Microsoft.Practices.Composite.Events;
  using Microsoft.Practices.Composite.Presentation.Events;
  using Microsoft.Practices.EnterpriseLibrary.Validation;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using Microsoft.Practices.Unity;

  using Ralsatra.ApplicationFramework.Foundation.Model;
  using Ralsatra.ApplicationFramework.Presentation.MVVM;

  using Dalsario.Infrastructure.Events.Process;
  using Dalsario.ObjectModel.Datatypes;
  using Dalsario.ObjectModel.Experiment.Run;
  using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
  using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

  /// <summary>
  /// With HasSelfValidation, the validator also runs ValidateAllSteps, so errors in any step count
  /// against the phase.
  /// </summary>
  [HasSelfValidation]
  public class CycleViewModel : ViewModelBase, ICycleViewModel
  {
    private readonly IEventAggregator eventAggregator;

    private ObservableCollection<ICycleStepViewModel> temperatureSteps;

    private Cycling objModelCycling;

    private bool hasValidationErrors;

    private bool isRunPhaseSectionEditable;

    private bool isAcquisitionSectionEditable;

    private bool isEditable;

    #region Constructors

    public CycleViewModel(IUnityContainer container, IEventAggregator eventAggregator)
      : base(container)
    {
      this.CreateLocalCommands();

      this.DisplayName = "Cycling";
      this.eventAggregator = eventAggregator;

      // Assigned through the property rather than the field, so the collection-change handler is
      // attached from the start.
      this.TemperatureSteps = new ObservableCollection<ICycleStepViewModel>();
			
      this.isRunPhaseSectionEditable = true;
      this.isAcquisitionSectionEditable = true;
    }

    #endregion

    #region Overrides

    /// <summary>
    /// The base runs first. The phase then listens for step selection, activates each step
    /// reporting CanActivate and raises a change for "Profile".
    /// </summary>
    protected override void OnActivate()
    {
      base.OnActivate();

      this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Subscribe(this.OnStepSelectionChanged);

      foreach (ICycleStepViewModel step in this.temperatureSteps)
      {
        if (step.CanActivate)
        {
          step.Activate();
        }
      }

      this.OnPropertyChanged("Profile");
    }

    /// <summary>
    /// Mirrors OnActivate: it stops listening, deactivates every step without checking a flag, and
    /// calls the base last.
    /// </summary>
    protected override void OnDeactivate()
    {
      this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Unsubscribe(this.OnStepSelectionChanged);

      foreach (ICycleStepViewModel step in this.temperatureSteps)
      {
        step.Deactivate();
      }

      base.OnDeactivate();
    }

    /// <summary>
    /// Only steps reporting CanRelease are released, whereas OnDispose disposes every step.
    /// </summary>
    protected override void OnRelease()
    {
      foreach (ICycleStepViewModel step in this.temperatureSteps)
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
      foreach (ICycleStepViewModel step in this.temperatureSteps)
      {
        step.Dispose();
      }

      base.OnDispose();
    }

    #endregion

    #region Properties

    public ObservableCollection<ICycleStepViewModel> TemperatureSteps
    {
      get
      {
        return this.temperatureSteps;
      }

      set
      {
        // Reassigning the same instance does nothing, so handlers are never attached twice to one
        // collection.
        if (value == this.temperatureSteps)
        {
          return;
        }

        // The old collection and its items are unhooked first, so the replaced steps no longer
        // trigger revalidation of this phase.
        if (this.temperatureSteps != null)
        {
          this.temperatureSteps.CollectionChanged -= this.HandleTemperatureStepsChanged;

          foreach (ICycleStepViewModel step in this.temperatureSteps)
          {
            step.PropertyChanged -= this.StepPropertyChanged;
          }
        }

        this.temperatureSteps = value;

        if (this.temperatureSteps != null)
        {
          this.ReWireSteps();

          this.temperatureSteps.CollectionChanged += this.HandleTemperatureStepsChanged;

          foreach (ICycleStepViewModel step in this.temperatureSteps)
          {
            step.PropertyChanged += this.StepPropertyChanged;
          }
        }

        this.OnPropertyChanged("TemperatureSteps");
      }
    }

    public Cycling ObjModelCycling
    {
      get
      {
        return this.objModelCycling;
      }

      set
      {
        if (this.objModelCycling != value)
        {
          this.objModelCycling = value;
          this.OnPropertyChanged("ObjModelCycling");
        }
      }
    }

    public bool HasRepetitions
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// The validation rules come from the RepetitionCount property of Cycling. The value is null
    /// while no model is set, and writes are then dropped.
    /// </summary>
    [PropertyValidator(
      PropertyValidatorType.Inherited,
      typeof(Cycling),
      "RepetitionCount")]
    public int? RepetitionCount
    {
      get
      {
        return this.ObjModelCycling != null ? this.ObjModelCycling.RepetitionCount : (int?)null;
      }

      set
      {
        if (this.ObjModelCycling != null && (this.ObjModelCycling.RepetitionCount != value))
        {
          this.ObjModelCycling.RepetitionCount = value;
          // The notification goes out as "Profile", the same name OnActivate raises, not as
          // "RepetitionCount".
          this.OnPropertyChanged("Profile");
        }
      }
    }

    public bool IsEditable
    {
      get
      {
        return this.isEditable;
      }

      // This setter raises no notification. The IsRunPhaseSectionEditable setter writes it and
      // then signals that all properties changed.
      set { this.isEditable = value; }
    }

    public bool IsRunPhaseSectionEditable
    {
      get
      {
        return this.isRunPhaseSectionEditable;
      }

      set
      {
        if (this.isRunPhaseSectionEditable != value)
        {
          this.isRunPhaseSectionEditable = value;
		  this.IsEditable = this.isRunPhaseSectionEditable;
          foreach (ICycleStepViewModel item in this.temperatureSteps)
          {
            ((ITemperatureStepViewModel)item).IsRunPhaseSectionEditable = this.isRunPhaseSectionEditable;
          }

          // An empty property name tells WPF bindings that every property changed, which also
          // refreshes IsEditable.
          this.OnPropertyChanged("");
          this.OnPropertyChanged("IsRunPhaseSectionEditable");
        }
      }
    }

    public bool IsAcquisitionSectionEditable
    {
      get
      {
        return this.isAcquisitionSectionEditable;
      }

      set
      {
        if (this.isAcquisitionSectionEditable != value)
        {
          this.isAcquisitionSectionEditable = value;
          foreach (ICycleStepViewModel item in this.temperatureSteps)
          {
            ((ITemperatureStepViewModel)item).IsAcquisitionSectionEditable = this.isAcquisitionSectionEditable;
          }

          this.OnPropertyChanged("IsAcquisitionSectionEditable");
        }
      }
    }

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
          this.OnPropertyChanged("HasValidationErrors");
        }
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Keeps the step subscriptions in line with the collection, then relinks the predecessors and
    /// recomputes validity. On a Move, the moved item appears in both OldItems and NewItems, so it
    /// is unhooked and then hooked again.
    /// </summary>
    private void HandleTemperatureStepsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.OldItems != null)
      {
        foreach (var item in e.OldItems)
        {
          var cycleStep = item as ITemperatureStepViewModel;
          cycleStep.PropertyChanged -= this.StepPropertyChanged;
        }
      }

      if (e.NewItems != null)
      {
        foreach (var item in e.NewItems)
        {
          var cycleStep = item as ITemperatureStepViewModel;
          cycleStep.PropertyChanged += this.StepPropertyChanged;
        }
      }

      this.ReWireSteps();

      this.UpdateValidationErrors();
    }

    /// <summary>
    /// Runs for every StepSelectionChangedEvent while the phase is active, including events for
    /// steps in other phases. Each selected step here is cleared. The event's step is selected only
    /// if it is in this collection and was not already selected.
    /// </summary>
    private void OnStepSelectionChanged(StepSelectionChangedEventArguments args)
    {
      if (this.temperatureSteps == null)
      {
        return;
      }

      bool deselectedOthers = false;
      bool selectedMe = false;
      // Example: when step 2 of three is chosen and step 1 was selected, step 1 is cleared and
      // step 2 selected; nothing is published, as the phase already held the selection.
      foreach (ICycleStepViewModel step in this.temperatureSteps)
      {
        if (((ITemperatureStepViewModel)step).IsStepSelected)
        {
          ((ITemperatureStepViewModel)step).IsStepSelected = false;
          deselectedOthers = true;
        }
        else if (step == args.Step)
        {
          ((ITemperatureStepViewModel)step).IsStepSelected = true;
          selectedMe = true;
        }
      }

      // The phase announces itself only if it held no selection before and now holds the chosen
      // step. Because selectedMe implies at least one step, reading TemperatureSteps[0] is safe
      // here.
      if (!deselectedOthers)
      {
        if (selectedMe)
        {
          this.eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(new PhaseSelectionChangedEventArguments(((ITemperatureStepViewModel)this.TemperatureSteps[0]).ParentPhase.RunPhase));
        }
      }
    }

    /// <summary>
    /// Links each step to the one before it. For steps A, B and C the predecessors become null, A
    /// and B.
    /// </summary>
    private void ReWireSteps()
    {
      ITemperatureStepViewModel previousStep = null;
      foreach (ICycleStepViewModel step in this.temperatureSteps)
      {
        ((ITemperatureStepViewModel)step).Predecessor = previousStep;
        previousStep = step;
      }
    }

    private void StepPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName.Equals("HasMeasurement") || e.PropertyName.Equals("HasValidationErrors") || e.PropertyName.Equals("RepetitionCount"))
      {
        this.UpdateValidationErrors();
      }
    }

    protected override bool IsValidationActive()
    {
      return true;
    }
    
    /// <summary>
    /// Runs the full validation, which includes ValidateAllSteps, and keeps only whether any result
    /// came back. A null result counts as valid.
    /// </summary>
    protected void UpdateValidationErrors()
    {
      ValidationResults validationErrors = this.Validate();

      this.HasValidationErrors = validationErrors != null && validationErrors.Count > 0;
    }

    /// <summary>
    /// Adds each step's own results to this phase's results. Steps not deriving from ValidationBase
    /// contribute nothing.
    /// </summary>
    [SelfValidation]
    public void ValidateAllSteps(ValidationResults validationResults)
    {
      foreach (ValidationBase step in this.TemperatureSteps.OfType<ValidationBase>())
      {
        validationResults.AddAllResults(step.Validate());
      }
    }
    
    private void CreateLocalCommands()
    {
    }

    #endregion
  }
}

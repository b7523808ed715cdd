/*
 * Presents a single hold step of a run phase, exposing the temperature and duration of a Hold
 * model object for editing and validation. Each setter that changes the model revalidates the step
 * before notifying bindings. Members shared with other temperature steps return fixed answers
 * here: no acquisitions, repetitions, context menu, touchdown or long-range options. While active,
 * the step listens for step selection events, toggles its own selection and publishes a phase
 * selection when it becomes the chosen step.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
  using System;
  using System.Collections.ObjectModel;
  using Microsoft.Practices.Composite.Events;
  using Microsoft.Practices.Composite.Presentation.Events;
  using Microsoft.Practices.EnterpriseLibrary.Validation;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using Microsoft.Practices.Unity;

  using Ralsatra.ApplicationFramework.Presentation.Commands;

  using Dalsario.Infrastructure.Events.Process;
  using Dalsario.ObjectModel.Datatypes;
  using Dalsario.ObjectModel.Experiment;
  using Dalsario.ObjectModel.Experiment.Run;
  using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
  using Dalsario.TargetDetectionPlugin.Wizard.Controller;



  [HasSelfValidation]
  public class HoldViewModel : TemperatureStepViewModelBase, IHoldViewModel
  {
    private readonly IEventAggregator eventAggregator;

    private Hold objModelHold;

    public HoldViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController)
      : base(container, eventAggregator, wizardController)
    {
      this.eventAggregator = eventAggregator;
      this.CreateLocalCommands();
    }

    #region Overrides

    /// <summary>
    /// Only subscribes to step selection. Unlike CycleViewModel, a hold has no child steps to
    /// activate.
    /// </summary>
    protected override void OnActivate()
    {
      this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Subscribe(this.OnStepSelectionChanged);
    }

    protected override void OnDeactivate()
    {
      this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Unsubscribe(this.OnStepSelectionChanged);
    }

    #endregion

    #region Custom Properties

    public Hold ObjModelHold
    {
      get
      {
        return this.objModelHold;
      }

      set
      {
        if (this.objModelHold != value)
        {
          this.objModelHold = value;
          // Validity is recomputed before the change is raised, so it already reflects the new
          // model when bindings react.
          this.UpdateValidationErrors();
          this.OnPropertyChanged("ObjModelHold");
        }
      }
    }

    /// <summary>
    /// The rules come from the Temperature property of Hold. The value is null while no Hold is
    /// set, and writes are then dropped.
    /// </summary>
    [PropertyValidator(
      PropertyValidatorType.Inherited,
      typeof(Hold),
      "Temperature")]
    public override double? TargetTemperature
    {
      get
      {
        return this.ObjModelHold != null ? this.ObjModelHold.Temperature : (double?)null;
      }

      set
      {
        if (this.ObjModelHold != null && (this.ObjModelHold.Temperature != value))
        {
          this.ObjModelHold.Temperature = value;
          this.UpdateValidationErrors();
          this.OnPropertyChanged("TargetTemperature");
        }
      }
    }

    public override bool HasAcquisitions
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Returns null rather than an empty collection. HasAcquisitions and AreAcquisitionsEnabled
    /// both report false, so callers can check those first.
    /// </summary>
    public override ObservableCollection<Acquisition> Acquisitions
    {
      get
      {
        return null;
      }
    }

    public override bool AreAcquisitionsEnabled
    {
      get
      {
        return false;
      }
    }

    public override bool IsDurationReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Follows the same pattern as TargetTemperature, mapped to Hold.Duration and its rules.
    /// </summary>
    [PropertyValidator(
      PropertyValidatorType.Inherited,
      typeof(Hold),
      "Duration")]
    public override int? Duration
    {
      get
      {
        return this.ObjModelHold != null ? this.ObjModelHold.Duration : (int?)null;
      }

      set
      {
        if (this.ObjModelHold != null && (this.ObjModelHold.Duration != value))
        {
          this.ObjModelHold.Duration = value;
          this.UpdateValidationErrors();
          this.OnPropertyChanged("Duration");
        }
      }
    }
    #region Base Implementation
    public override bool HasContextMenu
    {
      get
      {
        return false;
      }
    }

    public override bool TouchdownActive
    {
      get
      {
        return false;
      }
    }

    public override bool TouchdownSelected
    {
      get
      {
        return false;
      }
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
    /// Forwards to the base editability flag, so setting IsEditable changes
    /// IsRunPhaseSectionEditable.
    /// </summary>
    public bool IsEditable
    {
      get
      {
        return this.IsRunPhaseSectionEditable;
      }

      set { this.IsRunPhaseSectionEditable = value; }
    }

    public bool HasRepetitions
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Always reports 0 and discards writes, matching HasRepetitions being false.
    /// </summary>
    public int? RepetitionCount
    {
      get
      {
        return 0;
      }

      set
      {
      }
    }
    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// A selected step clears itself and returns, even when it is the event's step, so choosing it
    /// a second time deselects it. Otherwise it selects itself only if it is the event's step, and
    /// then publishes its parent's run phase as the selected phase.
    /// </summary>
    private void OnStepSelectionChanged(StepSelectionChangedEventArguments args)
    {
      if (this.IsStepSelected)
      {
        this.IsStepSelected = false;
        return;
      }
      if (args.Step == this)
      {
        this.IsStepSelected = true;
        this.EventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(new PhaseSelectionChangedEventArguments(this.ParentPhase.RunPhase));
      }
    }

    protected override bool IsValidationActive()
    {
      return true;
    }

    /// <summary>
    /// Both commands are created once, from the constructor, and the properties' private setters
    /// keep them fixed afterwards.
    /// </summary>
    private void CreateLocalCommands()
    {
      this.EditTouchdownCommand = new RalsatraCommand(this, this.EditTouchdown);
      this.EditLongRangeCommand = new RalsatraCommand(this, this.EditLongRange);
    }

    private void EditTouchdown(EmptyCommandArgument param)
    {
    }

    private void EditLongRange(EmptyCommandArgument param)
    {
    }

    #endregion

    #region Commands

    #region EditTouchdownCommand
    public System.Windows.Input.ICommand EditTouchdownCommand { get; private set; }
    #endregion

    #region EditLongRangeCommand
    public System.Windows.Input.ICommand EditLongRangeCommand { get; private set; }
    #endregion

    #endregion
  }
}

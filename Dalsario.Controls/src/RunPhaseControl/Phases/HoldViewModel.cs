/*
 * Presents a hold step of a run profile by wrapping a Hold object-model item: TargetTemperature
 * and Duration read and write straight through to it, and read as null while no Hold is set. Each
 * real change of the Hold or its values reruns validation and then raises PropertyChanged.
 * Acquisitions, context menu, touchdown, long range and repetitions are all reported as off. While
 * active, the step listens for StepSelectionChangedEvent and uses it to toggle its own selection
 * and to announce its parent phase.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Presentation.Commands;

using Dalsario.Infrastructure.Events.Process;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
  [HasSelfValidation]
  public class HoldViewModel : TemperatureStepViewModelBase, IHoldViewModel, Dalsario.Infrastructure.Interfaces.RunProfile.IRepetitionPhaseViewModel
  {
    private IEventAggregator eventAggregator;

    private Dalsario.ObjectModel.Experiment.Run.Hold _objModelHold;

    private ICommand _editTouchdownCommand;
    private ICommand _editLongRangeCommand;

    #region Constructor & Helpers

    public HoldViewModel(IUnityContainer container, IEventAggregator eventAggregator)
      : base(container, eventAggregator)
    {
      this.eventAggregator = eventAggregator;

      this.CreateLocalCommands();
    }

    /// <summary>
    /// Called when this instance is activated.
    /// </summary>
    protected override void OnActivate()
    {
      // Subscribing only while active, and unsubscribing in OnDeactivate, keeps an inactive step
      // from reacting to selection changes.
      eventAggregator.GetEvent <StepSelectionChangedEvent>().Subscribe(this.OnStepSelectionChanged);
    }

    /// <summary>
    /// Called when this instance is deactivated.
    /// </summary>
    protected override void OnDeactivate()
    {
      eventAggregator.GetEvent <StepSelectionChangedEvent>().Unsubscribe(this.OnStepSelectionChanged);
    }
    #endregion

    #region Properties
    public Hold ObjModelHold
    {
      get { return _objModelHold; }
      set
      {
        // Assigning the Hold already held raises nothing; a new Hold reruns validation before
        // PropertyChanged fires.
        if (_objModelHold != value)
        {
          _objModelHold = value;

          UpdateValidationErrors();
          OnPropertyChanged("ObjModelHold");
        }
      }
    }

    [PropertyValidator(PropertyValidatorType.Inherited, typeof(Hold), "Temperature")]
    public override double? TargetTemperature
    {
      get
      {
        if (null != ObjModelHold)
        {
          return ObjModelHold.Temperature;
        }

        return null;
      }
      set
      {
        // With no Hold set, the write is dropped silently.
        if (ObjModelHold != null)
        {
          double? oldValue = ObjModelHold.Temperature;

          // Lifted comparison of nullable doubles: writing 60.0 over 60.0 does nothing, while null
          // over 60.0 or 60.0 over null counts as a change and is written.
          if (oldValue != value)
          {
            ObjModelHold.Temperature = value;

            UpdateValidationErrors();

            OnPropertyChanged("TargetTemperature");
          }
        }
      }
    }

    public override bool HasAcquisitions
    {
      get { return false;}
    }
    public override ObservableCollection<Acquisition> Acquisitions
    {
      get { return null;}
    }
    public override bool AreAcquisitionsEnabled
    {
      get { return (false);}
    }

    public override bool IsDurationReadOnly
    {
      get { return ( false ); }
    }

    [PropertyValidator(PropertyValidatorType.Inherited, typeof(Hold), "Duration")]
    public override int? Duration
    {
      get
      {
        if (null != ObjModelHold)
        {
          return ObjModelHold.Duration;
        }

        return null;
      }
      // Like TargetTemperature, a duration change reruns UpdateValidationErrors.
      set
      {
        if (ObjModelHold != null)
        {
          int? oldValue = ObjModelHold.Duration;
          if (oldValue != value)
          {
            ObjModelHold.Duration = value;
            UpdateValidationErrors();
            OnPropertyChanged( "Duration" );
          }
        }
      }
    }

    public override bool HasContextMenu
    {
      get { return false; }
    }

    public override bool TouchdownActive
    {
      get { return (false); }
    }

    public override bool TouchdownSelected
    {
      get { return ( false ); }
    }

    public override bool LongRangeActive
    {
      get { return (false); }
    }

    public override bool LongRangeSelected
    {
      get { return ( false ); }
    }

    #region repetition phase for step

    public bool HasRepetitions
    {
      get { return false;}
    }

    public int? RepetitionCount
    {
      // Reads as 0 rather than null, and writes are dropped, so a hold never carries a repetition
      // count.
      get { return 0; }

      set
      {
      }

    }

    #endregion repetition phase for step

    #endregion Properties

    #region Commands and Methods

    private void OnStepSelectionChanged(StepSelectionChangedEventArguments args)
    {
      // A selected step drops its selection on any selection event, even one naming itself, so
      // selecting the same step again toggles it off. An unselected step selects itself only when
      // the event names it, and then announces its parent phase's RunPhase. A null step, as
      // published by RunPhaseViewModel.ChangePhaseSelection, just clears a selected step.
      if (this.IsStepSelected)
      {
        this.IsStepSelected = false;
      }
      else if (args.Step == this)
      {
        this.IsStepSelected = true;
        EventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(new PhaseSelectionChangedEventArguments(this.ParentPhase.RunPhase));
      }
    }

    protected override bool IsValidationActive()
    {
      // Validation is never suppressed for a hold step.
      return true;
    }

    private void CreateLocalCommands()
    {
      // Called once from the constructor; the command properties have private setters, so these
      // instances stay for the view model's lifetime.
      this.EditTouchdownCommand = new RalsatraCommand(this, EditTouchdown);
      this.EditLongRangeCommand = new RalsatraCommand(this, EditLongRange);
    }

    /// <summary>
    /// Callback method for EditTouchdown.
    /// </summary>
    /// <param name="param"></param>
    private void EditTouchdown(EmptyCommandArgument param)
    {
    }

    /// <summary>
    /// Callback method for EditLongRange.
    /// </summary>
    /// <param name="param"></param>
    private void EditLongRange(EmptyCommandArgument param)
    {
    }
    #endregion Commands and Methods

    public ICommand EditTouchdownCommand
    {
      get { return _editTouchdownCommand; }
      private set { _editTouchdownCommand = value; }
    }
    
    public ICommand EditLongRangeCommand
    {
      get { return _editLongRangeCommand; }
      private set { _editLongRangeCommand = value; }
    }
  }
}

/*
 * Represents one phase of a run profile in the layout: its grid position, type, preview images,
 * tooltip and header text, with the header also written into the wrapped IRunPhase as its
 * PhaseName. The phase holds a content view model for its steps and forwards activation,
 * deactivation, release, editability, view and repetition count to it. Its own HasValidationErrors
 * comes from Validate, which through the self-validation method also merges the content's results;
 * the content's HasValidationErrors notifications trigger that recomputation. Commands publish
 * phase deletion, and phase selection together with a cleared step selection, on the event
 * aggregator.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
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
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
  [HasSelfValidation]
  public class RunPhaseViewModel : ViewModelBase, IRunPhaseViewModel, IViewModel, INotifyPropertyChanged, IDisposable
  {
    /// <summary>
    /// Cycle counts below this bound make CyclesCountOutsideRecommended true.
    /// </summary>
    private const int LeftRight_MinimumRepetition = 4;

    private IEventAggregator eventAggregator;
    private string _headerText;
    private Uri _runPhasePreviewImage;
    private Uri _runPhasePreviewImageInvalid;
    private int _indexX;
    private int _indexY;
    private RunPhaseTypes _phasetype;
    private string _toolTipText;

    private IRepetitionPhaseViewModel _phaseContentViewModel;
    private bool _isEditable;
    private IRunPhase _runPhase;

    private bool _hasValidationErrors;

    public RunPhaseViewModel(IUnityContainer container, IEventAggregator eventAggregator)
      : base(container)
    {
      CreateLocalCommands();
      DisplayName = LocalizationKeys.Key_RunPhase_Top;
      this.eventAggregator = eventAggregator;
      _isEditable = true;
    }

    #region Activation/Deactivation/Release (Activation of InteractionManager)

    /// <summary>
    /// Called when this instance is activated.
    /// </summary>
    protected override void OnActivate()
    {
      base.OnActivate();

      // Content is activated after the base here and, in OnDeactivate, deactivated before it, so
      // the content's active period lies inside this one's.
      if (null != _phaseContentViewModel)
      {
        _phaseContentViewModel.Activate();
      }


      // HasRepetitions depends on the content, so bindings re-read it on each activation.
      OnPropertyChanged("HasRepetitions");
    }

    /// <summary>
    /// Called when this instance is deactivated.
    /// </summary>
    protected override void OnDeactivate()
    {
      if (null != _phaseContentViewModel)
      {
        _phaseContentViewModel.Deactivate();
      }

      base.OnDeactivate();
    }

    /// <summary>
    /// Releases this instance.
    /// </summary>
    protected override void OnRelease()
    {
      if (null != _phaseContentViewModel)
      {
        _phaseContentViewModel.Release();
      }

      base.OnRelease();
    }

    #endregion

    #region Properties to Control Layout

    public int X
    {
      get { return _indexX; }

      set
      {
        if (_indexX == value)
          return;

        _indexX = value;
        OnPropertyChanged("X");
      }
    }

    public int Y
    {
      get { return _indexY; }

      set
      {
        if (_indexY == value)
          return;

        _indexY = value;
        OnPropertyChanged("Y");
      }
    }

    public RunPhaseTypes RunPhaseType
    {
      get { return _phasetype; }

      set
      {
        if (_phasetype == value)
          return;

        _phasetype = value;
        OnPropertyChanged("RunPhaseType");
      }
    }

    public IRunPhase RunPhase
    {
      get { return _runPhase; }

      set
      {
        if (_runPhase == value)
          return;

        _runPhase = value;
        OnPropertyChanged("RunPhase");
      }
    }

    public string ToolTipText
    {
      get { return _toolTipText; }
      set
      {
        if (_toolTipText == value)
          return;

        _toolTipText = value;
        OnPropertyChanged("ToolTipText");
      }
    }

    public Uri RunPhasePreviewImage
    {
      get { return _runPhasePreviewImage; }
      set
      {
        if (_runPhasePreviewImage == value)
          return;

        _runPhasePreviewImage = value;
        OnPropertyChanged("RunPhasePreviewImage");
      }
    }

    public Uri RunPhasePreviewImageInvalid
    {
      get { return _runPhasePreviewImageInvalid; }
      set
      {
        if (_runPhasePreviewImageInvalid == value)
          return;

        _runPhasePreviewImageInvalid = value;
        OnPropertyChanged("RunPhasePreviewImageInvalid");
      }
    }

    private int _ObjectId;

    /// <summary>
    ///   using for binding a unique id in view (Datagrid, TreeView, etc.) for HighlightRow similar
    /// </summary>
    public int RunPhaseIndex
    {
      get { return _ObjectId; }

      // Set without raising PropertyChanged.
      set { _ObjectId = value; }
    }

    #endregion

    #region Common Properties

    public string HeaderText
    {
      get { return _headerText; }
      set
      {
        if (_headerText == value)
        {
          return;
        }

        _headerText = value;
        // RunPhase must be set before HeaderText changes, because the new name is copied into
        // RunPhase.PhaseName.
        RunPhase.PhaseName = _headerText;
        OnPropertyChanged("HeaderText");
      }
    }

    public IView PhaseContentView
    {
      get
      {
        if (_phaseContentViewModel != null)
        {
          return _phaseContentViewModel.View;
        }
        return null;
      }
      set
      {
        // Without content, the assigned view is dropped.
        if (null != _phaseContentViewModel)
        {
          if (_phaseContentViewModel.View != value)
          {
            _phaseContentViewModel.View = value;
            OnPropertyChanged("PhaseContentView");
          }
        }
      }
    }

    public IRepetitionPhaseViewModel PhaseContentViewModel
    {
      get { return _phaseContentViewModel; }

      set
      {
        if (_phaseContentViewModel == value)
        {
          return;
        }

        if (null != _phaseContentViewModel)
        {
          // Detaching from the old content keeps its validation changes from driving this phase
          // after it is replaced.
          _phaseContentViewModel.PropertyChanged -= this.PhaseContentPropertyChanged;
        }

        _phaseContentViewModel = value;

        // Revalidates after the field is assigned because ValidatePhaseContentViewModel reads the
        // new content; with null content only this phase's own rules count.
        UpdateValidationErrors();

        if (null != _phaseContentViewModel)
        {
          _phaseContentViewModel.PropertyChanged += this.PhaseContentPropertyChanged;

          UpdateValidationErrors();
        }
        OnPropertyChanged("PhaseContentViewModel");
      }
    }

    public bool HasRepetitions
    {
      get
      {
        // False while no content is set.
        return (null != _phaseContentViewModel) && _phaseContentViewModel.HasRepetitions;
      }
    }

    public int? RepetitionCount
    {
      get
      {
        // Null while no content is set; otherwise whatever the content reports, which for a
        // HoldViewModel is 0.
        int? ret = null;
        if (null != _phaseContentViewModel)
        {
          ret = _phaseContentViewModel.RepetitionCount;
        }
        return ret;
      }

      set
      {
        // Without content, the write is dropped. A real change revalidates and notifies the two
        // properties derived from the count.
        if (null != _phaseContentViewModel)
        {
          int? oldValue = _phaseContentViewModel.RepetitionCount;

          if (oldValue != value)
          {
            _phaseContentViewModel.RepetitionCount = value;
            UpdateValidationErrors();
            OnPropertyChanged("HasRepetitions");
            OnPropertyChanged("CyclesCountOutsideRecommended");
          }
        }
      }
    }

    public bool IsEditable
    {
      get { return _isEditable; }

      set
      {
        if (_isEditable == value)
          return;

        _isEditable = value;
        // Forwards editability to the content, so content must be set before IsEditable changes.
        _phaseContentViewModel.IsEditable = value;

        OnPropertyChanged("IsEditable");
      }
    }

    public bool HasValidationErrors
    {
      get { return _hasValidationErrors; }

      private set
      {
        if (_hasValidationErrors == value)
        {
          return;
        }

        _hasValidationErrors = value;
        OnPropertyChanged("HasValidationErrors");
      }
    }

    public NumberStyles RepetitionCountNumberStyle
    {
      // NumberStyles.None allows only digits when parsing, with no sign, whitespace, decimal point
      // or thousands separator, so "-3" or " 5" is rejected.
      get { return NumberStyles.None; }
    }

    /// <summary>
    /// Gets a value whether the number of cycles value is below the recommended minimum (4).
    /// </summary>
    public bool CyclesCountOutsideRecommended
    {
      get
      {
        // Example: a count of 3 while editable gives true; a count of 4, a null count or a
        // read-only phase gives false.
        return (RepetitionCount.HasValue
             && RepetitionCount < LeftRight_MinimumRepetition
             && IsEditable);
      }
    }

    private void PhaseContentPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only changes to the content's HasValidationErrors matter here; every other content
      // property change is ignored.
      if (!e.PropertyName.Equals("HasValidationErrors"))
      {
        return;
      }

      UpdateValidationErrors();
    }

    /// <summary>
    /// Callback method for ChangePhaseSelection.
    /// </summary>
    /// <param name="instance"></param>
    protected void ChangePhaseSelection(EmptyCommandArgument instance)
    {
      eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(new PhaseSelectionChangedEventArguments(RunPhase));
      // The step event carries a null step, which clears any selected HoldViewModel without
      // selecting a new one; the cast picks the constructor overload for a step view model.
      eventAggregator.GetEvent<StepSelectionChangedEvent>().Publish(new StepSelectionChangedEventArguments((ITemperatureStepViewModel)null));
    }

    /// <summary>
    /// Callback method for DeleteRunPhase.
    /// </summary>
    /// <param name="instance"></param>
    protected void DeleteRunPhase(EmptyCommandArgument instance)
    {
      // Passes this view model; the removal itself is up to the event's subscribers.
      eventAggregator.GetEvent<RunPhaseDeleteEvent>().Publish(new RunPhaseDeleteEventArgument(this));
    }

    public void ResetRepetitionCount()
    {
      // Writes the content directly, so, unlike the RepetitionCount setter, there is no change
      // check, and every dependent property, RunPhase included, is re-announced. Requires content
      // to be set.
      _phaseContentViewModel.RepetitionCount = null;
      UpdateValidationErrors();
      OnPropertyChanged("RepetitionCount");
      OnPropertyChanged("HasRepetitions");
      OnPropertyChanged("CyclesCountOutsideRecommended");
      OnPropertyChanged("RunPhase");
    }
    #endregion

    #region Validation

    /// <summary>
    /// Allows implementors to suppress validation which shall not be done.
    /// Used to suppress validation for disabled input controls.
    /// </summary>
    /// <returns>true when validation shall be performed, false to suppress validation.</returns>
  protected override bool IsValidationActive() { return true; }

  protected void UpdateValidationErrors()
  {
    ValidationResults results = Validate();
    // A null result set counts as no errors; one or more results set HasValidationErrors to true.
    HasValidationErrors = ((null != results) && (results.Count > 0));
  }

  /// <summary>
  /// Validates
  /// </summary>
  /// <param name="validationResults"></param>
  [SelfValidation]
  public void ValidatePhaseContentViewModel(ValidationResults validationResults)
  {
    // Run by Enterprise Library's self-validation during Validate, because the class carries
    // HasSelfValidation and this method carries SelfValidation; content that is not a
    // ValidationBase adds nothing.
    ValidationBase validationBase = PhaseContentViewModel as ValidationBase;

    if (null != validationBase)
    {
      validationResults.AddAllResults(validationBase.Validate());
    }
  }

  #endregion

  #region Commands and Methods

  private void CreateLocalCommands()
  {
    
  }

  public ICommand ChangePhaseSelectionCommand
  { 
    // Each read builds a new command instance, as DeleteRunPhaseCommand does too.
    get { return new RalsatraCommand(this, ChangePhaseSelection); }
  }

  public ICommand DeleteRunPhaseCommand
  {
    get { return new RalsatraCommand(this, DeleteRunPhase); }
  }

  #endregion
  }
}

/*
 * Backs the confidence-limit expander by reading and writing the selected target's confidence
 * limit through the analysis controller. It stores no limit of its own. Subscriptions made in
 * OnPrepare track target changes and data refreshes, and OnRelease removes them. Each time the
 * target or the limit changes, it validates again and updates HasValidationError. After a refresh
 * from its own experiment controller, it raises change notifications for the expander state,
 * IsEnabled and ConfidenceLimit.
 */
namespace Dalsario.HRMPlugin.Dialogs
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Linq;
  using Controller;
  using Microsoft.Practices.Composite.Events;
  using Microsoft.Practices.EnterpriseLibrary.Validation;
  using Microsoft.Practices.Unity;
  using ObjectModel;
  using Ralsatra.ApplicationFramework.Foundation.Utility;
  using Ralsatra.ApplicationFramework.Presentation.MVVM;
  using Dalsario.AnalysisLibrary.Interfaces;
  using Dalsario.Common.Events;
  using Dalsario.ObjectModel.Experiment;

  public class ConfidenceLimitExpanderViewModel : ViewModelBase, IConfidenceLimitExpanderViewModel
  {
    private readonly IHRMPluginAnalysisController analysisController;
    private readonly IEventAggregator eventAggregator;
    private bool hasValidationError;
    /// <summary>
    /// Set only by OnSelectedTargetChangedEvent, so until the first event arrives, ConfidenceLimit
    /// and validation work with a null target.
    /// </summary>
    private Target selectedTarget;
    private bool analysisExpanderIsExpanded;

    public ConfidenceLimitExpanderViewModel(IUnityContainer container, IEventAggregator eventAggregator, IHRMPluginAnalysisController analysisController) : base(container)
    {
      this.analysisExpanderIsExpanded = true;
      this.eventAggregator = eventAggregator;
      this.analysisController = analysisController;
    }

    public virtual bool AnalysisExpanderIsExpanded
    {
      get
      {
        // The stored flag alone is not enough: with the flag true but no filtered targets, the
        // getter still returns false.
        return this.analysisExpanderIsExpanded &&
               this.analysisController.RunFinishedAndEnoughFluorescence &&
               this.analysisController.GetFilteredTargets().Any();
      }
      set
      {
        // Compares against the stored flag rather than the computed getter, so a user collapse is
        // kept even while the getter reports false.
        if (this.analysisExpanderIsExpanded != value)
        {
          this.analysisExpanderIsExpanded = value;
          this.OnPropertyChanged(() => this.AnalysisExpanderIsExpanded);
        }
      }
    }

    public virtual bool IsEnabled
    {
      get
      {
        return this.analysisController.RunFinishedAndEnoughFluorescence &&
               this.analysisController.GetFilteredTargets().Any();
      }
    }

    public double? ConfidenceLimit
    {
      get
      {
        return this.analysisController.GetConfidenceLimit(this.selectedTarget);
      }
      set
      {
        // Validates again right after writing, so the error state follows the value just entered.
        this.analysisController.SetConfidenceLimit(this.selectedTarget, value);
        this.RefreshHasValidationErrors();
      }
    }

    public bool HasValidationError
    {
      get
      {
        return this.hasValidationError;
      }
      set
      {
        if (this.hasValidationError != value)
        {
          this.hasValidationError = value;
          this.OnPropertyChanged(() => this.HasValidationError);
        }
      }
    }

    protected override void ComplexValidation(ValidationResults results)
    {
      // Builds its own results from the target's group instead of using the passed-in results,
      // then publishes them with this view model as their source.
      var validationResult = this.GetValidationResults();
      this.HasValidationError = !validationResult.IsValid;

      this.SetExternalValidationResult(this, validationResult);
    }

    protected override bool IsValidationActive()
    {
      return true;
    }

    protected override void OnPrepare()
    {
      base.OnPrepare();
      this.eventAggregator.GetEvent<Events.SelectedTargetChangedEvent>().Subscribe(this.OnSelectedTargetChangedEvent);
      // Prism filter: only refreshes raised by this view model's experiment controller are
      // handled, on the publisher's thread and without keeping this subscriber alive.
      this.eventAggregator.GetEvent<Events.AfterFinishRefreshDataEvent>().Subscribe(this.OnAfterFinishRefreshData, ThreadOption.PublisherThread, false, args => args.ControllerId == this.analysisController.ExperimentControllerId);
    }

    protected override void OnRelease()
    {
      base.OnRelease();
      this.eventAggregator.GetEvent<Events.SelectedTargetChangedEvent>().Unsubscribe(this.OnSelectedTargetChangedEvent);
      this.eventAggregator.GetEvent<Events.AfterFinishRefreshDataEvent>().Unsubscribe(this.OnAfterFinishRefreshData);
    }

    protected override void OnActivate()
    {
      base.OnActivate();
      // Both getters read controller state that may have changed while the view was inactive, so
      // bindings are told to read them again.
      this.OnPropertyChanged(() => this.AnalysisExpanderIsExpanded);
      this.OnPropertyChanged(() => this.IsEnabled);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "HRM-XXXX: false positive")]
    private ValidationResults GetValidationResults()
    {
      var result = new ValidationResults();

      // Only the first group for the target is validated; with no match the results are empty and
      // therefore valid, which clears HasValidationError.
      var group = this.analysisController.HRMPluginAnalysis.ConfidenceLimitGroups.FirstOrDefault(x => x.Target == this.selectedTarget);
      if (group != null)
      {
        result.AddAllResults(group.Validate());
      }

      return result;
    }

    private void OnSelectedTargetChangedEvent(Events.SelectedTargetChangedEventArgument selectedTargetChangedEventArgument)
    {
      // The target must be set before notifying, or the ConfidenceLimit getter would still read
      // the old target's value.
      this.selectedTarget = selectedTargetChangedEventArgument.Target;

      this.OnPropertyChanged(() => this.ConfidenceLimit);
      this.RefreshHasValidationErrors();
    }

    protected virtual void OnAfterFinishRefreshData(DataChangedEventArgs obj)
    {
      // None of these properties has a backing field, so after a refresh only these notifications
      // make the bindings read the controller again.
      this.OnPropertyChanged(() => this.AnalysisExpanderIsExpanded);
      this.OnPropertyChanged(() => this.IsEnabled);
      this.OnPropertyChanged(() => this.ConfidenceLimit);
    }

    private void RefreshHasValidationErrors()
    {
      if (this.IsValidationActive())
      {
        // Runs ComplexValidation, which sets HasValidationError.
        this.Validate();
      }
    }
  }
}

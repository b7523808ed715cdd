namespace Dalsario.Process.Dialogs.Steps
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Collections.Specialized;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Windows;

  using Microsoft.Practices.Unity;

  using Ralsatra.ApplicationFramework.Presentation.Commands;
  using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;

  using Dalsario.Infrastructure.Interfaces;
  using Dalsario.Infrastructure.MVVM;
  using Dalsario.PluginInterface.Core.Interfaces;
  using Dalsario.Process.Resources;

  /// <summary>
  ///   The analysis container view model.
  /// </summary>
  public class AnalysisContainerViewModel : WizardPageViewModelBase, IAnalysisContainerViewModel
  {
    #region Fields

    /// <summary>
    ///   The sub step view models.
    /// </summary>
    private ObservableCollection<IFixedPageViewModel> improcessRequests;

    /// <summary>
    ///  The selected analysis. 
    /// </summary>
    private IAnalysisViewModel selectedAnalysis;

    /// <summary>
    /// Whether the container has any analyses.
    /// </summary>
    private bool hasAnalyses;

    /// <summary>
    /// Whether an additional analysis can be added.
    /// </summary>
    private bool canAddAnalysis;

    /// <summary>
    /// Whether a tooltip can be displayed for the add analysis button.
    /// </summary>
    private bool canDisplayAddAnalysisTooltip;

    /// <summary>
    /// The number of sub steps.
    /// </summary>
    private int numberOfSubSteps;

    /// <summary>
    /// Describes whether Deactivating of the AnalysisContainerViewModel is currently blocked.
    /// </summary>
    private bool isDeactivatingBlocked;
     
    /// <summary>
    /// Describes whether there was an attempt to Deactivate the AnalysisContainerViewModel while it was blocked.
    /// </summary>
    private bool wasDeactivateCalled;
    #endregion

    #region Fields

    /// <summary>
    ///   The move to sub page command.
    /// </summary>
    private RalsatraParameterCommand<IFixedPageViewModel> moveToSubStepCommand;

    #endregion

    #region Constructors and Destructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="AnalysisContainerViewModel" /> class.
    /// </summary>
    /// <param name="container">
    ///   The container.
    /// </param>
    public AnalysisContainerViewModel(IUnityContainer container)
      : base(container)
    {
      this.CreateLocalCommands();
      this.DisplayName = Dalsario.Process.Resources.Labels.StepMarker_Analysis;

      this.improcessRequests = new ObservableCollection<IFixedPageViewModel>();
      // Subscribed before any analysis is added, so every add and remove updates HasAnalyses,
      // CanAddAnalysis and the tooltip flag, and removed analyses are released.
      this.improcessRequests.CollectionChanged += this.OnAnalysisViewModelsChanged;

      this.selectedAnalysis = null;

      var pluginController = this.Container.Resolve<IPluginController>();
      // Starts false when no compatible plugin exists; the first collection change then recomputes
      // it from the analysis count alone.
      this.canAddAnalysis = pluginController.CompatiblePlugins.Count() > 0;

      this.hasAnalyses = false;
      this.canDisplayAddAnalysisTooltip = false;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets a value indicating whether the container holds any analyses.
    /// </summary>
    public bool HasAnalyses
    {
      get
      {
        return this.hasAnalyses;
      }

      set
      {
        if (this.hasAnalyses == value) return;
        this.hasAnalyses = value;
        this.OnPropertyChanged(() => this.HasAnalyses);
      }
    }

    /// <summary>
    ///   Gets a value indicating whether the analysis can be added.
    /// </summary>
    public bool CanAddAnalysis
    {
      get
      {
        return this.canAddAnalysis;
      }

      set
      {
        if (this.canAddAnalysis == value) return;
        this.canAddAnalysis = value;
        this.OnPropertyChanged(() => this.CanAddAnalysis);
      }
    }

    /// <summary>
    ///   Gets a value indicating whether a tooltip can be added to the add analysis button.
    /// </summary>
    public bool CanDisplayAddAnalysisTooltip
    {
      get
      {
        return this.canDisplayAddAnalysisTooltip;
      }

      set
      {
        if (this.canDisplayAddAnalysisTooltip == value) return;
        this.canDisplayAddAnalysisTooltip = value;
        this.OnPropertyChanged(() => this.CanDisplayAddAnalysisTooltip);
      }
    }
    
    /// <summary>
    ///   Gets a value indicating whether the step has a menu.
    /// </summary>
    public bool HasMenu
    {
      get
      {
        return true;
      }
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the sub pages.
    /// </summary>
    public ObservableCollection<IFixedPageViewModel> SubStepViewModels
    {
      get
      {
        return this.improcessRequests;
      }
    }

    /// <summary>
    ///   Gets the sub page count.
    /// </summary>
    public int NumberOfSubSteps
    {
      get
      {
        return this.numberOfSubSteps;
      }
    }

    /// <summary>
    ///   Gets a value indicating whether the steps can be navigated directly to.
    /// </summary>
    public override bool CanNavigateDirectlyToPage
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    ///   Gets the selected view model.
    /// </summary>
    public IAnalysisViewModel SelectedAnalysis
    {
      get
      {
        return this.selectedAnalysis;
      }

      set
      {
        // Assigning the same instance again skips the deactivation but still activates it if it is
        // inactive and still raises the change notification.
        if (ReferenceEquals(this.selectedAnalysis, value) == false)
        {
          // The previous analysis is deactivated before the new one is stored, so at most one
          // analysis in this container is active through this setter.
          if (this.selectedAnalysis != null && this.selectedAnalysis.IsActive)
          {
            this.selectedAnalysis.Deactivate();
          }

          this.selectedAnalysis = value;
        }

        if (this.selectedAnalysis != null && this.selectedAnalysis.IsActive == false)
        {
          this.selectedAnalysis.Activate();
        }

        this.OnPropertyChanged(() => this.SelectedAnalysis);
      }
    }

    /// <summary>
    ///   Gets the step label.
    /// </summary>
    public override string StepLabel
    {
      get
      {
        return this.DisplayName;
      }
    }
    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Adds the given analysis.
    /// </summary>
    /// <param name="analysisViewModel">The analysis view model to add.</param>
    public void AddAnalysis(IAnalysisViewModel analysisViewModel)
    {
      this.AddAnalysisWithoutSelection(analysisViewModel);
      this.SelectedAnalysis = analysisViewModel;
    }

    /// <summary>
    /// Adds an analysis without triggering a selection, i. e. this method is to be used, when multiple analyses are being added at once.
    /// </summary>
    /// <param name="analysisViewModel">The analysis view model to add.</param>
    public void AddAnalysisWithoutSelection(IAnalysisViewModel analysisViewModel)
    {
      // Preparation needs the scoped region manager and runs before the add, so the collection
      // handler and any view bound to it see a prepared analysis.
      if (analysisViewModel.CanPrepare)
      {
        analysisViewModel.Prepare(this.ScopedRegionManager);
      }

      this.SubStepViewModels.Add(analysisViewModel);
    }

    /// <summary>
    /// Removes the given analysis.
    /// </summary>
    /// <param name="analysisViewModel">The analysis view model to remove.</param>
    public void RemoveAnalysis(IAnalysisViewModel analysisViewModel)
    {
      // A new selection is chosen before the removal, while the index is still valid: the previous
      // analysis, else the next one, else nothing.
      if (ReferenceEquals(this.SelectedAnalysis, analysisViewModel))
      {
        int index = this.SubStepViewModels.IndexOf(analysisViewModel);
        // Example: removing the selected item at index 2 of 4 selects index 1; removing index 0 of
        // 3 selects the item at index 1, which becomes the first.
        if (index > 0)
        {
          this.SelectedAnalysis = (IAnalysisViewModel)this.SubStepViewModels.ElementAt(index - 1);
        }
        else if (this.SubStepViewModels.Count > 1)
        {
          this.SelectedAnalysis = (IAnalysisViewModel)this.SubStepViewModels.ElementAt(1);
        }
        else
        {
          this.SelectedAnalysis = null;
        }
      }

      // Removal raises the collection handler, which deactivates, releases and disposes the
      // analysis, so it must not be used afterwards.
      this.SubStepViewModels.Remove(analysisViewModel);
    }

    /// <summary>
    /// Whether the given analysis is part of this container.
    /// </summary>
    /// <param name="analysisViewModel">The analysis view model.</param>
    /// <returns>True if it is contained in this container.</returns>
    public bool ContainsAnalysis(IAnalysisViewModel analysisViewModel)
    {
      return this.improcessRequests.Contains(analysisViewModel);
    }

    /// <summary>
    /// Whether the given analysis can be removed.
    /// </summary>
    /// <param name="analysisViewModel">The analysis view model.</param>
    /// <returns>True if the analysis is not currently running.</returns>
    public bool CanRemoveAnalysis(IAnalysisViewModel analysisViewModel)
    {
      IStateViewModel stateVm = analysisViewModel as IStateViewModel;
      // Analyses that do not expose a state can always be removed; only a Busy state prevents
      // removal.
      return (stateVm == null) ? true : (stateVm.AsyncState != AsyncState.Busy);
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Is called when the view is activated.
    /// </summary>
    protected override async void OnActivate()
    {
      //Block Deactivating for 100ms while the activation completes
      this.isDeactivatingBlocked = true;

      base.OnActivate();

      // Deactivation stays deferred during this wait, and the selection and activation below run
      // only after it.
      await Task.Delay(100);

      // With no selection, the most recently added analysis is selected on entering the step.
      if (this.improcessRequests.Count > 0 && this.selectedAnalysis == null)
      {
        this.SelectedAnalysis = (IAnalysisViewModel)this.improcessRequests.Last();
      }

      if (this.selectedAnalysis != null && this.selectedAnalysis.IsActive == false)
      {
        this.selectedAnalysis.Activate();
      }

      // Cleared before the deferred call below, otherwise OnDeactivate would only set the flag
      // again and return.
      this.isDeactivatingBlocked = false;

      //Deactivate may have been requested while it was blocked
      //We need to call Deactivate in such cases
      if (wasDeactivateCalled)
      {
        this.wasDeactivateCalled = false;
        // Replays a deactivation that arrived during the wait, so the step does not stay active
        // after the wizard left it.
        this.OnDeactivate();
      }
    }
    protected override void OnPrepare()
    {
      base.OnPrepare();

      // Prepares every held analysis, not only the selected one; analyses whose CanPrepare is
      // false are skipped.
      foreach (var subStepViewModel in this.improcessRequests)
      {
        if (subStepViewModel.CanPrepare)
        {
          subStepViewModel.Prepare(this.ScopedRegionManager);
        }
      }
    }

    /// <summary>
    ///   Is called when the view is deactivated.
    /// </summary>
    protected override void OnDeactivate()
    {
      //Check whether deactivating is blocked, if so set wasDeactivateCalled = true and return before having deactivated the Parent AnalysisContainerViewModel
      if (this.isDeactivatingBlocked == true)
      {
        // The request is only recorded here; OnActivate performs the deactivation once its wait
        // has finished.
        this.wasDeactivateCalled = true;

        return;
      }

      if (this.SelectedAnalysis != null && this.SelectedAnalysis.IsActive)
      {
        this.SelectedAnalysis.Deactivate();
      }

      base.OnDeactivate();
    }

    /// <summary>
    ///   Is called when the view is released.
    /// </summary>
    protected override void OnRelease()
    {
      // Every sub step is released here, while analyses removed earlier were already released by
      // the collection handler.
      foreach (var subStepViewModel in this.SubStepViewModels)
      {
        subStepViewModel.Release();
      }

      base.OnRelease();
    }

    /// <summary>
    ///   Creates the local commands.
    /// </summary>
    private void CreateLocalCommands()
    {
      this.MoveToSubStepCommand = new RalsatraParameterCommand<IFixedPageViewModel>(
        this, this.OnMoveToSubStep, this.OnCanMoveToSubStep);
    }

    /// <summary>
    ///   Determines if the page can be navigated to.
    /// </summary>
    /// <param name="arg">
    ///   The arguments.
    /// </param>
    /// <returns>
    ///   True if the move command can be executed.
    /// </returns>
    private bool OnCanMoveToSubStep(IFixedPageViewModel arg)
    {
      // leave the view at any time
      return true;
    }

    /// <summary>
    ///   Moves the wizard to the selected sub page.
    /// </summary>
    /// <param name="viewModel">
    ///   The view model.
    /// </param>
    private void OnMoveToSubStep(IFixedPageViewModel viewModel)
    {
      var analysisViewModel = viewModel as IAnalysisViewModel;
      if (analysisViewModel != null)
      {
        this.SelectedAnalysis = analysisViewModel;
      }
    }

    /// <summary>
    ///   Reevaluate the Commands CanExecute State.
    /// </summary>
    protected override void ReevaluateCommandsCanExecute()
    {
      base.ReevaluateCommandsCanExecute();

      this.MoveToSubStepCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Is called when the collection of analysis view models changed.
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="args">The arguments.</param>
    private void OnAnalysisViewModelsChanged(object sender, NotifyCollectionChangedEventArgs args)
    {
      // Only Remove is handled; Replace and Reset do not release the old items.
      if (args.Action == NotifyCollectionChangedAction.Remove)
      {
        foreach (var item in args.OldItems)
        {
          var analysisViewModel = item as IAnalysisViewModel;
          if (analysisViewModel != null)
          {
            // The analysis is deactivated before it is released and disposed.
            if (analysisViewModel.IsActive)
            {
              analysisViewModel.Deactivate();
            }

            analysisViewModel.Release();
            analysisViewModel.Dispose();
          }
        }
      }

      // The add button is disabled once the count reaches ConstantValues.MaximumNumberOfAnalyses;
      // a count equal to the maximum already blocks adding.
      this.CanAddAnalysis = this.SubStepViewModels.Count < ConstantValues.MaximumNumberOfAnalyses;
      this.HasAnalyses = this.SubStepViewModels.Count > 0;
      // The tooltip is shown only when adding is blocked by the limit with analyses present, not
      // when the list is empty.
      this.CanDisplayAddAnalysisTooltip = !this.CanAddAnalysis && this.HasAnalyses;
    }

    #endregion

    #region Properties

    /// <summary>
    ///   Gets or sets the move to sub page command.
    /// </summary>
    public RalsatraParameterCommand<IFixedPageViewModel> MoveToSubStepCommand
    {
      get
      {
        return this.moveToSubStepCommand;
      }

      private set
      {
        this.moveToSubStepCommand = value;
      }
    }

    #endregion
  }
}

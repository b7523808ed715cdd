namespace Dalsario.TargetDetectionPlugin.Dialogs
{
  using Microsoft.Practices.Composite.Events;
  using Microsoft.Practices.Unity;
  using Ralsatra.ApplicationFramework.Foundation;
  using Ralsatra.ApplicationFramework.Presentation.MVVM;
  using Dalsario.TargetDetectionPlugin.Controller;
  using Dalsario.TargetDetectionPlugin.DataTypes;
  using Dalsario.TargetDetectionPlugin.Events;
  using Dalsario.TargetDetectionPlugin.Resources;
  using System.Collections.ObjectModel;
  using System.Linq;

  /// <summary>
  /// Owns the results tables shown as tabs and passes its own activation and deactivation on to the
  /// selected one, since switching tabs does not change this view.
  /// </summary>
  public class ResultsTablesContainerViewModel : ViewModelBase, IResultsTablesContainerViewModel
  {
    /// <summary>
    /// This holds all of the available view models for the view
    /// </summary>
    private readonly ObservableCollection<IResultsTablesViewModelBase> resultsTablesItems;

    /// <summary>
    /// This is used to access services required for target detection analysis
    /// </summary>
    private ITargetDetectionAnalysisController targetDetectionAnalysisController;

    /// <summary>
    /// This is the currently selected tab / view model
    /// </summary>
    private IViewModel targetCallingFilteringViewModel;

    /// <summary>
    /// This holds the data for the currently Isolated sample
    /// </summary>
    private TargetDetectionAnalysis analysisData;

    /// <summary>
    /// Initializes a new instance of the ResultsTablesContainerViewModel class
    /// </summary>
    /// <param name="container">This is our Unity container reference</param>
    public ResultsTablesContainerViewModel(IUnityContainer container)
      : base(container)
    {
      // The display name is read from the resources once, so it follows the culture that is
      // current when this model is constructed.
      this.DisplayName = Dalsario.TargetDetectionPlugin.Dialogs.Properties.Resources.ResultsTablesContainerView_DisplayName;

      // Create our observable list, all of the tabs that will be available
      this.resultsTablesItems = new ObservableCollection<IResultsTablesViewModelBase>();
    }

    /// <summary>
    /// This function supports being overridden in derived classes
    /// </summary>
    protected override void OnPrepare()
    {
      // Make sure we only call this once
      if ((this.State & ViewModelState.Prepared) == 0)
      {
        // Call the base version
        base.OnPrepare();

        // The tubes table is the only table built here, and it takes the controller as it stands
        // at prepare time, so the controller must be set before Prepare; setting it later does not
        // reach this table.
        IResultsTablesTubesViewModel tubesViewModel = this.Container.Resolve<IResultsTablesTubesViewModel>();
        tubesViewModel.TargetDetectionAnalysisController = this.TargetDetectionAnalysisController;
        tubesViewModel.DisplayName = Dalsario.TargetDetectionPlugin.Resources.Labels.ResultsTablesContainerView_TubesHeader;
        this.resultsTablesItems.Add(tubesViewModel);

        // Only tables that report CanPrepare are prepared, and each gets a null argument, so a
        // table must not depend on prepare data from this container.
        foreach (var item in this.resultsTablesItems.Where(v => v.CanPrepare))
        {
          item.Prepare(null);
        }

        // Set our new selected view model
        this.SelectedViewModel = tubesViewModel;
      }
    }

    /// <summary>
    /// This function supports being overridden in derived classes
    /// </summary>
    protected override void OnActivate()
    {
      // Call the base version
      base.OnActivate();

      // Since this view doesn't change because it includes a tab view, we must manually activate everything
      if (this.SelectedViewModel.CanActivate)
        this.SelectedViewModel.Activate();
    }

    /// <summary>
    /// This function supports being overridden in derived classes
    /// </summary>
    protected override void OnDeactivate()
    {
      // Since this view doesn't change because it includes a tab view, we must manually deactivate everything
      if (this.SelectedViewModel.CanDeactivate)
        this.SelectedViewModel.Deactivate();

      // Call the base version
      base.OnDeactivate();
    }

    /// <summary>
    /// This function supports being overridden in derived classes
    /// </summary>
    protected override void OnRelease()
    {
      // Every table in the list is released, not only the selected one, and with no CanRelease
      // check, so each item must accept Release in whatever state it is in.
      foreach (var item in this.resultsTablesItems)
      {
        item.Release();
      }
      // Call the base release function
      base.OnRelease();
    }

    /// <summary>
    /// Gets or sets the currently selected ViewModel.
    /// </summary>
    public IViewModel SelectedViewModel
    {
      get { return this.targetCallingFilteringViewModel; }

      set
      {
        // Setting the same instance again does nothing, so re-selecting the current table neither
        // deactivates and reactivates it nor raises a change notice.
        if (this.targetCallingFilteringViewModel != value)
        {
          // Only deactivate the current view model if we are already active
          if (this.targetCallingFilteringViewModel != null && this.State == ViewModelState.Active)
            this.targetCallingFilteringViewModel.Deactivate();

          // Assign our new value
          this.targetCallingFilteringViewModel = value;

          // Only activate the new view model if we are already active
          if (this.targetCallingFilteringViewModel != null && this.State == ViewModelState.Active)
            this.targetCallingFilteringViewModel.Activate();

          // Notify anyone interested that we are going to change the selected tab view
          this.OnPropertyChanged("SelectedViewModel");
        }
      }
    }

    /// <summary>
    /// Gets or sets the target detection analysis controller.
    /// </summary>
    public ITargetDetectionAnalysisController TargetDetectionAnalysisController
    {
      get { return this.targetDetectionAnalysisController; }

      set
      {
        // The change notice is raised only when a different controller is assigned.
        if (this.targetDetectionAnalysisController != value)
        {
          this.targetDetectionAnalysisController = value;
          this.OnPropertyChanged("TargetDetectionAnalysisController");
        }
      }
    }

    /// <summary>
    /// Gets or sets the TargetDetectionAnalysis data, used to display the data in the appropriate view.
    /// </summary>
    public TargetDetectionAnalysis TargetDetectionAnalysis
    {
      // This value is only stored and handed back; setting it raises no change notice and is not
      // passed to the tables.
      get { return this.analysisData; }

      set
      {
        this.analysisData = value;
      }
    }

    /// <summary>
    /// Gets the available results table items
    /// </summary>
    public ObservableCollection<IResultsTablesViewModelBase> ResultsTablesItems
    {
      get { return this.resultsTablesItems; }
    }
  }
}

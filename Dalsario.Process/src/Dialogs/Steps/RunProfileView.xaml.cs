namespace Dalsario.Process.Dialogs.Steps
{
  using System.Diagnostics.CodeAnalysis;
  using System.Windows;

  using Ralsatra.ApplicationFramework.Presentation.MVVM;
  using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
  using Dalsario.Infrastructure.Interfaces;

  /// <summary>
  ///   The run profile view.
  /// </summary>
  [RalsatraExcludeFromCodeCoverage(
    "UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
  public partial class RunProfileView : MitavikViewBase, IRunProfileView
  {
    #region Constructors and Destructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="RunProfileView" /> class.
    /// </summary>
    public RunProfileView()
    {
      this.InitializeComponent();
    }
    #endregion

    #region Methods

    /// <summary>
    /// Focuses the edit channels button once loaded.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">Event arguments.</param>
    private void RunProfileView_Loaded(object sender, RoutedEventArgs e)
    {
      // Runs on every Loaded event, so the edit channels button receives focus each time the view
      // is loaded into the tree, not only the first time.
      this.EditChannelsButton.Focus();
    }
    #endregion
  }
}

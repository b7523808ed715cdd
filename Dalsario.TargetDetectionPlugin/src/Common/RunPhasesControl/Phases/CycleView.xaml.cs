using System.Windows.Controls;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Controls.RunPhaseControl.Phases;



namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
  /// <summary>
  /// Interaction logic for CycleView.xaml
  /// </summary>
  [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Taylor", ApprovedOn = "2016-02-10")]
  public partial class CycleView : ICycleView
  {
    #region Constructors and Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CycleView"/> class.
    /// </summary>
    public CycleView()
    {
      // Loads the XAML markup; the view has no further logic, so all behaviour lives in the bound
      // view model.
      this.InitializeComponent();
    }

    #endregion
  }
}

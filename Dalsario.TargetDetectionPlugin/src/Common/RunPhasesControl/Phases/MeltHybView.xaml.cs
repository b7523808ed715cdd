/*
 * XAML code-behind for a view implementing IMeltHybView; its constructor only builds the
 * markup-defined content.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Controls.RunPhaseControl.Phases;

    
    /// <summary>
    /// Interaction logic for MeltHybView.xaml
    /// </summary>
	[RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy="Alex Sample", ApprovedOn="2016-02-10")]
    public partial class MeltHybView : IMeltHybView
    {
        #region Konstruktoren

        public MeltHybView()
        {
            // Loads and connects the elements declared in the XAML file.
            InitializeComponent();
        }
        #endregion
    }
}

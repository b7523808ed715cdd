/*
 * Code-behind of the sample import dialog view, which adds no logic of its own beyond loading its
 * XAML-defined content.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// Interaction logic for ImportSamplesView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Smith", ApprovedOn = "2016-02-10")]
    public partial class ImportSamplesView : MitavikViewBase, IImportSamplesView
    {
        public ImportSamplesView()
        {
            // Loads the markup into this view; without this call the dialog would open empty.
            this.InitializeComponent();
        }
    }
}

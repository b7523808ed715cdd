/*
 * Code-behind for the import dialog view. Its constructor only loads the XAML markup through
 * InitializeComponent, and the class holds no logic of its own.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class ImportSmpFileView : MitavikViewBase, IImportSmpFileView
    {
        public ImportSmpFileView()
        {
            this.InitializeComponent();
        }
    }
}

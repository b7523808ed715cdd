namespace Dalsario.Device.Dialogs
{
    using System.Windows.Controls;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// Interaction logic for CyclerPreviewView.xaml.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class CyclerPreviewView : ICyclerPreviewView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CyclerPreviewView" /> class.
        /// </summary>
        public CyclerPreviewView()
        {
            // Loads the XAML-defined content, including btnCyclerRepresentation; the named button
            // is null until this call runs, so nothing may touch it earlier.
            this.InitializeComponent();
        }
    }
}

using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using System.Windows;

namespace  Dalsario.TargetDetectionPlugin.Wizard
{
    /// <summary>
    /// ViewWizard xaml implemenation
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Example", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionModalForWizardView : MitavikViewBase, ITargetDetectionModalForWizardView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionModalForWizardView" /> class.
        /// </summary>
        public TargetDetectionModalForWizardView()
        {
            // The view holds only an empty grid, so construction just loads the XAML.
            this.InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF view that builds on MitavikViewBase and is exposed through
 * IAcquisitionsView.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Controls.RunPhaseControl
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Sample", ApprovedOn = "2016-02-10")]
    public partial class AcquisitionsView : MitavikViewBase, IAcquisitionsView
    {
        public AcquisitionsView() : base()
        {
            // Loads the XAML-defined layout; nothing else runs at construction.
            this.InitializeComponent();
        }

    }
}

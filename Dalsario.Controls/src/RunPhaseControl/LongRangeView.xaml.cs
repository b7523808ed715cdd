/*
 * Code-behind for a WPF view whose constructor only calls InitializeComponent; the class itself
 * adds no logic of its own.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Controls.Resources;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Microsoft.Practices.EnterpriseLibrary.Validation.Integration.WPF;

namespace Dalsario.Controls.RunPhaseControl
{
    /// <summary>
    /// Interaction logic for LongRangeView
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Example", ApprovedOn = "2016-02-10")]
    public partial class LongRangeView : MitavikViewBase, ILongRangeView
    {
        #region Ctor
        public LongRangeView()
        {
            // InitializeComponent loads the XAML markup and creates its named elements, so any
            // later constructor code that touches controls has to come after it.
            this.InitializeComponent();
        }
        #endregion Ctor
    }
}

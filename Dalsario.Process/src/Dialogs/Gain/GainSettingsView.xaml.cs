/*
 * Code-behind for a WPF user control that derives from MitavikViewBase and implements
 * IGainSettingsView, whose constructor calls ErrorService.SuppressHtmlTag and then builds its
 * XAML-defined content.
 */
namespace Dalsario.Process.Dialogs.Gain
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;

    using Ralsatra.Theme.Controls;

    using Dalsario.ExternalInterfaces.Exceptions;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Process.Dialogs.Gain;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    #endregion
    /// <summary>
    /// This is the Gain Settings Wizard UserControl
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Sample", ApprovedOn = "2016-02-10")]
    public partial class GainSettingsView : MitavikViewBase, IGainSettingsView
    {
        #region Constructors/Destructors

        /// <summary>
        /// Creates an instance of the GainSettingsView class.
        /// </summary>
        public GainSettingsView()
        {
            // This call runs before InitializeComponent, so it happens ahead of loading the
            // control's XAML content.
            ErrorService.SuppressHtmlTag();

            // Loads the markup from the matching XAML file and connects its named elements to this
            // partial class.
            this.InitializeComponent();
        }
        #endregion
    }
}

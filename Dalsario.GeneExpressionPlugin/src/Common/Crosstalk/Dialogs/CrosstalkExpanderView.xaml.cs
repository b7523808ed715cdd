/*
 * Code-behind for the crosstalk expander view. It builds the view's XAML content and, on a
 * mouse-button press over the view, moves keyboard focus to the settings button.
 */
#region Namespaces

using System.Windows.Input;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

#endregion

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    /// <summary>
    /// Interaction logic for CrosstalkExpanderView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class CrosstalkExpanderView : MitavikViewBase, ICrosstalkExpanderView
    {
        #region Constructor

        public CrosstalkExpanderView()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Events - UI

        /// <summary>
        /// Focusing SettingsButton takes keyboard focus away from whichever control held it, for
        /// any press whose event reaches this handler.
        /// </summary>
        private void CrosstalkExpanderView_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            
                SettingsButton.Focus();
        }

        #endregion
    }
}

 /*
  * Code-behind for the crosstalk expander view: the constructor loads the view's XAML content, and
  * the mouse-down handler gives keyboard focus to the crosstalk settings button.
  */
 using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;


namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
	[RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
	public partial class CrosstalkExpanderView : ICrosstalkExpanderView
	{
		public CrosstalkExpanderView()
		{
			InitializeComponent();
		}

		private void CrosstalkExpanderView_OnMouseDown(object sender, MouseButtonEventArgs e)
		{
			CrossTalkSettingsButton.Focus();
		}
	}
}

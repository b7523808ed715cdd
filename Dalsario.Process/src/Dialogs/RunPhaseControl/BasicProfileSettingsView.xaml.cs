/*
 * Code-behind for a WPF view that, after selection changes, re-aligns its rotor combo box with the
 * view model's selected carrier type.
 */
namespace Dalsario.Process.Dialogs.RunPhaseControl
{
	using System.Windows;
	using System.Windows.Controls;
	using Ralsatra.ApplicationFramework.Presentation.MVVM;
	using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

	[RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
	public partial class BasicProfileSettingsView : MitavikViewBase, IBasicProfileSettingsView
	{
		public BasicProfileSettingsView()
		{
			this.InitializeComponent();
		}

		private void CmbRotors_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// This runs only when an item was added and it is not the combo's current
			// SelectedItem.
			if ((e.AddedItems.Count > 0) && (e.AddedItems[0] != this.CmbRotors.SelectedItem))
			{
				this.CmbRotors.SelectedValue = this.CmbRotors.SelectedItem;

				var viewModel = this.ViewModel as BasicProfileSettingsViewModel;

				// If the carrier type is not in Carriers, IndexOf returns -1, which clears the
				// selection.
				this.CmbRotors.SelectedIndex = viewModel.Carriers.IndexOf(
					viewModel.SelectedCarrierType);
			}
		}
	}
}

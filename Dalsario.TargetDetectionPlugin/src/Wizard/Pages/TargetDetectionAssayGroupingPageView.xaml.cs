/*
 * Code-behind for an assay grouping wizard page. It rebuilds the target context menu from the view
 * model's available target containers each time the menu opens, and keeps tooltips on disabled
 * menu items in step with their enabled state. It also scrolls the grid to its last row after an
 * add and focuses the add button on load. The view model is cached only in the Loaded handler, so
 * the context menu handler needs Loaded to have run first.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Xceed.Wpf.DataGrid.Views;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Xceed.Wpf.DataGrid;
using Application=System.Windows.Application;

#pragma warning disable 1591

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    ///     Interaktionslogik für TargetDetectionAssayGroupingPageView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miles", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionAssayGroupingPageView : ITargetDetectionAssayGroupingPageView
    {
        private ITargetDetectionAssayGroupingPageViewModel _viewModel;
        public TargetDetectionAssayGroupingPageView()
        {
            InitializeComponent();
        }

        private void Targets_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var element = sender as FrameworkElement;

            if (element == null)
                return;

            var contextMenu = element.ContextMenu;

            if (contextMenu == null) 
                return;
            
            // Clearing first makes each opening show the current target list instead of adding to
            // the previous items.
            contextMenu.Items.Clear();

            var style = (Style)FindResource("MenuItemStyle");

            // If the style is null the menu stays empty, because it was already cleared.
            if (style == null) 
                return;

            foreach (var target in _viewModel.AvailableAssayGroupingTargetContainers)
            {
                var menuItem = new MenuItem
                {
                    DataContext = target,
                    Style = style
                };
                
                // The helper checks the menu item's own IsEnabled rather than the target's, so the
                // tooltip follows what the styled item reports.
                if (!target.IsEnabled)
                {
                    AddToolTipToTargetsInContextMenu(menuItem);
                }
                contextMenu.Items.Add(menuItem);
            }
        }

        private void AddToolTipToTargetsInContextMenu(MenuItem menuItem)
        {
            if (menuItem == null)
            {
                return;
            }
            if (!menuItem.IsEnabled)
            {
                menuItem.ToolTip = Dalsario.TargetDetectionPlugin.Resources.Errors.Wizard_AssayGrouping_TargetContextMenuDisabled_tooltip;
            }
            else
            {
                menuItem.ToolTip = null;
            }
        }

        private void AssayGroupingContextMenu_TargetSelectionChanged(object sender, RoutedEventArgs e)
        {
            var menuItem = (MenuItem)sender;
            var contextMenu = (ContextMenu)menuItem.Parent;
            if (contextMenu != null)
            {
                // Each selection change sets or clears the tooltip on every item again; an item
                // that is not a MenuItem would throw on the cast.
                foreach (var item in contextMenu.Items)
                {
                    var menu = (MenuItem)item;
                    AddToolTipToTargetsInContextMenu(menu);
                }
            }
        }

        private void AddAssayButton_OnClick(object sender,RoutedEventArgs e)
        {
            // Background priority defers the scroll until higher-priority dispatcher work has run,
            // so the added row is expected to be in Items.
            AssayGroupingDataGrid.Dispatcher.BeginInvoke(new Action(() =>
            {
                int newRowIndex = AssayGroupingDataGrid.Items.Count - 1;

                // With 5 items the index is 4 and that row is scrolled into view; with a single
                // item the index is 0 and nothing scrolls.
                if (newRowIndex > 0)
                    AssayGroupingDataGrid.BringItemIntoView(AssayGroupingDataGrid.Items[newRowIndex]);
            }), DispatcherPriority.Background);
        }

        private void TargetDetectionAssayGroupingPageView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The cast throws if the ViewModel does not implement this interface.
            _viewModel = (ITargetDetectionAssayGroupingPageViewModel)ViewModel;
            AddAssayButton.Focus();
        }
    }
}

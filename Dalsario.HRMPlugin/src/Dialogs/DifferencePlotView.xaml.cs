/*
 * Code-behind that keeps the curve control's zoom, panning and auto-scale flags in step with
 * view-model requests and context-menu zooms. It also fits a toolbar to its width. On each size
 * change, every toolbar item is shown, widths including margins are summed, and the items from the
 * first one that does not fit to the end are collapsed. The overflow menu then shows only the
 * entries at those positions, which relies on the submenu entries being in the same order as the
 * toolbar items.
 */
namespace Dalsario.HRMPlugin.Dialogs
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using Controls;
  using Ralsatra.ApplicationFramework.Presentation.MVVM;
  using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
  using Dalsario.TargetDetectionPlugin.Common.Extensions;

  /// <summary>
  /// Interaction logic for DifferencePlotView.xaml
  /// </summary>
  [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Reviewer", ApprovedOn = "2016-02-10")]
  public partial class DifferencePlotView : IDifferencePlotView
  {
    /// <summary>
    /// Stays null if the attached view model is not a DifferencePlotViewModel; then the zoom and
    /// auto-scale requests are never wired.
    /// </summary>
    private DifferencePlotViewModel viewModel;

    public DifferencePlotView()
    {
      this.InitializeComponent();
      this.curveControl.ZoomedOnContextMenu += new RoutedEventHandler(this.OnZoomedOnContextMenu);
      this.curveControl.IsZoomedIn = true;
    }

    private void ViewModelResetZoomRequested(object sender, EventArgs e)
    {
      // Reset leaves the plot unzoomed, with panning off and auto-scale on.
      this.curveControl.ResetZoom();
      this.curveControl.IsZoomedIn = false;

      CurveControl.SetPanningEnabled(this.curveControl, false);
      CurveControl.SetAutoScaleEnabled(this.curveControl, true);
    }

    private void ViewModelAutoScaleRequested(object sender, EventArgs e)
    {
      // The opposite of a reset: flagged zoomed in, with panning and auto-scale both off.
      this.curveControl.AutoScale();
      this.curveControl.IsZoomedIn = true;

      CurveControl.SetPanningEnabled(this.curveControl, false);
      CurveControl.SetAutoScaleEnabled(this.curveControl, false);
    }

    private void OnZoomedOnContextMenu(object sender, RoutedEventArgs routedEventArgs)
    {
      // A context-menu zoom turns both panning and auto-scale on.
      CurveControl.SetPanningEnabled(this.curveControl, true);
      CurveControl.SetAutoScaleEnabled(this.curveControl, true);
    }

    private void MenuButtonOnClick(object sender, RoutedEventArgs e)
    {
      var depObj = (DependencyObject)sender;
      // Walks up from the clicked element to its enclosing MenuItem and opens that item's submenu;
      // if there is no such ancestor, nothing happens.
      var menu = depObj.GetParentOfType<MenuItem>();

      if (menu != null)
      {
        menu.IsSubmenuOpen = true;
      }
    }

    private void PluginToolbarOnSizeChanged(object sender, SizeChangedEventArgs e)
    {
      RefreshToolbarItemsVisibility((ContentControl)sender);
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      CurveControl.SetPanningEnabled(this.curveControl, false);
      CurveControl.SetAutoScaleEnabled(this.curveControl, false);
    }

    protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
    {
      base.OnAddAllViewModelHandlers(newViewModel);

      this.viewModel = newViewModel as DifferencePlotViewModel;

      if (this.viewModel != null)
      {
        this.viewModel.AutoScaleRequested += new EventHandler(this.ViewModelAutoScaleRequested);
        this.viewModel.ZoomResetRequested += new EventHandler(this.ViewModelResetZoomRequested);
      }
    }

    private static List<FrameworkElement> GetToolbarItems(Panel panel, out Menu overflowButton)
    {
      List<FrameworkElement> items = new List<FrameworkElement>();

      overflowButton = null;

      foreach (FrameworkElement item in panel.Children.OfType<FrameworkElement>())
      {
        // If several children carry this tag, the last one wins; a tagged child that is not a Menu
        // leaves overflowButton null.
        if ((item.Tag as string) == "ToolbarOverflow")
        {
          overflowButton = item as Menu;
        }
        else
        {
          items.Add(item);
        }

        // Every child, the overflow button included, is made visible so that earlier collapses are
        // undone before the layout is computed again.
        item.Visibility = Visibility.Visible;
      }

      return items;
    }

    private static int IndexOfFirstOutOfSightItem(List<FrameworkElement> items, double availableWidth)
    {
      double totalWidth = 0;

      for (int nIndex = 0; nIndex < items.Count; nIndex++)
      {
        var item = items[nIndex];

        // Example: with 100 available and items 40, 40 and 30 wide, the running totals are 40 and
        // 80, then 80+30=110>100, so index 2 is returned.
        var nextItemWidth = item.ActualWidth + item.Margin.Left + item.Margin.Right;
        if (totalWidth + nextItemWidth > availableWidth)
        {
          // Found the first object which couldn't entirely fit in the container,
          // so save its index as the starting index of the items which will be moved to the overflow menu.
          return nIndex;
        }

        totalWidth += nextItemWidth;
      }

      return -1; // All Items can fit the available space. No need for an overflow menu.
    }

    private static void RefreshOverflowButtonVisibility(int index, Menu overflowButton)
    {
      if (index != -1)
      {
        overflowButton.Visibility = Visibility.Visible;

        // Only the overflow menu's first item is treated as the submenu root, and each of its
        // entries is cast to MenuItem.
        var menuItem = overflowButton.Items[0] as MenuItem;
        if (menuItem != null)
        {
          // Example: index 2 collapses entries 0 and 1, whose buttons are still on the toolbar,
          // and shows entry 2 onward.
          for (int nIndex = 0; nIndex < menuItem.Items.Count; nIndex++)
          {
            ((MenuItem)menuItem.Items[nIndex]).Visibility =
              nIndex < index ? Visibility.Collapsed : Visibility.Visible;
          }
        }
      }
      else
      {
        // Everything fits, so the overflow button is hidden.
        overflowButton.Visibility = Visibility.Collapsed;
      }
    }

    private static void RefreshToolbarItemsVisibility(ContentControl contentControl)
    {
      var panel = contentControl.Content as Panel;

      if (panel != null)
      {
        Menu overflowButton;
        var items = GetToolbarItems(panel, out overflowButton);

        // Space for the overflow button and its margins is always reserved, even when it ends up
        // collapsed.
        var availableWidth = overflowButton != null ?
          contentControl.ActualWidth - overflowButton.ActualWidth - overflowButton.Margin.Left - overflowButton.Margin.Right :
          contentControl.ActualWidth;

        var firstOutOfSight = IndexOfFirstOutOfSightItem(items, availableWidth);

        // Hide out of sight items.
        if (firstOutOfSight != -1)
        {
          // Every item after the first overflow is collapsed, even a smaller later one that would
          // still fit.
          for (int nIndex = firstOutOfSight; nIndex < items.Count; nIndex++)
          {
            items[nIndex].Visibility = Visibility.Collapsed;
          }
        }

        // Hide/show Overflow menu and hide menu entries of items still in sight.
        if (overflowButton != null)
        {
          // Without an overflow button, collapsed items are simply hidden and cannot be reached.
          RefreshOverflowButtonVisibility(firstOutOfSight, overflowButton);
        }
      }
    }
  }
}

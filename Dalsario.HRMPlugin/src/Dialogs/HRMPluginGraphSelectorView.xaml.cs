using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.HRMPlugin.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Utility;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for HRMPluginGraphSelectorView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Miller", ApprovedOn = "2016-02-10")]
    public partial class HRMPluginGraphSelectorView : MitavikViewBase, IHRMPluginGraphSelectorView
    {
        #region Fields

        private DependencyPropertyDescriptor _currentZoomPropertyDescriptor;

        private HRMPluginGraphSelectorViewModel _viewModel;

        [SuppressMessage(
            "Microsoft.Usage",
            "CA2211:NonConstantFieldsShouldNotBeVisible",
            Justification = @"Public DependencyProperty for XAML binding")]
        public static readonly DependencyProperty PluginExtensionToolBarProperty =
            DependencyProperty.Register(
            "PluginExtensionToolBar",
            typeof(FrameworkElement),
            typeof(HRMPluginGraphSelectorView),
            new PropertyMetadata(null));

        #endregion Fields

        #region Properties
        /// <summary>
        /// Provides bindable access to the attached Extension view that is shown next to the plugin canvas
        /// </summary>
        public FrameworkElement PluginExtensionToolBar
        {
            get { return (FrameworkElement)GetValue(PluginExtensionToolBarProperty); }
            set { SetValue(PluginExtensionToolBarProperty, value); }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GraphSelectionView class.
        /// </summary>
        public HRMPluginGraphSelectorView()
        {
            this.InitializeComponent();

            // Zooming from the chart's context menu turns panning and auto-scale back on.
            this.curveControl.ZoomedOnContextMenu += this.OnZoomedOnContextMenu;
            this.curveControl.IsZoomedIn = true;
        }
        #endregion Constructors

        #region EventHandling

        /// <summary>
        /// After a zoom reset the chart counts as not zoomed, panning is off and auto-scale is on.
        /// </summary>
        private void Vm_ResetZoomRequested(object sender, EventArgs e)
        {
            this.curveControl.ResetZoom();
            this.curveControl.IsZoomedIn = false;
            CurveControl.SetPanningEnabled(this.curveControl, false);
            CurveControl.SetAutoScaleEnabled(this.curveControl, true);
        }
        /// <summary>
        /// After auto-scaling the chart counts as zoomed in, and both panning and auto-scale are
        /// off.
        /// </summary>
        private void Vm_AutoScaleRequested(object sender, EventArgs e)
        {
            this.curveControl.AutoScale();
            this.curveControl.IsZoomedIn = true;
            CurveControl.SetPanningEnabled(this.curveControl, false);
            CurveControl.SetAutoScaleEnabled(this.curveControl, false);
        }

        private void OnCurrentZoomChanged(object sender, EventArgs args)
        {
            // A null zoom is not passed on, so the view model keeps the last non-null zoom.
            if (this.curveControl.CurrentZoom != null)
            {
                this._viewModel.SetCurrentZoom(this.curveControl.CurrentZoom);
            }
        }

        private void OnZoomedOnContextMenu(object sender, RoutedEventArgs routedEventArgs)
        {
            CurveControl.SetPanningEnabled(this.curveControl, true);
            CurveControl.SetAutoScaleEnabled(this.curveControl, true);
        }

        private void GraphSelectorView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Below this width the whole view is hidden and button placement is skipped, while the
            // height check below still runs.
            if (this.ActualWidth <= 170) // minimum with of the plugin
            {
                this.Visibility = Visibility.Hidden; // hide the plugin completely, if its to small, so it doesn't look clumpsy.
            }
            else
            {
                this.Visibility = Visibility.Visible;

                // The starting sum reserves the 30-unit overflow menu column, so buttons are
                // hidden early enough to leave room for the "..." menu. For example, with zero
                // margins and a 200-wide view, children stay visible while their running total is
                // at most 200 including those 30.
                double usedSpace = this.grdFirstRow.Margin.Left + this.pnlFirstRow.Margin.Left + this.grdFirstRow.ColumnDefinitions[1].Width.Value;
                bool hasHiddenButtons = false;
                foreach (FrameworkElement child in this.pnlFirstRow.Children.Cast<object>().Select(child => child as FrameworkElement))
                {
                    usedSpace += child.ActualWidth + child.Margin.Left + child.Margin.Right;
                    // The running total only grows, so once one child overflows, every later child
                    // in the row is hidden too. Hidden rather than Collapsed keeps each child's
                    // ActualWidth, so the next resize can measure it again and show it.
                    if (usedSpace <= this.ActualWidth)
                    {
                        child.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        hasHiddenButtons = true;
                        child.Visibility = Visibility.Hidden;
                        this.mnuContextOptions.Visibility = Visibility.Visible;
                    }
                }

                // The second row reserves the same 30 units, read from the first row's menu
                // column.
                usedSpace = this.grdSecondRow.Margin.Left + this.pnlSecondRow.Margin.Left + this.grdFirstRow.ColumnDefinitions[1].Width.Value;
                foreach (FrameworkElement child in this.pnlSecondRow.Children.Cast<object>().Select(child => child as FrameworkElement))
                {
                    usedSpace += child.ActualWidth + child.Margin.Left + child.Margin.Right;
                    if (usedSpace <= this.ActualWidth)
                    {
                        child.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        hasHiddenButtons = true;
                        child.Visibility = Visibility.Hidden;
                        this.mnuContextOptions.Visibility = Visibility.Visible;
                    }
                }

                // The flag covers both rows, so the overflow menu stays visible if either row hid
                // a button.
                if (!hasHiddenButtons)
                {
                    this.mnuContextOptions.Visibility = Visibility.Hidden;
                }
            }

            // At this height or less only the first row remains. The graph is hidden and the
            // second button row is collapsed so it takes no space.
            if (this.ActualHeight <= 115) // one button height
            {
                this.curveControl.Visibility = Visibility.Hidden; // hide the graph, so its fully visible (to avoid clumpsy behaviour)
                this.grdSecondRow.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.curveControl.Visibility = Visibility.Visible;
                this.grdSecondRow.Visibility = Visibility.Visible;
            }
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // The "..." header is a Button inside the header template, so the submenu is opened
            // explicitly from its click.
            this.mnuButton.IsSubmenuOpen = true;
        }

        #endregion EventHandling

        #region Copy to clipboard related stuff

        /// <summary>
        /// Copies an image of the curve graph to the clipboard
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        public void MenuCopyImageToClipboard_Click(object sender, RoutedEventArgs e)
        {
            // The image is sized from this view's actual size, not from the border's size.
            ChartCopyHelper.CopyGraphToClipboard(this.CurveControlWithLegend, this.ActualWidth, this.ActualHeight);
        }

        #endregion Copy to clipboard related stuff

        private void PluginToolbarPlaceholderOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Showing or hiding the extension toolbar changes the first row's width, so the
            // overflow layout is recomputed.
            this.ArrangeContextMenuOptions();
        }

        #region Overrides

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call
        /// <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays
        /// in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // set plugin extension toolbar
            if (this._viewModel.IsPluginExtensionEnabled)
            {
                // The extension view must be a FrameworkElement that holds a resource under the
                // key "PluginToolbar". Otherwise no toolbar is shown.
                FrameworkElement pluginExtensionContainer = this._viewModel.PluginExtensionViewModel.View as FrameworkElement;
                if (pluginExtensionContainer != null)
                {
                    // expect the plugin extension container/view to have a resource called PluginToolBar which is bound to the plugin extension view model
                    var pluginToolBar = pluginExtensionContainer.TryFindResource("PluginToolbar") as FrameworkElement;
                    if (pluginToolBar != null)
                    {
                        // The toolbar gets the extension view model as its DataContext, so its
                        // bindings resolve against that model and not against this view.
                        pluginToolBar.DataContext = this._viewModel.PluginExtensionViewModel;
                        this.PluginExtensionToolBar = pluginToolBar;
                    }
                }
            }
            // The graph starts with panning and auto-scale both off, while IsZoomedIn was already
            // set to true in the constructor.
            CurveControl.SetPanningEnabled(this.curveControl, false);
            CurveControl.SetAutoScaleEnabled(this.curveControl, false);
        }

        /// <summary>
        /// Attaches event handlers when a new view model is attached.
        /// </summary>
        /// <param name="newViewModel">Newly attached view model instance.</param>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);

            // set new view model
            this._viewModel = newViewModel as HRMPluginGraphSelectorViewModel;
            if (this._viewModel != null)
            {
                this._viewModel.AutoScaleRequested += this.Vm_AutoScaleRequested;
                this._viewModel.ZoomResetRequested += this.Vm_ResetZoomRequested;
               
            }
            // A new context menu is created on every attach and replaces the previous one on the
            // border.
            var menu = new ContextMenu();
            this.CurveControlWithLegend.ContextMenu = menu;
            var mnuCopyImageToClipboard = new MenuItem { Header = Labels.CurveView_ContextMenu_CopyImageToClipboard_lbl };
            mnuCopyImageToClipboard.Click += this.MenuCopyImageToClipboard_Click;
            mnuCopyImageToClipboard.Icon = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(IconPaths.Duplicate13_Enabled)), Width = 16, Height = 16 };
            menu.Items.Add(mnuCopyImageToClipboard);

            // CurrentZoom is watched through its property descriptor because no change event is
            // used. AddValueChanged keeps the handler referenced until RemoveValueChanged is
            // called, so the release override has to remove it.
            this._currentZoomPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(CurveVisualizationControl.CurrentZoomProperty, typeof(CurveControl));
            if (this._currentZoomPropertyDescriptor != null)
            {
                this._currentZoomPropertyDescriptor.AddValueChanged(this.curveControl, this.OnCurrentZoomChanged);
            }
        }

        /// <summary>
        /// Releases memory held by event handlers when old view model is being detached.
        /// </summary>
        /// <param name="oldViewModel">Old view model instance.</param>
        /// <remarks>If you are unsure whether to clean up the handlers in this method - don't. WPF will clean them up by itself.
        /// It's a different thing when added event handlers keep a strong reference to the source of the event (typically when the origin
        /// of the event is static). That's the only case where this method becomes mandatory. </remarks>
        protected override void OnReleaseAllViewModelHandlers(IViewModel oldViewModel)
        {
            base.OnReleaseAllViewModelHandlers(oldViewModel);
            // The field is overwritten with the outgoing view model, so the following lines
            // unsubscribe from that instance.
            this._viewModel = oldViewModel as HRMPluginGraphSelectorViewModel;
            if (this._viewModel != null)
            {
                this._viewModel.AutoScaleRequested -= this.Vm_AutoScaleRequested;
                this._viewModel.ZoomResetRequested -= this.Vm_ResetZoomRequested;
                // This must match the AddValueChanged call on the same control and handler, or the
                // view stays referenced.
                this._currentZoomPropertyDescriptor.RemoveValueChanged(this.curveControl, this.OnCurrentZoomChanged);
            }
        }

        #endregion Overrides

        private void ArrangeContextMenuOptions()
        {
            bool hasHiddenButtons = false;
            // While the extension toolbar is visible nothing is rearranged here. The flag stays
            // false, so the overflow menu is hidden.
            if ((this.pluginToolbarPlaceholder.Visibility != Visibility.Visible))
            {
                // A star column's Width.Value is its weight (1 for "*"), so this adds 1 for column
                // 0 and 5 for column 2, not the star column's rendered width.
                double usedSpace = this.grdFirstRow.Margin.Left + this.pnlFirstRow.Margin.Left + this.grdFirstRow.ColumnDefinitions[0].Width.Value + this.grdFirstRow.ColumnDefinitions[2].Width.Value;

                foreach (FrameworkElement child in this.pnlFirstRow.Children.Cast<object>().Select(child => child as FrameworkElement))
                {
                    // StackPanel children are skipped and keep their current visibility.
                    if (!(child is StackPanel))
                    {
                        usedSpace += child.ActualWidth + child.Margin.Left + child.Margin.Right;
                        if (usedSpace <= this.ActualWidth)
                        {
                            child.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            hasHiddenButtons = true;
                            child.Visibility = Visibility.Hidden;
                            this.mnuContextOptions.Visibility = Visibility.Visible;
                        }
                    }
                }

                usedSpace = this.grdSecondRow.Margin.Left + this.pnlSecondRow.Margin.Left + this.grdFirstRow.ColumnDefinitions[1].Width.Value;
                foreach (FrameworkElement child in this.pnlSecondRow.Children.Cast<object>().Select(child => child as FrameworkElement))
                {
                    usedSpace += child.ActualWidth + child.Margin.Left + child.Margin.Right;
                    if (usedSpace <= this.ActualWidth)
                    {
                        child.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        hasHiddenButtons = true;
                        child.Visibility = Visibility.Hidden;
                        this.mnuContextOptions.Visibility = Visibility.Visible;
                    }
                }
            }

            if (!hasHiddenButtons)
            {
                this.mnuContextOptions.Visibility = Visibility.Hidden;
            }
        }
    }
}

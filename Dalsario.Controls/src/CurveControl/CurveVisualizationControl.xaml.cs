namespace Dalsario.Controls.CurveControl
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;
    using System.Windows.Shapes;
    using Dalsario.Infrastructure.Utility;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Dalsario.Controls.CurveControl.CurveHelper;
    using Dalsario.Controls.Resources;

    /// <summary>
    /// This is a control that can visualize curves of type List IDisplayPoint and present the 
    /// user the possibility to zoom into and pan around them using the mouse.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability", 
        "CA1506:AvoidExcessiveClassCoupling", 
        Justification = "DT: DALSARIO-2961.")]
    [ExcludeFromCodeCoverage]
    public partial class CurveVisualizationControl : UserControl, ICurveControl, IWeakEventListener
    {
        #region private Constants

        /// <summary>
        /// Width of Arrow for Target-Header.
        /// </summary>
        private const int ArrowWidth = 1;

        /// <summary>
        /// Value that zooming is limited to.
        /// </summary>
        private const double MinimumLogarithmicUnit = -4d;

        /// <summary>
        /// Name of the threshold primitive.
        /// </summary>
        internal const string ThresholdPrimitiveName = "PART_Threshold";

        /// <summary>
        /// Name of the left threshold primitive.
        /// </summary>
        internal const string LeftThresholdPrimitiveName = "PART_LeftThreshold";
        #endregion

        #region private fields

        /// <summary>
        /// Clipping geometry of the plot area.
        /// </summary>
        private readonly PathGeometry clipPath;

        /// <summary>
        /// Transformation from real values to the plot area.
        /// </summary>
        private readonly MatrixTransform chartTransformMatrix = new MatrixTransform();

        /// <summary>
        /// Calculates pan and zoom.
        /// </summary>
        private readonly PanZoomCalculator panZoomCalculator = new PanZoomCalculator();

        /// <summary>
        /// The primitives of the displayed curves.
        /// </summary>
        private readonly ConcurrentDictionary<CurveData, CurvePrimitive> curvePrimitives = new ConcurrentDictionary<CurveData, CurvePrimitive>();

        /// <summary>
        /// Pre created Cursor to perform faster changes.        
        /// </summary>
        private readonly Cursor cursorPanninghidden;

        /// <summary>
        /// Pre created Cursor to perform faster changes.        
        /// </summary>
        private readonly Cursor cursorPanning;

        /// <summary>
        /// Pre created Cursor to perform faster changes.        
        /// </summary>
        private readonly Cursor cursorNormal;

        /// <summary>
        /// Clipping rectangle to prevent drawing outside the plot area.        
        /// </summary>
        private readonly Rectangle clipForOverlay;

        /// <summary>
        /// Holds the minimum y value before switching to logarithmic scale.
        /// </summary>
        private double lastUnzoomedMaximumY;

        /// <summary>
        /// Desired grid line spacing. Actually a member variable here is not strictly required, but it makes life alot easier.
        /// Default value is (75,100).
        /// </summary>
        private Point optimalGridLineSpacingInPixels;

        /// <summary>
        /// Use this cursor to switch between zoom and pan mode.
        /// </summary>
        private Cursor currentCursor;

        /// <summary>
        /// Holds the last relative position where the control was visualized.
        /// </summary>
        private Point lastCanvasRelativePosition;

        /// <summary>
        /// Holds the start point of the available value range.
        /// </summary>
        private Point minimumRenderCaculatedValueInAllCurves;

        /// <summary>
        /// Holds the start point of the zoom range.
        /// </summary>
        private Point minimumDisplayedValue;

        /// <summary>
        /// Holds the end point of the available value range.
        /// </summary>
        private Point maximumRanderCalculatedValueInAllCurves;

        /// <summary>
        /// Holds the end point of the zoom range.
        /// </summary>
        private Point maximumDisplayedValue;

        /// <summary>
        /// Holds the start point of the value range as it was set.
        /// </summary>
        private Point originalMinimumValue;

        /// <summary>
        /// Holds the current pan.
        /// </summary>
        private Point currentPan;

        /// <summary>
        /// Holds the current zoom.
        /// </summary>
        private Point currentPanZoom;

        /// <summary>
        /// This field keeps last zooming style of user.
        /// This member can be use on future usage to set the usage mode.
        /// </summary>
        private ZoomingStyle zoomingStyle;

        /// <summary>
        /// This variable memorizes if the mouse is currently inside the client area of the control.
        /// </summary>
        private bool mouseInside;

        /// <summary>
        /// This variable memorizes if the viewing area is inversed (so (0,0) is on top right).
        /// </summary>
        private bool inverseViewingArea;

        /// <summary>
        /// This variable memorizes the actual zoom range.
        /// </summary>
        private Rect zoomRange;

        /// <summary>
        /// This variable stores a highlighted curve (as white, slightly transparent curve bellow the real curve).
        /// </summary>
        private ChartPrimitive highlightedCurve;

        /// <summary>
        /// This variable stores a highlighted threshold line (as white, slightly transparent curve bellow the real curve).
        /// </summary>
        private ChartPrimitive highlightedThresholdLine;

        /// <summary>
        /// Temporarily stores the starting point for the mouse based zooming.
        /// </summary>
        private Point mouseBasedZoomStart;

        /// <summary>
        /// Temporarily stores the ending point for the mouse based zooming.
        /// </summary>
        private Point mouseBasedZoomEnd;

        /// <summary>
        /// Tells, if the user is currently zooming with the mouse (doesn't matter if pan and zoom range are updated correctly).
        /// </summary>
        private bool zoomingIsInProgress;

        /// <summary>
        /// Tells, if the panning mode was enabled through the zoom control.
        /// </summary>
        private bool panningModeEnabledThroughZoomControl;

        /// <summary>
        /// Tells, if the zoom is being reset right now.
        /// </summary>
        private bool resetModeActive;

        /// <summary>
        /// The border thickness of the chart.
        /// </summary>
        private double skbaselinewidth;

        /// <summary>
        /// Tells whether a change of the current zoom shall be applied to the view
        /// (false while the zoom is set internally).
        /// </summary>
        private bool isInitializingZoomRange;
        #endregion

        #region public events

        /// <summary>
        /// The routed event that is fired if the zoom area is changed via the context menu.
        /// </summary>
        public static readonly RoutedEvent ZoomedOnContextMenuEvent;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static CurveVisualizationControl()
        {
            ZoomedOnContextMenuEvent = EventManager.RegisterRoutedEvent("ZoomedOnContextMenu", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CurveVisualizationControl));
        }

        /// <summary>
        /// This event will be fired if the zoom area is changed.
        /// </summary>
        public event RoutedEventHandler ZoomedOnContextMenu
        {
            add
            {
                this.AddHandler(ZoomedOnContextMenuEvent, value);
            }

            remove
            {
                this.RemoveHandler(ZoomedOnContextMenuEvent, value);
            }
        }
        #endregion

        #region public props

        #region ActivePrimitive

        /// <summary>
        /// Gets or sets the active ChartPrimitive.
        /// </summary>
        public ChartPrimitive ActivePrimitive { get; protected set; }
        #endregion

        #region public methods

        /// <summary>
        /// Set ActivePrimitive to our control.
        /// </summary>
        /// <param name="primitive"> ChartPrimitive which will be set. </param>
        public void SetActivePrimitive(ChartPrimitive primitive)
        {
            this.RemoveHighlightedLinePrimitive();

            this.ActivePrimitive = primitive;
            // The active primitive's cursor is shown while it is active. Reset restores the mode
            // cursor.
            this.Cursor = this.ActivePrimitive.Cursor;
        }

        /// <summary>
        /// Reset ActivePrimitive to our control.
        /// </summary>
        /// <param name="primitive"> ChartPrimitive will be release. </param>
        public void ResetActivePrimitive(ChartPrimitive primitive)
        {
            this.RemoveHighlightedLinePrimitive();

            this.ActivePrimitive = null;
            this.Cursor = this.currentCursor;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Resets the current pan and zoom.
        /// </summary>
        private void ResetCurrentPanZoom()
        {
            this.currentPan = new Point(0, 0);
            this.currentPanZoom = new Point(1, 1);
        }

        /// <summary>
        /// Removes the highlighting of a line primitive.
        /// </summary>
        private void RemoveHighlightedLinePrimitive()
        {
            // Only line highlights are removed here. A curve glow is removed by the curve's own
            // mouse leave.
            if (this.highlightedCurve is LinePrimitive)
            {
                this.clippedPlotCanvas.Children.Remove(this.highlightedCurve);
                this.highlightedCurve = null;
            }
        }

        /// <summary>
        /// Copies the chart as image to the clipboard.
        /// </summary>
        /// <param name="sender"> for Event handling </param>
        /// <param name="e">Routed Event Arguments for Event handling</param>
        public void MenuCopyImageToClipboard_Click(object sender, RoutedEventArgs e)
        {
            ChartCopyHelper.CopyGraphToClipboard(this, this.ActualWidth, this.ActualHeight);
        }

        /// <summary>
        /// Removes the rubber band control on the ContextMenu deactivation.
        /// </summary>
        /// <param name="sender">The ContextMenu.</param>
        /// <param name="e">The RoutedEventArgs.</param>
        private void RubberbandContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            // If a new band is already being drawn when the menu closes, the rectangle is kept.
            if (!this.zoomingIsInProgress)
            {
                this.overlayCanvas.Children.Remove(this.clipForOverlay);
            }
        }

        /// <summary>
        /// Rubber band zoom implementation.
        /// </summary>
        /// <param name="sender"> for Event handling </param>
        /// <param name="e">Routed Event Arguments for Event handling</param>
        public void MenuItemZoom_Click(object sender, RoutedEventArgs e)
        {
            // Without a zoom, the base range is the full value range set through ValueRangeMin and
            // ValueRangeMax.
            if (!this.IsZoomedIn)
            {
                this.zoomRange = new Rect(this.minimumRenderCaculatedValueInAllCurves, this.maximumRanderCalculatedValueInAllCurves);
            }

            this.overlayCanvas.Children.Remove(this.clipForOverlay);

            // The band corners are in canvas pixels, as captured by the mouse handlers.
            this.panZoomCalculator.RubberbandZoom(this.mouseBasedZoomStart, this.mouseBasedZoomEnd);
            // The flag is cleared so that CurrentZoom only reports the band zoom and does not
            // apply it a second time.
            this.isInitializingZoomRange = false;

            this.CurrentZoom = new Tuple<Point, Point>(this.minimumDisplayedValue, this.maximumDisplayedValue);
            this.IsZoomedIn = true;

            var arg = new RoutedEventArgs(ZoomedOnContextMenuEvent);
            this.RaiseEvent(arg);
        }

        /// <summary>
        /// Add more curves on inside rubber band.
        /// </summary>
        /// <param name="sender"> for Event handling </param>
        /// <param name="e">Routed Event Arguments for Event handling</param>
        public void MenuItemSelect_Click(object sender, RoutedEventArgs e)
        {
            this.overlayCanvas.Children.Remove(this.clipForOverlay);

            this.SelectedCurves = this.GetInstersectingCurves(this.mouseBasedZoomStart, this.mouseBasedZoomEnd).ToList();
        }

        /// <summary>
        /// Removed slected curves inside rubber band.
        /// </summary>
        /// <param name="sender"> for Event handling </param>
        /// <param name="e">Routed Event Arguments for Event handling</param>
        public void MenuItemDeselect_Click(object sender, RoutedEventArgs e)
        {
            this.overlayCanvas.Children.Remove(this.clipForOverlay);

            System.Collections.Generic.IEnumerable<ChartData> intersectingCurves =
                this.GetInstersectingCurves(this.mouseBasedZoomStart, this.mouseBasedZoomEnd);

            // Curves not hit by the band form the new selection. This replaces the selection and
            // does not remove from it.
            List<ChartData> newSelectedCurves = Curves.Cast<ChartData>().Where(item => !intersectingCurves.Contains(item)).ToList();

            this.SelectedCurves = newSelectedCurves;
        }

        /// <summary>
        /// Calculate the intersecting curves and return them.
        /// </summary>
        /// <param name="p1">Starting point.</param>
        /// <param name="p2">End point.</param>
        /// <returns>the intersecting curves.</returns>
        private IEnumerable<ChartData> GetInstersectingCurves(Point p1, Point p2)
        {
            var intersectingChartPrimitives = new List<ChartPrimitive>();

            var chartPrimitiveSelectorRectangle = new Rect(p1, p2);
            // The band rectangle is in clippedPlotCanvas coordinates, the same space used for the
            // mouse positions.
            var chartPrimitiveSelector = new GeometryHitTestParameters(new RectangleGeometry(chartPrimitiveSelectorRectangle));

            VisualTreeHelper.HitTest(this.clippedPlotCanvas, null, res =>
            {
                if (res.VisualHit is ChartPrimitive)
                {
                    intersectingChartPrimitives.Add(res.VisualHit as ChartPrimitive);
                }

                return HitTestResultBehavior.Continue;
            }, chartPrimitiveSelector);

            // Hit visuals are mapped back to their curves by reference, so thresholds and
            // highlight copies are ignored.
            var intersectingCurves = this.curvePrimitives
                .SelectMany(kvCurve => intersectingChartPrimitives, (kvCurve, icp) => new { kvCurve, icp })
                .Where(a => a.kvCurve.Value == a.icp)
                .Select(a => (ChartData)a.kvCurve.Key)
                .ToList();

            return intersectingCurves;
        }

        /// <summary>
        /// Close contenxtMenu and didn't do anything.
        /// </summary>
        /// <param name="sender"> for Event handling </param>
        /// <param name="e">Routed Event Arguments for Event handling</param>
        public void MenuItemCancel_Click(object sender, RoutedEventArgs e)
        {
            this.overlayCanvas.Children.Remove(this.clipForOverlay);
        }

        private static void MenuItemDeselect_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            // A new image is created on each state change, because a WPF element can have only one
            // parent at a time.
            var enabledIcon = new Image { Source = new BitmapImage(new Uri(IconPaths.Curves_Deselect_Enabled)), Width = 16, Height = 16 };
            var disabledIcon = new Image { Source = new BitmapImage(new Uri(IconPaths.Curves_Deselect_Disabled)), Width = 16, Height = 16 };

            menuItem.Icon = menuItem.IsEnabled ? enabledIcon : disabledIcon;
        }

        private static void MenuItemSelect_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            var enabledIcon = new Image { Source = new BitmapImage(new Uri(IconPaths.Curves_Select_Enabled)), Width = 16, Height = 16 };
            var disabledIcon = new Image { Source = new BitmapImage(new Uri(IconPaths.Curves_Select_Disabled)), Width = 16, Height = 16 };

            menuItem.Icon = menuItem.IsEnabled ? enabledIcon : disabledIcon;
        }

        private static void MenuItemZoom_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }

            var enabledIcon = new Image { Source = new BitmapImage(new Uri(IconPaths.Curves_Zoom_Enabled)), Width = 16, Height = 16 };
            var disabledIcon = new Image { Source = new BitmapImage(new Uri(IconPaths.Curves_Zoom_Disabled)), Width = 16, Height = 16 };

            menuItem.Icon = menuItem.IsEnabled ? enabledIcon : disabledIcon;
        }
        #endregion

        #region Mouse events

        #region Pan/Zoom Mouse events

        /// <summary>
        /// If the mouse leaves the visible area of the control, no treshold shall be shown.
        /// </summary>
        /// <param name="sender">Sender CurveVisualizationControl.</param>
        /// <param name="e">Mouse argumenst.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Controls.TextBlock.set_Text(System.String)", Justification = "RV: Globalization not required for controls name.")]
        private void CurveVisualizationControl_MouseLeave(object sender, MouseEventArgs e)
        {
            this.mouseInside = false;

            this.YPositionTextBox.Text = string.Empty;
            this.XPositionTextBox.Text = string.Empty;

            this.SetValue(CurrentXAxisPositionPropertyKey, 0.0);
            this.SetValue(CurrentYAxisPositionPropertyKey, 0.0);
        }

        /// <summary>
        /// Defines, if the cursor is hovering over the control right now.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Mouse argumenst.</param>
        private void CurveVisualizationControl_MouseEnter(object sender, MouseEventArgs e)
        {
            this.mouseInside = true;
        }

        /// <summary>
        /// While panning the focus can get lost, stop panning for this reason.
        /// </summary>
        /// <param name="sender">ClippedPlotCanvas.</param>
        /// <param name="e">Mouse argumenst.</param>
        private void CurveVisualizationControl_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Capture can be lost, for example through focus changes. Every mode is ended so that
            // no drag stays half-active.
            if (this.panZoomCalculator.IsInPanningMode())
            {
                this.StopPanning();
            }

            this.panZoomCalculator.StopZooming();
            this.zoomingIsInProgress = false;
            this.Cursor = this.currentCursor;
        }

        /// <summary>
        /// This method calculates the mouse position inside the control (if the Thershold is used).
        /// </summary>
        /// <param name="sender">Sender CurveVisualizationControl.</param>
        /// <param name="e">Mouse argumenst.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Controls.TextBlock.set_Text(System.String)", Justification = "RV: Globalization not required for controls name.")]
        private void CurveVisualizationControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Canvas-relative position, before the flip transform. The rubber band and the
            // readouts use this. The pan and zoom calculator receives the un-flipped point.
            this.lastCanvasRelativePosition = e.GetPosition(this.clippedPlotCanvas);

            GeneralTransform gt = this.clippedPlotCanvas.RenderTransform.Inverse;

            if (this.panZoomCalculator.IsInPanningMode() || this.panZoomCalculator.IsInZoomingMode() || this.zoomingIsInProgress)
            {
                if (gt != null)
                {
                    this.panZoomCalculator.MouseMoved(gt.Transform(this.lastCanvasRelativePosition));
                }
            }

            if (this.mouseInside)
            {
                // The bounds come from textCanvas, which shares its grid cell with
                // clippedPlotCanvas and so has the same size.
                if (this.lastCanvasRelativePosition.Y < 0 || this.lastCanvasRelativePosition.Y > this.textCanvas.ActualHeight
                    || this.lastCanvasRelativePosition.X < 0 || this.lastCanvasRelativePosition.X > this.textCanvas.ActualWidth)
                {
                    // do not show mouse movement if out of bounds
                    this.YPositionTextBox.Text = string.Empty;
                    this.XPositionTextBox.Text = string.Empty;

                    this.SetValue(CurrentXAxisPositionPropertyKey, 0.0);
                    this.SetValue(CurrentYAxisPositionPropertyKey, 0.0);
                }
                else
                {
                    // Inverts the value-to-pixel matrix to show data values. When the matrix is
                    // singular, the inverse is null and the readouts keep their last text.
                    GeneralTransform invGt = this.chartTransformMatrix.Inverse;

                    if (invGt != null)
                    {
                        Point transformedPoint = invGt.Transform(this.lastCanvasRelativePosition);

                        this.YPositionTextBox.Text = transformedPoint.Y.ToString(CultureInfo.CurrentCulture);
                        this.XPositionTextBox.Text = transformedPoint.X.ToString(CultureInfo.CurrentCulture);

                        this.SetValue(CurrentXAxisPositionPropertyKey, transformedPoint.X);
                        this.SetValue(CurrentYAxisPositionPropertyKey, transformedPoint.Y);
                    }
                }
            }

            if (this.zoomingIsInProgress)
            {
                // The rubber band end is clamped to the plot area, so the selection never extends
                // past the edges even while the mouse is outside.
                double newX = Math.Min(Math.Max(this.lastCanvasRelativePosition.X, 0), this.clippedPlotCanvas.ActualWidth);
                double newY = Math.Min(Math.Max(this.lastCanvasRelativePosition.Y, 0), this.clippedPlotCanvas.ActualHeight);

                var adjustedMousePosition = new Point(newX, newY);

                // Width, height and top-left corner are normalised, so dragging in any direction
                // yields a rectangle with a positive size.
                var actWidth = Math.Abs(this.mouseBasedZoomStart.X - adjustedMousePosition.X);
                var actHeight = Math.Abs(this.mouseBasedZoomStart.Y - adjustedMousePosition.Y);

                var actX = Math.Min(this.mouseBasedZoomStart.X, adjustedMousePosition.X);
                var actY = Math.Min(this.mouseBasedZoomStart.Y, adjustedMousePosition.Y);

                this.mouseBasedZoomEnd = adjustedMousePosition;

                // Update the clipping rectangle
                this.clipForOverlay.Width = actWidth;
                this.clipForOverlay.Height = actHeight;

                Canvas.SetLeft(this.clipForOverlay, actX);
                Canvas.SetTop(this.clipForOverlay, actY);
            }
        }
        #endregion

        #region MouseLeftButton events

        /// <summary>
        /// Called when Left Mouse Button is released.
        /// </summary>
        /// <param name="sender"> for Event handling</param>
        /// <param name="e">Mouse Button Event Arguments for Event handling</param>
        private void CurveVisualizationControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.ActivePrimitive != null)
            {
                this.ActivePrimitive.OnMouseLeftButtonUp(sender, e);
            }

            if (this.panZoomCalculator.IsInPanningMode())
            {
                this.StopPanning();
#pragma warning disable RS_NO_NULL // Suppressing this rule here since in a LeftButtonUp event we explicitly want to release the capture.
                Mouse.Capture(null);
#pragma warning restore RS_NO_NULL
            }
            else if (this.zoomingIsInProgress)
            {
#pragma warning disable RS_NO_NULL // Suppressing this rule here since in a LeftButtonUp event we explicitly want to release the capture.
                Mouse.Capture(null);
#pragma warning restore RS_NO_NULL
                this.zoomingIsInProgress = false;
                // A drag of at least 1 pixel in both directions opens the rubber band menu. The
                // band stays visible until a menu item or the menu close removes it.
                if (Math.Abs(this.mouseBasedZoomStart.X - this.mouseBasedZoomEnd.X) >= 1 &&
                    Math.Abs(this.mouseBasedZoomStart.Y - this.mouseBasedZoomEnd.Y) >= 1)
                {
                    this.clipForOverlay.ContextMenu.PlacementTarget = this.clipForOverlay;
                    this.clipForOverlay.ContextMenu.IsOpen = true;
                    // The return skips the threshold-definition click below.
                    return;
                }

                if (this.overlayCanvas.Children.Contains(this.clipForOverlay))
                {
                    this.overlayCanvas.Children.Remove(this.clipForOverlay);
                }

                // A click without a real drag is treated as a click that defines a threshold, if a
                // command is bound and can execute.
                if (this.DefineThresholdCommand != null && this.DefineThresholdCommand.CanExecute(null))
                {
                    Point point;
                    // The return value is ignored. If the click missed the canvas content or the
                    // matrix is singular, point holds raw canvas coordinates.
                    this.CalculateMousePosition(e, out point);
                    this.DefineThresholdCommand.Execute(new CurveMouseClickEventArgs(point));
                }
            }
        }

        /// <summary>
        /// Called when Left Mouse Button is pressed.
        /// </summary>
        /// <param name="sender"> for Event handling</param>
        /// <param name="e">Mouse Button Event Arguments for Event handling</param>
        private void CurveVisualizationControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Double clicks reset the view instead of starting a pan or a band.
            if (e.ClickCount < 2)
            {
                var element = sender as UIElement;

                if (element != null)
                {
                    // An active primitive, such as a threshold line being dragged, takes the press
                    // first. If it handles it, no pan or zoom starts.
                    if (this.ActivePrimitive != null && this.ActivePrimitive.OnMouseLeftButtonDown(sender, e))
                    {
                        return;
                    }

                    // Pan and zoom only start if the mouse capture succeeds. Without capture,
                    // moves outside the control would be lost.
                    if (element.CaptureMouse())
                    {
                        if (this.IsPanningMode)
                        {
                            // Panning behaviour
                            this.Cursor = this.cursorPanning;

                            // The calculator works in un-flipped coordinates, so the point is
                            // passed through the inverse of the flip transform.
                            var gt = this.clippedPlotCanvas.RenderTransform.Inverse;

                            if (gt != null)
                            {
                                this.StartPanning(gt.Transform(e.GetPosition(this.clippedPlotCanvas)));
                            }
                        }
                        else
                        {
                            // Zooming behaviour
                            this.zoomingIsInProgress = true;
                            this.mouseBasedZoomStart = e.GetPosition(this.clippedPlotCanvas);

                            // Draw selection rectangle
                            if (!this.overlayCanvas.Children.Contains(this.clipForOverlay))
                            {
                                this.overlayCanvas.Children.Add(this.clipForOverlay);
                            }

                            this.clipForOverlay.Width = 0;
                            this.clipForOverlay.Height = 0;

                            Canvas.SetTop(this.clipForOverlay, this.mouseBasedZoomStart.Y);
                            Canvas.SetLeft(this.clipForOverlay, this.mouseBasedZoomStart.X);
                            // The end point starts at the start point, so a click without movement
                            // gives a zero-size band.
                            this.mouseBasedZoomEnd = new Point(this.mouseBasedZoomStart.X, this.mouseBasedZoomStart.Y);
                        }
                    }
                }
            }
            else
            {
                // handling mouse double click
#pragma warning disable RS_NO_NULL // Suppressing this rule here since in a LeftButton event we explicitly want to release the capture in order to double-click-reset.
                Mouse.Capture(null);
#pragma warning restore RS_NO_NULL
                this.ResetViewbox();
                this.zoomingIsInProgress = false;
            }
        }
        #endregion

        #region RightMouseDown events

        /// <summary>
        /// This method handles the mouse up event of the right mouse button (if the echogram zooming is done by mouse movements).
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="e">The mouse event arguments.</param>
        private void CurveVisualizationControl_MouseRightButtonUp_MouseMovement(object sender, MouseButtonEventArgs e)
        {
            // Zooming ends on every right release. Capture is kept while a pan is running, because
            // the pan still owns the mouse.
            this.panZoomCalculator.StopZooming();

            // Don't release the capture while panning.
            if (!this.panZoomCalculator.IsInPanningMode())
            {
#pragma warning disable RS_NO_NULL // Suppressing this rule here since in a RightButtonUp event we explicitly want to release the capture.
                Mouse.Capture(null);
#pragma warning restore RS_NO_NULL
            }

            this.Cursor = this.currentCursor;
        }

        /// <summary>
        /// This method handles the mouse down event of the right mouse button (if the echogram zooming is done by mouse movements).
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="e">The mouse event arguments.</param>
        private void CurveVisualizationControl_MouseRightButtonDown_MouseMovement(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount < 2)
            {
                if (this.zoomingStyle == ZoomingStyle.MouseMovement)
                {
                    if (((UIElement)sender).CaptureMouse())
                    {
                        // Panning behaviour
                        this.Cursor = this.cursorPanning;

                        if (this.clippedPlotCanvas.RenderTransform.Inverse != null)
                        {
                            this.panZoomCalculator.StartZoom(
                                this.clippedPlotCanvas.RenderTransform.Inverse.Transform(e.GetPosition(this.clippedPlotCanvas)));
                        }
                    }
                }
            }
            else
            {
                // handling mouse double click
#pragma warning disable RS_NO_NULL // Suppressing this rule here since in a RightButton event we explicitly want to release the capture in order to double-click-reset.
                Mouse.Capture(null);
#pragma warning restore RS_NO_NULL
                this.ResetViewbox();
                this.zoomingIsInProgress = false;
            }
        }

        /// <summary>
        /// This method handles the mouse up event of the right mouse button in preview mode
        /// (just inspects what would happen if the control wasn't handled yet... so we can grab the release handler, too, _before_ the button is actually released).
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="e">The mouse event arguments.</param>
        private void CurveVisualizationControl_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Cursor = this.currentCursor;

            if (this.panZoomCalculator.IsInPanningMode())
            {
                this.StopPanning();
#pragma warning disable RS_NO_NULL // Suppressing this rule here since in a RightButtonUp event we explicitly want to release the capture.
                Mouse.Capture(null);
#pragma warning restore RS_NO_NULL
                // Marking the event handled stops the default right-button handling, such as
                // opening a context menu, at the end of a pan.
                e.Handled = true;
            }
            else
            {
                // While a left-button band is being drawn, right-button releases are swallowed.
                e.Handled = this.zoomingIsInProgress;
            }
        }

        /// <summary>
        /// This method handles the mouse up event of the right mouse button.
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="e">The mouse event arguments.</param>
        private void CurveVisualizationControl_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!this.panZoomCalculator.IsInZoomingMode())
            {
#pragma warning disable RS_NO_NULL // Suppressing this rule here since in a RightButtonUp event we explicitly want to release the capture.
                Mouse.Capture(null);
                this.Cursor = this.currentCursor;
#pragma warning restore RS_NO_NULL
            }
        }

        /// <summary>
        /// This method handles the mouse down event of the right mouse button in preview mode
        /// (just inspects what would happen if the control wasn't handled yet... so we can grab the press handler, too, _before_ the button is actually released).
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="args">The mouse event arguments.</param>
        private void CurveVisualizationControl_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs args)
        {
            // Right-button presses are swallowed during a band drag so that they do not interfere
            // with it.
            args.Handled = this.zoomingIsInProgress;
        }

        /// <summary>
        /// Starts the panning process.
        /// </summary>
        /// <param name="point">The point where we started the pan.</param>
        private void StartPanning(Point point)
        {
            foreach (CurvePrimitive kvp in this.curvePrimitives.Values)
            {
                // Curves ignore hit tests during a pan, so hover highlighting does not fire while
                // dragging across them.
                kvp.IsHitTestVisible = false;
            }

            this.panZoomCalculator.StartPan(point);
        }

        /// <summary>
        /// Stops the panning.
        /// </summary>
        private void StopPanning()
        {
            foreach (CurvePrimitive kvp in this.curvePrimitives.Values)
            {
                kvp.IsHitTestVisible = true;
            }

            // Hit testing is restored even when no pan was active.
            if (this.panZoomCalculator.IsInPanningMode())
            {
                this.panZoomCalculator.StopPanning();

                // Clearing the flag lets CurrentZoom report the panned range without it being
                // applied again.
                this.isInitializingZoomRange = false;

                this.CurrentZoom = new Tuple<Point, Point>(this.minimumDisplayedValue, this.maximumDisplayedValue);
            }
        }
        #endregion

        #region Labels mouse events

        /// <summary>
        /// Fired when a new Threshold value is defined (e.g. via rubberbanding on Curves, or by setting Threshold data by code).
        /// </summary>
        /// <param name="sender">The Sender object.</param>
        /// <param name="point">Point object.</param>
        private void OnThresholdEventHandlerPrimitiveUpdateThresholdEventHandlerHandler(LinePrimitive sender, Point point)
        {
            // Only moves of the horizontal threshold line update Threshold.
            if (Equals(sender, this.ThresholdPrimitive))
            {
                // move threshold indicator to new position
                if (this.YAxisScale == ScaleRepresentation.Logarithmic10)
                {
                    // Reading Threshold actually means reading the real (linear) value, not the logarithmic
                    this.Threshold = Math.Pow(10.0f, point.Y);
                }
                else
                {
                    this.Threshold = point.Y;
                }
            }
        }
        #endregion

        #region Size changed

        /// <summary>
        /// Updates the clipping area and the plot dimension when the size changes.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The size changed event arguments.</param>
        private void CurveVisualizationControl_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Update clipping rectangle
            this.clipPath.Clear();
            this.clipPath.AddGeometry(
                new RectangleGeometry(new Rect(0.0, 0.0, this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight)));

            this.panZoomCalculator.SetPlotDimension(new Rect(0, 0, this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight));
            this.Resize();
        }
        #endregion
        #endregion
        #endregion

        #region Private Properties

        #region Threshold

        /// <summary>
        /// This controls the Threshold.
        /// </summary>
        public double Threshold
        {
            get { return (double)this.GetValue(ThresholdProperty); }

            set { this.SetValue(ThresholdProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="Threshold"/> property.
        /// </summary>
        public static readonly DependencyProperty ThresholdProperty = DependencyProperty.Register(
            "Threshold", 
            typeof(double), 
            typeof(CurveVisualizationControl), 
            new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.None, OnThresholdChanged));

        /// <summary>
        /// Gets or sets the primitive of the threshold.
        /// </summary>
        public LinePrimitive ThresholdPrimitive { get; set; }

        /// <summary>
        /// Redraws the threshold on a new value.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis", Justification = "Not feasible")]
        private static void OnThresholdChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            // The values are boxed doubles, so != compares references and is true on every change
            // callback.
            if (args.NewValue != args.OldValue)
            {
                control.ReDrawThreshold();
            }
        }

        #region ThresholdInfoFormat

        /// <summary>
        /// Format string for the Tooltip, will be set on instantiation of Threshold-Primitive. 
        /// </summary>
        public string ThresholdInfoFormat
        {
            get { return (string)this.GetValue(ThresholdInfoFormatProperty); }

            set { this.SetValue(ThresholdInfoFormatProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="ThresholdInfoFormat"/> property.
        /// </summary>
        public static readonly DependencyProperty ThresholdInfoFormatProperty = DependencyProperty.Register(
            "ThresholdInfoFormat", 
            typeof(string), 
            typeof(CurveVisualizationControl), 
            new FrameworkPropertyMetadata("{0:f1}", OnThresholdInfoFormatChanged));

        /// <summary>
        /// Defines a new value for the threshold.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        private static void OnThresholdInfoFormatChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            var thresholdPrimitive = control.ThresholdPrimitive;

            if (thresholdPrimitive != null && thresholdPrimitive.Orientation == Orientation.Horizontal)
            {
                thresholdPrimitive.TooltipFormat = args.NewValue.ToString();
            }
        }
        #endregion

        #region IsThresholdReadOnlyPropertyChanged

        /// <summary>
        /// This controls the ThresholdIsReadOnly.
        /// </summary>
        public bool IsThresholdReadOnly
        {
            get { return (bool)this.GetValue(IsThresholdReadOnlyProperty); }

            set { this.SetValue(IsThresholdReadOnlyProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="IsThresholdReadOnly"/> property.
        /// </summary>
        public static readonly DependencyProperty IsThresholdReadOnlyProperty = DependencyProperty.Register(
            "IsThresholdReadOnly", typeof(bool), typeof(CurveVisualizationControl), new PropertyMetadata(false, OnIsThresholdReadOnlyChange));

        /// <summary>
        /// Update PropertyChangedHandler for ThresholdReadOnly
        /// </summary>
        /// <param name="source">The DependencyObject this handler operated on.</param>
        /// <param name="e">The DependencyProperyChangedEventArgs hold by this DependencyProperty.</param>
        private static void OnIsThresholdReadOnlyChange(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var obj = source as CurveVisualizationControl;
            if (obj != null)
            {
                // A read-only threshold gets no drag or hover handlers. Listeners are switched
                // only on an existing primitive.
                obj.UpdateThresholdPrimitiveEventListener(!(bool)e.NewValue);
            }
        }
        #endregion

        #region ShowThreshold

        /// <summary>
        /// Defines if the threshold is visible.
        /// </summary>
        public bool ShowThreshold
        {
            get { return (bool)this.GetValue(ShowThresholdProperty); }

            set { this.SetValue(ShowThresholdProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="ShowThreshold"/> property.
        /// </summary>
        public static readonly DependencyProperty ShowThresholdProperty = DependencyProperty.Register(
            "ShowThreshold", 
            typeof(bool), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(
                false, 
                OnShowThresholdChanged));

        /// <summary>
        /// Changed Threshold visibility state done.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        private static void OnShowThresholdChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.ReDrawThreshold();
        }
        #endregion

        #region LeftThreshold

        /// <summary>
        /// Defines the value of the left threshold.
        /// </summary>
        public double LeftThreshold
        {
            get { return (double)this.GetValue(LeftThresholdProperty); }

            set { this.SetValue(LeftThresholdProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="LeftThreshold"/> property.
        /// </summary>
        public static readonly DependencyProperty LeftThresholdProperty = DependencyProperty.Register(
        "LeftThreshold", 
        typeof(double), 
        typeof(CurveVisualizationControl), 
        new FrameworkPropertyMetadata(
            double.NaN, 
            FrameworkPropertyMetadataOptions.None, 
            OnLeftThresholdChanged));

        /// <summary>
        /// Gets or sets the primitive of the left threshold.
        /// </summary>
        public LinePrimitive LeftThresholdPrimitive { get; set; }

        /// <summary>
        /// Redraws the thresholds on a new left threshold value.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis", Justification = "Not feasible")]
        private static void OnLeftThresholdChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            if (args.NewValue != args.OldValue)
            {
                // The horizontal line starts at LeftThreshold, so it is redrawn as well.
                control.ReDrawThreshold();
                control.ReDrawLeftThreshold();
            }
        }

        #region LeftThresholdInfoFormat

        /// <summary>
        /// Format string for the LeftTooltip, will be set on instantiation of LeftThreshold-Primitive. 
        /// </summary>
        public string LeftThresholdInfoFormat
        {
            get { return (string)this.GetValue(LeftThresholdInfoFormatProperty); }

            set { this.SetValue(LeftThresholdInfoFormatProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="LeftThresholdInfoFormat"/> property.
        /// </summary>
        public static readonly DependencyProperty LeftThresholdInfoFormatProperty = DependencyProperty.Register(
            "LeftThresholdInfoFormat", 
            typeof(string), 
            typeof(CurveVisualizationControl), 
            new FrameworkPropertyMetadata("{0:f2}", OnLeftThresholdInfoFormatChanged));

        /// <summary>
        /// Defines a new value for the threshold.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        private static void OnLeftThresholdInfoFormatChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            var thresholdPrimitive = control.LeftThresholdPrimitive;

            if (thresholdPrimitive != null && thresholdPrimitive.Orientation == Orientation.Vertical && args.NewValue != null)
            {
                thresholdPrimitive.TooltipFormat = args.NewValue.ToString();
            }
        }
        #endregion

        #region IsLeftThresholdReadOnly

        /// <summary>
        /// Gets or sets if the Threshold is read only, raises a PropertyChanged Event.
        /// </summary>
        public bool IsLeftThresholdReadOnly
        {
            get { return (bool)this.GetValue(IsLeftThresholdReadOnlyProperty); }

            set { this.SetValue(IsLeftThresholdReadOnlyProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="IsLeftThresholdReadOnly"/> property.
        /// </summary>
        public static readonly DependencyProperty IsLeftThresholdReadOnlyProperty = DependencyProperty.Register(
   "IsLeftThresholdReadOnly", typeof(bool), typeof(CurveVisualizationControl), new PropertyMetadata(false, OnIsLeftThresholdReadOnlyChange));

        /// <summary>
        /// Update PropertyChangedHandler for LeftThresholdReadOnly
        /// </summary>
        /// <param name="source">The DependencyObject this handler operated on.</param>
        /// <param name="e">The DependencyProperyChangedEventArgs hold by this DependencyProperty.</param>
        private static void OnIsLeftThresholdReadOnlyChange(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var curveVisualization = source as CurveVisualizationControl;
            if (curveVisualization != null)
            {
                curveVisualization.UpdateLeftThresholdPrimitiveEventListener(!(bool)e.NewValue);
            }
        }
        #endregion

        #region ShowLeftThreshold

        /// <summary>
        /// Gets or sets if the treshold is to be displayed.
        /// </summary>
        public bool ShowLeftThreshold
        {
            get { return (bool)this.GetValue(ShowLeftThresholdProperty); }

            set { this.SetValue(ShowLeftThresholdProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="ShowLeftThreshold"/> property.
        /// </summary>
        public static readonly DependencyProperty ShowLeftThresholdProperty = DependencyProperty.Register(
            "ShowLeftThreshold", 
            typeof(bool), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(
                false, 
                OnShowLeftThresholdChanged));

        /// <summary>
        /// Changed lefthreshold visibility state done.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        private static void OnShowLeftThresholdChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.ReDrawThreshold();
            control.ReDrawLeftThreshold();
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region Curves

        /// <summary>
        /// Gets or sets a collection of curves data to be displayed .
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "DT This list can be changed from outside, therefore it should not be readonly")]
        public ObservableCollection<CurveData> Curves
        {
            get { return (ObservableCollection<CurveData>)this.GetValue(CurvesProperty); }

            set { this.SetValue(CurvesProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="Curves"/> property.
        /// </summary>
        public static readonly DependencyProperty CurvesProperty =
        DependencyProperty.Register(
            "Curves",
            typeof(ObservableCollection<CurveData>),
            typeof(CurveVisualizationControl),
            new FrameworkPropertyMetadata(new ObservableCollection<CurveData>(), FrameworkPropertyMetadataOptions.None, OnCurvesChanged));

        /// <summary> 
        /// Set the CurvesCollection to our private member to get the changes.
        /// </summary>
        /// <param name="source">The associate have been DependencyObject.</param>
        /// <param name="args">The associate routed DependencyPropertyChangedEventArgs.</param>
        private static void OnCurvesChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            // This is the previous collection. Its listener is removed so it no longer keeps
            // feeding this control.
            var newCurvesCollection = args.OldValue as ObservableCollection<CurveData>;
            var newCurvesCollection2 = args.NewValue as ObservableCollection<CurveData>;

            if (newCurvesCollection != null)
            {
                // Weak listening means a long-lived curve collection does not keep the control
                // alive.
                CollectionChangedEventManager.RemoveListener(newCurvesCollection, control);

                control.RemoveAndUnregisterCurvePrimitives(newCurvesCollection);
            }

            if (newCurvesCollection2 != null)
            {
                CollectionChangedEventManager.AddListener(newCurvesCollection2, control);

                control.CreateAndRegisterCurvePrimitives(newCurvesCollection2);
            }

            // Both thresholds are redrawn before the view is reset.
            control.ReDrawLeftThreshold();
            control.ReDrawThreshold();
            control.ResetViewbox();
        }

        /// <summary>
        /// Create and Register the CurvePrimitive from a entire CurvePrimitives collection.
        /// </summary>
        /// <param name="curveDataList">The IEnumerable of CurveData elements to create and register curve primitives.</param>
        private void CreateAndRegisterCurvePrimitives(IEnumerable<CurveData> curveDataList)
        {
            foreach (CurveData curveData in curveDataList)
            {
                this.CreateAndRegisterCurvePrimitive(curveData);
            }

            this.UpdateDataWindow();
        }

        /// <summary>
        /// Updates the maximal zoom range.
        /// </summary>
        private void UpdateDataWindow()
        {
            // Y uses the padded extremes. X uses the exact data extremes.
            Tuple<double, double> correctMaxAndMin = PaddingCalculator.GetCorrectedMaxAndMin(this.MaximumYValueInAllCurves(), this.MinimumYValueInAllCurves());
            Tuple<double, double> maxMinX = new Tuple<double, double>(this.MaximumXvalueInAllCurves(), this.MinimumXvalueInAllCurves());

            var maxima = new Point(maxMinX.Item1, correctMaxAndMin.Item1);
            var minima = new Point(maxMinX.Item2, correctMaxAndMin.Item2);
            this.zoomRange = new Rect(minima, maxima);

            this.panZoomCalculator.UpdateMaxienForZooming(this.zoomRange);
        }

        /// <summary>
        /// Create and Register CurvePrimitive from given CurveData
        /// </summary>
        /// <param name="curveData">CurveData to create and register curve primitive.</param>
        private void CreateAndRegisterCurvePrimitive(CurveData curveData)
        {
            // DisplayedPoints are rebuilt from the linear measurements and then converted in place
            // to the current axis scales. The primitive shares that list.
            curveData.DisplayedPoints.Clear();
            curveData.DisplayedPoints.AddRange(curveData.MeasurementPoints);

            var curvePrimitive = new CurvePrimitive(this.AdjustCollectionToCurrentScale(curveData.DisplayedPoints))
            {
                LineColor = curveData.Color, 
                DataContext = curveData, 
                DrawBezier = curveData.DrawBezierCurve, 
                ToolTip = curveData.UseAutomaticToolTip ? GetDefaultToolTipForAddAndRemove() : curveData.ToolTip
            };

            // Unknown styles fall back to thin solid. LineStyleThickness holds the normal width
            // that is restored after highlighting.
            switch (curveData.TubeCurveStyle)
            {
                case CurveStyle.ThinSolid:
                    curvePrimitive.LineStyle = LineDashStyle.Solid;
                    curvePrimitive.LineStyleThickness = 0.8;
                    curvePrimitive.LineThickness = 0.8;
                    break;
                case CurveStyle.ThickSolid:
                    curvePrimitive.LineStyle = LineDashStyle.Solid;
                    curvePrimitive.LineStyleThickness = 1.6;
                    curvePrimitive.LineThickness = 1.6;
                    break;
                case CurveStyle.ThinDotted:
                    curvePrimitive.LineStyle = LineDashStyle.Dotted;
                    curvePrimitive.LineStyleThickness = 0.8;
                    curvePrimitive.LineThickness = 0.8;
                    break;
                case CurveStyle.ThickDotted:
                    curvePrimitive.LineStyle = LineDashStyle.Dotted;
                    curvePrimitive.LineStyleThickness = 1.6;
                    curvePrimitive.LineThickness = 1.6;
                    break;
                case CurveStyle.ThinDashed:
                    curvePrimitive.LineStyle = LineDashStyle.Dashed;
                    curvePrimitive.LineStyleThickness = 0.8;
                    curvePrimitive.LineThickness = 0.8;
                    break;
                case CurveStyle.ThickDashed:
                    curvePrimitive.LineStyle = LineDashStyle.Dashed;
                    curvePrimitive.LineStyleThickness = 1.6;
                    curvePrimitive.LineThickness = 1.6;
                    break;
                default:
                    curvePrimitive.LineStyle = LineDashStyle.Solid;
                    curvePrimitive.LineStyleThickness = 0.8;
                    curvePrimitive.LineThickness = 0.8;
                    break;
            }

            // The dictionary keeps one primitive per curve. A curve that is already registered
            // keeps its first entry.
            if (!this.curvePrimitives.ContainsKey(curveData))
            {
                this.curvePrimitives.GetOrAdd(curveData, curvePrimitive);
            }

            this.AddOneElement(curvePrimitive);
            // Hover handlers are attached only for curves that allow highlighting. Removal
            // detaches them unconditionally.
            if (curveData.EnableHighlighting)
            {
                curvePrimitive.MouseEnter += this.CurvePrimitive_MouseEnter;
                curvePrimitive.MouseLeave += this.CurvePrimitive_MouseLeave;
            }
        }

        /// <summary>
        /// Remove and unregister the CurvePrimitive from a entire CurvePrimitives collection.
        /// </summary>
        /// <param name="curveDatas">CurveData collection (IEnumerable).</param>
        private void RemoveAndUnregisterCurvePrimitives(IEnumerable<CurveData> curveDatas)
        {
            // Only the primitives of the given curves are removed from the canvas. Other curves
            // and the threshold lines stay.
            foreach (CurveData curveData in curveDatas)
            {
                if (this.curvePrimitives.ContainsKey(curveData))
                {
                    var curvePrimitive = this.curvePrimitives[curveData];

                    if (curvePrimitive != null)
                    {
                        curvePrimitive.MouseEnter -= this.CurvePrimitive_MouseEnter;
                        curvePrimitive.MouseLeave -= this.CurvePrimitive_MouseLeave;
                        this.clippedPlotCanvas.Children.Remove(curvePrimitive);
                    }

                    CurvePrimitive controller;
                    // Only the curves passed in are dropped from the dictionary. Curves not listed
                    // remain registered and drawn.
                    this.curvePrimitives.TryRemove(curveData, out controller);
                }
            }
        }

        /// <summary>
        /// Creates a white low opacity shadow element on the selected curve.
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">event arguments.</param>
        private void CurvePrimitive_MouseEnter(object sender, MouseEventArgs e)
        {
            var chartPrimitve = sender as ChartPrimitive;
            if (chartPrimitve == null)
            {
                return;
            }

            // no highlighting in zooming, panning or if there is an ongoing mouse event
            if (this.highlightedThresholdLine != null || this.panZoomCalculator.IsInPanningMode() || this.panZoomCalculator.IsInZoomingMode() || this.zoomingIsInProgress)
            {
                return;
            }

            var curvePrimitive = chartPrimitve as CurvePrimitive;
            if (curvePrimitive != null)
            {
                this.MouseOverCurve = (CurveData)curvePrimitive.DataContext;

                // The hovered curve is drawn thicker and above the others at 99. A blurred white
                // copy at 98 sits behind it as a glow.
                curvePrimitive.LineThickness = 2.0;
                Panel.SetZIndex(chartPrimitve, 99);
                // The glow shares the same point list and transform, so it follows the curve under
                // pan and zoom.
                this.highlightedCurve = new CurvePrimitive(curvePrimitive.Points)
                {
                    LineThickness = 6,
                    LineColor = Colors.White,
                    DrawBezier = curvePrimitive.DrawBezier,
                    ZoomTransformMatrix = chartPrimitve.ZoomTransformMatrix,
                    LineStyle = LineDashStyle.Solid
                };

                Effect blur = new BlurEffect()
                {
                    Radius = 4, 
                    KernelType = KernelType.Gaussian
                };
                this.highlightedCurve.Effect = blur;
                Panel.SetZIndex(this.highlightedCurve, 98);
                this.clippedPlotCanvas.Children.Add(this.highlightedCurve);
            }
            else
            {
                var linePrimitive = chartPrimitve as LinePrimitive;
                if (linePrimitive != null)
                {
                    linePrimitive.OnMouseEnter(sender, e);

                    // Line highlighting happens only when a primitive is active, that is, while a
                    // line is being dragged.
                    if (this.ActivePrimitive != null)
                    {
                        linePrimitive.LineThickness = linePrimitive.LineThicknessHighlighted;

                        Panel.SetZIndex(linePrimitive, 100);

                        this.highlightedCurve = new LinePrimitive(linePrimitive.StartPoint, linePrimitive.EndPoint, this)
                        {
                            LineThickness = 6,
                            LineColor = Colors.White,
                            ZoomTransformMatrix = chartPrimitve.ZoomTransformMatrix,
                            LineStyle = DashStyles.Solid
                        };

                        Effect blur = new BlurEffect()
                        {
                            Radius = 4, 
                            KernelType = KernelType.Gaussian
                        };
                        this.highlightedCurve.Effect = blur;
                        Panel.SetZIndex(this.highlightedCurve, 98);
                        this.clippedPlotCanvas.Children.Add(this.highlightedCurve);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the white shadow that was possibly created on MouseEntered.
        /// </summary>
        /// <param name="sender">The sender of the curve event arguments.</param>
        /// <param name="e">the mouse cursor leave event arguments.</param>
        private void CurvePrimitive_MouseLeave(object sender, MouseEventArgs e)
        {
            var chartPrimitve = sender as ChartPrimitive;
            if (chartPrimitve == null)
            {
                return;
            }

            var curve = chartPrimitve as CurvePrimitive;
            if (curve != null)
            {
                this.MouseOverCurve = null;

                // When the mouse leaves during a pan or zoom, the highlight is left in place,
                // because hit testing is off and the next leave may never come.
                if (this.panZoomCalculator.IsInPanningMode() || this.panZoomCalculator.IsInZoomingMode() || this.highlightedCurve == null)
                {
                    return;
                }

                // Restores the width chosen from the curve style.
                curve.LineThickness = curve.LineStyleThickness;
                Panel.SetZIndex(chartPrimitve, 1);

                if (this.highlightedCurve is CurvePrimitive)
                {
                    this.clippedPlotCanvas.Children.Remove(this.highlightedCurve);
                    this.highlightedCurve.MouseLeave -= this.CurvePrimitive_MouseLeave;
                    this.highlightedCurve = null;

                    this.highlightedThresholdLine = null;
                }
            }
            else
            {
                var linePrimitive = chartPrimitve as LinePrimitive;
                if (linePrimitive != null)
                {
                    linePrimitive.OnMouseLeave(sender, e);

                    if (this.ActivePrimitive == null)
                    {
                        linePrimitive.LineThickness = linePrimitive.LineStyleThickness;
                        Panel.SetZIndex(linePrimitive, 100);
                    }

                    this.RemoveHighlightedLinePrimitive();
                }
            }
        }
        #endregion

        #region curveTooltips

        /// <summary>
        /// generates complementary color for given color
        /// Usage: Color compColor = ComplementaryColor(Colors.Green);.
        /// </summary>
        /// <param name="c">c Argument.</param>
        /// <returns>generates complementary color for given color.</returns>
        private static Color ComplementaryColor(Color c)
        {
            // Each channel is inverted and alpha is kept: (10, 20, 30) becomes (245, 235, 225).
            var returnColor = new Color
            {
                A = c.A, 
                R = (byte)(255 - c.R), 
                B = (byte)(255 - c.B), 
                G = (byte)(255 - c.G)
            };

            return returnColor;
        }

        /// <summary>
        /// The GetDefaultToolTipForThreshold
        /// Creates a tooltip that displays the tube color and the name (DALSARIO-853).
        /// </summary>
        /// <returns>A tooltip that displays the tube color and the name</returns>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1121:UseBuiltInTypeAlias", Justification = "EP: Unfix this rule. Use 'Document' instead of 'System.Documents'")]
        private static StackPanel GetDefaultToolTipForAddAndRemove()
        {
            // A new panel for every curve: an element can be the tooltip of one owner only.
            var defaultToolTipForAddAndRemove = new StackPanel { Orientation = Orientation.Horizontal };
            var stackPanel1 = new StackPanel { Orientation = Orientation.Vertical };

            var tubeText = new TextBlock();
            var boldInline = new Bold();
            boldInline.Inlines.Add(new Run(Labels.CurveControl_Curve_Tooltip_Tube));
            tubeText.Inlines.Add(boldInline);
            tubeText.Inlines.Add(CreateRun("TubePosition"));

            var targetText = new TextBlock();
            boldInline = new Bold();
            boldInline.Inlines.Add(new Run(Labels.CurveControl_Curve_Tooltip_Target));
            targetText.Inlines.Add(boldInline);
            targetText.Inlines.Add(CreateRun("AcquisitionPoint.TargetName"));

            var targetTypeText = new TextBlock();
            boldInline = new Bold();
            boldInline.Inlines.Add(new Run(Labels.CurveControl_Curve_Tooltip_TargetType));
            targetTypeText.Inlines.Add(boldInline);
            var targetTypeRun = new Run();
            targetTypeRun.SetBinding(Run.TextProperty, new Binding("AcquisitionPoint.TargetType") { Mode = BindingMode.OneWay });
            targetTypeText.Inlines.Add(targetTypeRun);
             
            stackPanel1.Children.Add(tubeText);
            stackPanel1.Children.Add(targetText);
            stackPanel1.Children.Add(targetTypeText);

            stackPanel1.Margin = new Thickness(0, 0, 10, 0);

            var stackPanel2 = new StackPanel { Orientation = Orientation.Vertical };

            var sampleNameText = new TextBlock();
            boldInline = new Bold();
            boldInline.Inlines.Add(new Run(Labels.CurveControl_Curve_Tooltip_SampleName));
            sampleNameText.Inlines.Add(boldInline);
            sampleNameText.Inlines.Add(CreateRun("SampleName"));

            var sampleTypeText = new TextBlock();
            boldInline = new Bold();
            boldInline.Inlines.Add(new Run(Labels.CurveControl_Curve_Tooltip_SampleType));
            sampleTypeText.Inlines.Add(boldInline);
            var sampleTypeRun = new Run();
            sampleTypeRun.SetBinding(Run.TextProperty, new Binding("SampleType") { Mode = BindingMode.OneWay });
            sampleTypeText.Inlines.Add(sampleTypeRun);

            stackPanel2.Children.Add(sampleNameText);
            stackPanel2.Children.Add(sampleTypeText);

            defaultToolTipForAddAndRemove.Children.Add(stackPanel1);
            defaultToolTipForAddAndRemove.Children.Add(stackPanel2);

            return defaultToolTipForAddAndRemove;
        }

        /// <summary>
        /// Creates a text run control
        /// </summary>
        /// <param name="propertyName">The name of the property to bind the text to</param>
        /// <returns>Text Run control</returns>
        private static Run CreateRun(string propertyName)
        {
            var sampleTypeRun = new Run();
            sampleTypeRun.SetBinding(Run.TextProperty, new Binding(propertyName) { Mode = BindingMode.OneWay });
            return sampleTypeRun;
        }
        #endregion

        #region events

        /// <summary>
        /// Handles changes in data in registered collections.
        /// </summary>
        /// <param name="managerType">type of the CurveControl data manager, must be a CollectionChangedEventManager.</param>
        /// <param name="sender">source.</param>
        /// <param name="e">event arguments.</param>
        /// <returns>True if the owner has handled the event, false otherwise.</returns>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(CollectionChangedEventManager))
            {
                this.Curves_CollectionChanged(sender, (NotifyCollectionChangedEventArgs)e);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles curves data collection changes.
        /// Corrects PrimitiveCollection.
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">event arguments.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Event arguments are checked before used!")]
        private void Curves_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.CreateAndRegisterCurvePrimitives(e.NewItems.Cast<CurveData>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    this.RemoveAndUnregisterCurvePrimitives(e.OldItems.Cast<CurveData>());
                    break;
                default:
                    // Reset, Replace and Move rebuild everything from the current Curves
                    // collection.
                    this.RemoveUnregisterAndReInitializePrimitives();
                    break;
            }
        }
        
        /// <summary>
        /// Resets and reinitialize the Curve Primitives.
        /// </summary>
        private void RemoveUnregisterAndReInitializePrimitives()
        {
            // Remove all primitives
            this.RemoveAndUnregisterCurvePrimitives(this.curvePrimitives.Keys.ToList());

            // recreate new primitives and add them
            this.CreateAndRegisterCurvePrimitives(this.Curves);

            // update max values
            this.UpdateDataWindow();
        }
        #endregion

        #region selected curves

        /// <summary>
        /// Gets or sets the selected curves.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "DT This list can be changed from outside, therefore it should not be readonly")]
        public IList<ChartData> SelectedCurves
        {
            get { return (IList<ChartData>)this.GetValue(SelectedCurvesProperty); }

            set { this.SetValue(SelectedCurvesProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="SelectedCurves"/> property.
        /// </summary>
        public static readonly DependencyProperty SelectedCurvesProperty =
        DependencyProperty.Register(
            "SelectedCurves",
            typeof(IList<ChartData>),
            typeof(CurveVisualizationControl),
            new FrameworkPropertyMetadata(new List<ChartData>(), FrameworkPropertyMetadataOptions.None));
        #endregion

        #region Value ranges and display properties

        /// <summary>
        /// Sets the maximum value for the plotted values. It is guaranteed that the viewing area will not
        /// show something rather than (like if it wasn't bound at all).
        /// This property starts at (50,100).
        /// </summary>
        public Point ValueRangeMax
        {
            get { return (Point)this.GetValue(ValueRangeXProperty); }

            set { this.SetValue(ValueRangeXProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="ValueRangeMax"/> property.
        /// </summary>
        public static readonly DependencyProperty ValueRangeXProperty = DependencyProperty.Register(
            "ValueRangeMax", 
            typeof(Point), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(new Point(50, 100), OnValueRangeXChanged));

        /// <summary>
        /// Updates maximum zoom range for value.
        /// </summary>
        /// <param name="source">source DependencyObject.</param>
        /// <param name="args">argument DependencyPropertyChangedEventArgs.</param>
        private static void OnValueRangeXChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            Point p = (Point)args.NewValue;
            // The incoming maximum is converted into the current axis units before it is stored.
            // The X value is clamped on a logarithmic X axis.
            p = control.AdjustPointToCurrentScale(p);

            if (control.XAxisScale == ScaleRepresentation.Logarithmic10)
            {
                p.X = Math.Max(p.X, MinimumLogarithmicUnit);
            }

            control.maximumRanderCalculatedValueInAllCurves = p;

            control.ResetViewbox();

            control.ReDrawThreshold();
        }

        /// <summary>
        /// Sets the minimum value for the plotted values. It is guaranteed that the viewing area will not
        /// show something rather than (like if it wasn't bound at all).
        /// This property starts at (0,0).
        /// </summary>
        public Point ValueRangeMin
        {
            get { return (Point)this.GetValue(ValueRangeYProperty); }

            set { this.SetValue(ValueRangeYProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="ValueRangeMin"/> property.
        /// </summary>
        public static readonly DependencyProperty ValueRangeYProperty = DependencyProperty.Register(
            "ValueRangeMin", 
            typeof(Point), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(new Point(0, 0), OnValueRangeYChanged, OnValueRangeYAboutToChange));

        /// <summary>
        /// Updates minimum zoom range for value.
        /// </summary>
        /// <param name="source">source DependencyObject.</param>
        /// <param name="args">argument DependencyPropertyChangedEventArgs.</param>
        private static void OnValueRangeYChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            UpdateValueRangeMin(source, args.NewValue);
        }

        /// <summary>
        /// Called when [value changed].
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="obj">The object.</param>
        /// <returns>The object.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Parameter was checked.")]
        private static object OnValueRangeYAboutToChange(DependencyObject source, object obj)
        {
            // The coerce callback applies the new minimum as well, so the value takes effect even
            // when the property system sees no change.
            if (obj != null)
            {
                UpdateValueRangeMin(source, obj);
            }

            return obj;
        }

        /// <summary>
        /// Updates value range min.
        /// </summary>
        /// <param name="source">Source object.</param>
        /// <param name="obj">Property object.</param>
        private static void UpdateValueRangeMin(DependencyObject source, object obj)
        {
            var control = (CurveVisualizationControl)source;
            Point p = (Point)obj;
            p = control.AdjustPointToCurrentScale(p);

            if (control.YAxisScale == ScaleRepresentation.Logarithmic10)
            {
                p.Y = Math.Max(p.Y, MinimumLogarithmicUnit);
            }

            control.minimumRenderCaculatedValueInAllCurves = p;
            // originalMinimumValue keeps the scaled minimum that ChangeXAxisScale reads to restore
            // the X lower bound.
            control.originalMinimumValue = p;
            control.ResetViewbox();
        }

        /// <summary>
        /// Defines whether the X axis shall be flipped.
        /// </summary>
        public bool IsXAxisFlipped
        {
            get { return (bool)this.GetValue(IsFlippedProperty); }

            set { this.SetValue(IsFlippedProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="IsXAxisFlipped"/> property.
        /// </summary>
        public static readonly DependencyProperty IsFlippedProperty = DependencyProperty.Register(
            "IsXAxisFlipped", 
            typeof(bool), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(
                false, 
                OnIsFlippedChanged));

        /// <summary>
        /// Sets x scale Flipped property to our class.
        /// </summary>
        /// <param name="source">ready DependencyObject to associate.</param>
        /// <param name="args">ready Arguments to change the DependencyProperty.</param>
        private static void OnIsFlippedChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var newValue = (bool)args.NewValue;
            var control = (CurveVisualizationControl)source;

            control.IsXAxisFlipped = newValue;
            // The base transform flips Y so values grow upward. A flipped X axis also mirrors
            // horizontally.
            control.clippedPlotCanvas.RenderTransform = newValue ? new ScaleTransform(-1, -1) : new ScaleTransform(1, -1);
        }

        /// <summary>
        /// Defines whether the Y axis shall be flipped.
        /// </summary>
        public bool IsYAxisFlipped
        {
            get { return (bool)this.GetValue(IsYAxisFlippedProperty); }

            set { this.SetValue(IsYAxisFlippedProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="IsYAxisFlipped"/> property.
        /// </summary>
        public static readonly DependencyProperty IsYAxisFlippedProperty = DependencyProperty.Register(
            "IsYAxisFlipped", 
            typeof(bool), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(
                false, 
                OnIsYAxisFlippedChanged));

        /// <summary>
        /// Sets y scale Flipped property to our class.
        /// </summary>
        /// <param name="source">ready DependencyObject to associate.</param>
        /// <param name="args">ready Arguments to change the DependencyProperty.</param>
        private static void OnIsYAxisFlippedChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;

            if (args.NewValue != args.OldValue)
            {
                // Refresh content
                control.ReDrawLeftThreshold();
                control.ReDrawThreshold();
            }
        }

        #region BorderThicknessChart

        /// <summary>
        /// Bordertickness of Chart.
        /// </summary>
        public double BorderThicknessChart
        {
            get { return (double)this.GetValue(BorderThicknessChartProperty); }

            set { this.SetValue(BorderThicknessChartProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="BorderThicknessChart"/> property.
        /// </summary>
        public static readonly DependencyProperty BorderThicknessChartProperty = DependencyProperty.Register(
            "BorderThicknessChart", 
            typeof(double), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(1.0, OnBorderThicknessChartChanged));

        /// <summary>
        /// Sets the chart border thickness to our private member.
        /// </summary>
        /// <param name="source">The associate have been DependencyObject.</param>
        /// <param name="args">The associate routed DependencyPropertyChangedEventArgs.</param>
        private static void OnBorderThicknessChartChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            // The width takes effect on the next gridline redraw, where it sets the frame stroke.
            control.skbaselinewidth = (double)args.NewValue;
        }
        #endregion

        #region BackgroundColorChart

        /// <summary>
        /// Background color of Chart.
        /// </summary>
        public Brush BackgroundColorChart
        {
            get { return (Brush)this.GetValue(BackgroundColorChartProperty); }

            set { this.SetValue(BackgroundColorChartProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="BackgroundColorChart"/> property.
        /// </summary>
        public static readonly DependencyProperty BackgroundColorChartProperty = DependencyProperty.Register(
            "BackgroundColorChart", 
            typeof(Brush), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(new SolidColorBrush(Colors.Transparent), OnBackgroundColorChartChanged));

        /// <summary>
        /// Redraws the chart with the new background color.
        /// </summary>
        /// <param name="source">The associate have been DependencyObject.</param>
        /// <param name="args">The associate routed DependencyPropertyChangedEventArgs.</param>
        private static void OnBackgroundColorChartChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.DrawGridlines(
                new Size(control.textCanvas.ActualWidth, control.textCanvas.ActualHeight), 
                new Point(0, 0), 
                control.maximumRanderCalculatedValueInAllCurves);
            control.Resize();
        }
        #endregion

        #region XAxisUnitLabel

        /// <summary>
        /// Gets or sets Unit of X axis.
        /// </summary>
        public string XAxisUnitLabel
        {
            get { return (string)this.GetValue(XAxisUnitLabelProperty); }

            set { this.SetValue(XAxisUnitLabelProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="XAxisUnitLabel"/> property.
        /// </summary>
        public static readonly DependencyProperty XAxisUnitLabelProperty = DependencyProperty.Register(
            "XAxisUnitLabel", typeof(string), typeof(CurveVisualizationControl), new UIPropertyMetadata(string.Empty));
        #endregion

        #region XLabel

        /// <summary>
        /// Value label of X axis.
        /// </summary>
        public string XLabel
        {
            get { return (string)this.GetValue(XLabelProperty); }

            set { this.SetValue(XLabelProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="XLabel"/> property.
        /// </summary>
        public static readonly DependencyProperty XLabelProperty = DependencyProperty.Register(
            "XLabel", typeof(string), typeof(CurveVisualizationControl), new UIPropertyMetadata(string.Empty, OnXLabelChanged));

        /// <summary>
        /// Sets XAxis Label to our private member.
        /// </summary>
        /// <param name="source">The associate have been DependencyObject.</param>
        /// <param name="args">The associate routed DependencyPropertyChangedEventArgs.</param>
        private static void OnXLabelChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var value = (string)args.NewValue;
            var control = (CurveVisualizationControl)source;
            control.XPositionTextBoxLabel.Text = value;
        }
        #endregion

        #region YLabel

        /// <summary>
        /// Gets or sets a value label of Y axis.
        /// </summary>
        public string YLabel
        {
            get { return (string)this.GetValue(YLabelProperty); }

            set { this.SetValue(YLabelProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="YLabel"/> property.
        /// </summary>
        public static readonly DependencyProperty YLabelProperty = DependencyProperty.Register(
            "YLabel", typeof(string), typeof(CurveVisualizationControl), new UIPropertyMetadata(string.Empty, OnYLabelChanged));

        /// <summary>
        /// Sets YAxis Label to our private member.
        /// </summary>
        /// <param name="source">The associate have been DependencyObject.</param>
        /// <param name="args">The associate routed DependencyPropertyChangedEventArgs.</param>
        private static void OnYLabelChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.yAxisLabel.Text = (string)args.NewValue;
            control.YPositionTextBoxLabel.Text = (string)args.NewValue;
        }
        #endregion

        #region Title

        /// <summary>
        /// Gets or sets Title.
        /// </summary>
        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }

            set { this.SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="Title"/> property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(CurveVisualizationControl), new UIPropertyMetadata(string.Empty, OnTitleChanged));

        /// <summary>
        /// Sets Title to our private member.
        /// </summary>
        /// <param name="source">The associate have been DependencyObject.</param>
        /// <param name="args">The associate routed DependencyPropertyChangedEventArgs.</param>
        private static void OnTitleChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.TitleBox.Text = (string)args.NewValue;
            control.BottomTitle.Text = (string)args.NewValue;
        }
        #endregion

        /// <summary>
        /// Sets/Gets desried gridline spacing.
        /// </summary>
        public Point OptimalGridLineSpacing
        {
            get { return (Point)this.GetValue(OptimalGridLineSpacingProperty); }

            set { this.SetValue(OptimalGridLineSpacingProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="OptimalGridLineSpacing"/> property.
        /// </summary>
        public static readonly DependencyProperty OptimalGridLineSpacingProperty = DependencyProperty.Register(
            "OptimalGridLineSpacing", 
            typeof(Point), 
            typeof(CurveVisualizationControl), 
            new FrameworkPropertyMetadata(new Point(75, 100), OnOptimalGridlineSpacingChanged));

        private static void OnOptimalGridlineSpacingChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            // The new spacing is copied to the field read by DrawGridlines and takes effect on the
            // next measure pass.
            control.optimalGridLineSpacingInPixels = (Point)args.NewValue;
        }

        /// <summary>
        /// Sets/Gets max zoom factor.
        /// </summary>
        public Point MaxZoom
        {
            get { return (Point)this.GetValue(MaxZoomProperty); }

            set { this.SetValue(MaxZoomProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="MaxZoom"/> property.
        /// </summary>
        public static readonly DependencyProperty MaxZoomProperty = DependencyProperty.Register(
            "MaxZoom", 
            typeof(Point), 
            typeof(CurveVisualizationControl), 
            new UIPropertyMetadata(new Point(100, 100), OnMaxZoomChanged));

        private static void OnMaxZoomChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.SetMaxZoom();
        }

        /// <summary>
        /// Sets max zoom on pan and zoom controller.
        /// </summary>
        private void SetMaxZoom()
        {
            this.panZoomCalculator.SetXMaxZoom(this.MaxZoom.X);
            this.panZoomCalculator.SetYMaxZoom(this.MaxZoom.Y);
        }

        /// <summary>
        /// Gets or sets the value the mouse is hoovering over.
        /// This value shouldn't be changed if IsHitTestable == false.
        /// </summary>
        public ChartData MouseOverCurve
        {
            get { return (ChartData)this.GetValue(MouseOverCurveProperty); }

            set { this.SetValue(MouseOverCurveProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="MouseOverCurve"/> property.
        /// </summary>
        public static readonly DependencyProperty MouseOverCurveProperty = DependencyProperty.Register(
                "MouseOverCurve", 
                typeof(ChartData), 
                typeof(CurveVisualizationControl), 
                new FrameworkPropertyMetadata());
        
        /// <summary>
        /// Sets/Gets y axis scale mode.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1203:ConstantsMustAppearBeforeFields", Justification = "EP: Reviewed. Suppression is OK here. It fits in the structure of the class.")]
        public static readonly DependencyProperty YAxisScaleProperty =
            DependencyProperty.Register(
                "YAxisScale", 
                typeof(ScaleRepresentation), 
                typeof(CurveVisualizationControl), 
                new UIPropertyMetadata(ScaleRepresentation.Linear, OnYAxisScaleChanged));

        /// <summary>
        /// Sets/Gets y axis scale mode.
        /// </summary>
        public ScaleRepresentation YAxisScale
        {
            get { return (ScaleRepresentation)this.GetValue(YAxisScaleProperty); }

            set { this.SetValue(YAxisScaleProperty, value); }
        }

        /// <summary>
        /// Sets y scale mode property to our class.
        /// </summary>
        /// <param name="source">ready DependencyObject to associate.</param>
        /// <param name="args">ready Arguments to change the DependencyProperty.</param>
        private static void OnYAxisScaleChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.ChangeYAxisScale((ScaleRepresentation)args.NewValue, (ScaleRepresentation)args.OldValue);

            // updates the new minimum threshold value for zooming.
            System.Windows.Data.BindingExpressionBase val = BindingOperations.GetBindingExpressionBase(source, ValueRangeYProperty);
            if (val != null)
            {
                val.UpdateTarget();
            }
        }

        /// <summary>
        /// Sets/Gets x axis scale mode.
        /// </summary>
        public ScaleRepresentation XAxisScale
        {
            get { return (ScaleRepresentation)this.GetValue(XAxisScaleProperty); }

            set { this.SetValue(XAxisScaleProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="XAxisScale"/> property.
        /// </summary>
        public static readonly DependencyProperty XAxisScaleProperty =
            DependencyProperty.Register(
                "XAxisScale", 
                typeof(ScaleRepresentation), 
                typeof(CurveVisualizationControl), 
                new UIPropertyMetadata(ScaleRepresentation.Linear, OnXAxisScaleChanged));

        /// <summary>
        /// Sets x scale mode property to our class.
        /// </summary>
        /// <param name="source">ready DependencyObject to associate.</param>
        /// <param name="args">ready Arguments to change the DependencyProperty.</param>
        private static void OnXAxisScaleChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.ChangeXAxisScale((ScaleRepresentation)args.NewValue, (ScaleRepresentation)args.OldValue);
        }

        /// <summary>
        /// Enables/Disables the information row.
        /// </summary>
        public static readonly DependencyProperty ShowInformationRowProperty = DependencyProperty.Register(
            "ShowInformationRow", typeof(bool), typeof(CurveVisualizationControl), new UIPropertyMetadata(true, OnShowInformationRowChanged));

        /// <summary>
        /// Gets or sets whether the information row shall be shown.
        /// </summary>
        public bool ShowInformationRow
        {
            get { return (bool)this.GetValue(ShowInformationRowProperty); }

            set { this.SetValue(ShowInformationRowProperty, value); }
        }

        /// <summary>
        /// Sets the visualization for show information row.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        private static void OnShowInformationRowChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            // Row 0 is the 17-pixel header with the position readouts.
            control.CurveVisualization.RowDefinitions[0].Height = (bool)args.NewValue ?
                new GridLength(17) : new GridLength(0);
        }

        /// <summary>
        /// Vertical position helper DependencyProperty.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "JB: This dependency property is immutable")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1203:ConstantsMustAppearBeforeFields", Justification = "EP: Reviewed. Suppression is OK here. It fits in the structure of the class.")]
        public static readonly DependencyPropertyKey CurrentXAxisPositionPropertyKey = DependencyProperty.RegisterReadOnly(
            "CurrentXAxisPosition", typeof(double), typeof(CurveVisualizationControl), new FrameworkPropertyMetadata(0.0));

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="CurrentXAxisPositionProperty"/> property.
        /// </summary>
        public static readonly DependencyProperty CurrentXAxisPositionProperty = CurrentXAxisPositionPropertyKey.DependencyProperty;

        /// <summary>
        /// Horizontal position helper DependencyProperty.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1203:ConstantsMustAppearBeforeFields", Justification = "EP: Reviewed. Suppression is OK here. It fits in the structure of the class.")]
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "JB: Dependency properties are immutable.")]
        public static readonly DependencyPropertyKey CurrentYAxisPositionPropertyKey = DependencyProperty.RegisterReadOnly(
            "CurrentYAxisPosition", typeof(double), typeof(CurveVisualizationControl), new FrameworkPropertyMetadata(0.0));

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="CurrentYAxisPositionProperty"/> property.
        /// </summary>
        public static readonly DependencyProperty CurrentYAxisPositionProperty = CurrentYAxisPositionPropertyKey.DependencyProperty;

        /// <summary>
        /// Gets or sets the current zoom area.
        /// </summary>
        public static readonly DependencyProperty CurrentZoomProperty = DependencyProperty.Register(
            "CurrentZoom", typeof(Tuple<Point, Point>), typeof(CurveVisualizationControl), new PropertyMetadata(null, OnCurrentZoomChanged));

        /// <summary>
        /// Invokes on zoom events.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="args">The arguments.</param>
        private static void OnCurrentZoomChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var newValue = (Tuple<Point, Point>)args.NewValue;

            var newCornerMinimum = newValue.Item1;
            var newCornerMaximum = newValue.Item2;

            var control = (CurveVisualizationControl)source;

            // The zoom is only applied if it wasn't set internally.
            if (control.isInitializingZoomRange)
            {
                control.SetZoom(newCornerMaximum.Y, newCornerMinimum.Y, newCornerMinimum.X, newCornerMaximum.X);
            }

            // The flag is always re-armed after a change, so the next external set of CurrentZoom
            // is applied again.
            control.isInitializingZoomRange = true;
        }

        /// <summary>
        /// Gets or sets the current zoom area.
        /// </summary>
        public Tuple<Point, Point> CurrentZoom
        {
            get { return (Tuple<Point, Point>)this.GetValue(CurrentZoomProperty); }

            set { this.SetValue(CurrentZoomProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="RubberBandContextMenu"/> property.
        /// </summary>
        public static readonly DependencyProperty RubberBandContextMenuProperty = DependencyProperty.Register(
            "RubberBandContextMenu", typeof(ContextMenu), typeof(CurveVisualizationControl), new PropertyMetadata(null, OnRubberBandContextMenuChanged));

        /// <summary>
        /// Gets or sets the context menu of the rubber band.
        /// </summary>
        public ContextMenu RubberBandContextMenu
        {
            get { return (ContextMenu)this.GetValue(RubberBandContextMenuProperty); }

            set { this.SetValue(RubberBandContextMenuProperty, value); }
        }

        /// <summary>
        /// Invokes when the context menu property changed.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="args">The arguments.</param>
        private static void OnRubberBandContextMenuChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var newContextMenu = (ContextMenu)args.NewValue;

            var control = (CurveVisualizationControl)source;

            // Only the new menu is wired up. A null menu would throw here.
            newContextMenu.Closed += control.RubberbandContextMenu_Closed;

            control.clipForOverlay.ContextMenu = newContextMenu;
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="ShowZoomControl"/> property.
        /// </summary>
        public static readonly DependencyProperty ShowZoomControlProperty = DependencyProperty.Register(
            "ShowZoomControl", typeof(bool), typeof(CurveVisualizationControl), new UIPropertyMetadata(true, OnSShowZoomControlRowChanged));

        /// <summary>
        /// Gets or sets whether the zoom control shall be shown.
        /// </summary>
        public bool ShowZoomControl
        {
            get { return (bool)this.GetValue(ShowZoomControlProperty); }

            set { this.SetValue(ShowZoomControlProperty, value); }
        }

        /// <summary>
        /// Sets the visualization for show zoom control.
        /// </summary>
        /// <param name="source">DependencyObject.</param>
        /// <param name="args">Event Arguments.</param>
        private static void OnSShowZoomControlRowChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            bool newValue = (bool)args.NewValue;

            control.StackPanelZoom.Visibility = newValue ? Visibility.Visible : Visibility.Hidden;
            control.StackPanelZoomFactor.Visibility = newValue ? Visibility.Visible : Visibility.Hidden;

            if (newValue)
            {
                // When the zoom readouts are hidden, the header row collapses and the 30-pixel row
                // 4 shows BottomTitle instead.
                control.CurveVisualization.RowDefinitions[4].Height = new GridLength(0);
            }
            else
            {
                control.CurveVisualization.RowDefinitions[4].Height = new GridLength(30);
                control.CurveVisualization.RowDefinitions[0].Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the curve is zoomed in.
        /// </summary>
        public static readonly DependencyProperty IsZoomedInProperty = DependencyProperty.Register(
            "IsZoomedIn", typeof(bool), typeof(CurveVisualizationControl), new UIPropertyMetadata(false, OnIsZoomedInPropertyChanged));

        /// <summary>
        /// On IsZoomedIn Property changed
        /// </summary>
        /// <param name="source">Source DependencyObject.</param>
        /// <param name="args">Normal DependencyProperty Chanfened Eventargs.</param>
        private static void OnIsZoomedInPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.IsZoomedIn = (bool)args.NewValue;

            if (!control.IsZoomedIn)
            {
                // Leaving the zoomed state also leaves panning mode, since panning needs a zoomed
                // view.
                control.IsPanningMode = false;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the curve is zoomed in.
        /// </summary>
        public bool IsZoomedIn
        {
            get { return (bool)this.GetValue(IsZoomedInProperty); }

            set { this.SetValue(IsZoomedInProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the pan mode is active and this control is panning right now.
        /// </summary>
        public static readonly DependencyProperty IsPanningModeProperty = DependencyProperty.Register(
            "IsPanningMode", typeof(bool), typeof(CurveVisualizationControl), new UIPropertyMetadata(false, OnIsPanningModeChanged));

        /// <summary>
        /// Invoked when IsPanningMode has changed.
        /// </summary>
        /// <param name="source">Source DependencyObject.</param>
        /// <param name="args">Normal DependencyProperty Chanfened Eventargs.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Parameter was checked.")]
        private static void OnIsPanningModeChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var control = (CurveVisualizationControl)source;
            control.IsPanningMode = (bool)args.NewValue;

            // Change mouse pointer
            control.ChangeCursor();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the pan mode is active and this control is panning right now.
        /// </summary>
        public bool IsPanningMode
        {
            get { return (bool)this.GetValue(IsPanningModeProperty); }

            set { this.SetValue(IsPanningModeProperty, value); }
        }

        #region ShowClickToDefineThreshold

        /// <summary>
        /// Gets or sets a value indicating whether the threshold is defined with a left mouse click into curve control or not.
        /// </summary>
        public bool ShowClickToDefineThreshold
        {
            get { return (bool)this.GetValue(ShowClickToDefineThresholdProperty); }

            set { this.SetValue(ShowClickToDefineThresholdProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="ShowClickToDefineThreshold"/> property.
        /// </summary>
        public static readonly DependencyProperty ShowClickToDefineThresholdProperty = DependencyProperty.Register(
            "ShowClickToDefineThreshold", typeof(bool), typeof(CurveVisualizationControl), new UIPropertyMetadata(false));
        #endregion

        #region DefineThresholdCommand

        /// <summary>
        /// Gets or sets a ICommand for defining a new threshold.
        /// </summary>
        public ICommand DefineThresholdCommand
        {
            get { return (ICommand)this.GetValue(DefineThresholdCommandProperty); }

            set { this.SetValue(DefineThresholdCommandProperty, value); }
        }

        /// <summary>
        /// The <see cref="DependencyProperty"/> that is associated with the <see cref="DefineThresholdCommand"/> property.
        /// </summary>
        public static readonly DependencyProperty DefineThresholdCommandProperty = DependencyProperty.Register(
            "DefineThresholdCommand", typeof(ICommand), typeof(CurveVisualizationControl), new UIPropertyMetadata((PropertyChangedCallback)null));
        #endregion
        #endregion

        #region Public Methods

        #region Public Methods Property Changes

        /// <summary>
        /// changes the YAxisScaleMode
        /// </summary>
        /// <param name="newScale">the new YAxis scalemode to set</param>
        /// <param name="oldScale">the old scalemode</param>
        public void ChangeYAxisScale(ScaleRepresentation newScale, ScaleRepresentation oldScale)
        {
            if (newScale == oldScale)
            {
                return;
            }

            int i;
            if (oldScale != ScaleRepresentation.Linear)
            {
                // undo logarithmic scale
                this.maximumRanderCalculatedValueInAllCurves = new Point(this.maximumRanderCalculatedValueInAllCurves.X, Math.Pow(10.0f, this.maximumRanderCalculatedValueInAllCurves.Y));
                // NaN means no logarithmic switch was recorded, so the current minimum is kept.
                this.minimumRenderCaculatedValueInAllCurves = new Point(this.minimumRenderCaculatedValueInAllCurves.X, double.IsNaN(this.lastUnzoomedMaximumY) ? this.minimumRenderCaculatedValueInAllCurves.Y : this.lastUnzoomedMaximumY);
                this.lastUnzoomedMaximumY = double.NaN;
                foreach (var kvp in this.Curves)
                {
                    for (i = 0; i < kvp.MeasurementPoints.Count; i++)
                    {
                        // The Y values are rebuilt from MeasurementPoints, which stay linear. X
                        // values already in DisplayedPoints are left as they are, so the X axis
                        // scale is preserved.
                        kvp.DisplayedPoints[i] = new Point(kvp.DisplayedPoints[i].X, kvp.MeasurementPoints[i].Y);
                    }
                }
            }

            int j;
            if (newScale != ScaleRepresentation.Linear)
            {
                switch (newScale)
                {
                    case ScaleRepresentation.Logarithmic10:
                        // The linear minimum Y is stored here so that switching back to linear can
                        // restore it exactly. The minimum cannot be rebuilt from its clamped
                        // logarithm.
                        this.lastUnzoomedMaximumY = this.minimumRenderCaculatedValueInAllCurves.Y;
                        this.maximumRanderCalculatedValueInAllCurves = new Point(this.maximumRanderCalculatedValueInAllCurves.X, Log10(this.maximumRanderCalculatedValueInAllCurves.Y));
                        this.minimumRenderCaculatedValueInAllCurves = new Point(this.minimumRenderCaculatedValueInAllCurves.X, Math.Max(Log10(this.minimumRenderCaculatedValueInAllCurves.Y), MinimumLogarithmicUnit));

                        foreach (var kvp in this.Curves)
                        {
                            for (j = 0; j < kvp.MeasurementPoints.Count; j++)
                            {
                                // DisplayedPoints must already have at least as many entries as
                                // MeasurementPoints, because they are indexed in step.
                                kvp.DisplayedPoints[j] = new Point(kvp.DisplayedPoints[j].X, Log10(kvp.MeasurementPoints[j].Y));
                            }
                        }

                        break;
                }
            }

            // ResetZoom rebuilds the zoom range from the converted minimum and maximum, so the old
            // zoom, expressed in the previous scale, is discarded.
            this.ResetZoom();
            this.ReDrawThreshold();
        }

        /// <summary>
        /// changes the XAxisScaleMode
        /// </summary>
        /// <param name="newScale">the new XAxis scalemode to set</param>
        /// <param name="oldScale">the old scalemode</param>
        public void ChangeXAxisScale(ScaleRepresentation newScale, ScaleRepresentation oldScale)
        {
            if (newScale == oldScale)
            {
                return;
            }

            int i;
            if (oldScale != ScaleRepresentation.Linear)
            {
                // undo logarithmic scale:
                this.maximumRanderCalculatedValueInAllCurves = new Point(Math.Pow(10.0f, this.maximumRanderCalculatedValueInAllCurves.X), this.maximumRanderCalculatedValueInAllCurves.Y);
                // The X minimum is taken from originalMinimumValue because the logarithmic value
                // was clamped and cannot be inverted reliably.
                this.minimumRenderCaculatedValueInAllCurves = new Point(this.originalMinimumValue.X, this.minimumRenderCaculatedValueInAllCurves.Y);

                foreach (var kvp in this.curvePrimitives)
                {
                    for (i = 0; i < kvp.Key.MeasurementPoints.Count; i++)
                    {
                        // Only X is rebuilt from the linear measurements. Any logarithmic Y
                        // conversion in DisplayedPoints is kept.
                        kvp.Key.DisplayedPoints[i] = new Point(kvp.Key.MeasurementPoints[i].X, kvp.Key.DisplayedPoints[i].Y);
                    }
                }
            }

            int j;
            if (newScale != ScaleRepresentation.Linear)
            {
                switch (newScale)
                {
                    case ScaleRepresentation.Logarithmic10:
                        this.maximumRanderCalculatedValueInAllCurves = new Point(Math.Log10(this.maximumRanderCalculatedValueInAllCurves.X), this.maximumRanderCalculatedValueInAllCurves.Y);
                        // Same clamp as Log10, applied to the minimum as originally set, not to
                        // the current one.
                        this.minimumRenderCaculatedValueInAllCurves = new Point(Math.Max(Math.Log10(this.originalMinimumValue.X), MinimumLogarithmicUnit), this.minimumRenderCaculatedValueInAllCurves.Y);

                        foreach (var kvp in this.curvePrimitives)
                        {
                            for (j = 0; j < kvp.Key.MeasurementPoints.Count; j++)
                            {
                                kvp.Key.DisplayedPoints[j] = new Point(Log10(kvp.Key.MeasurementPoints[j].X), kvp.Key.DisplayedPoints[j].Y);
                            }
                        }

                        break;
                }
            }

            this.ResetViewbox();
        }
        #endregion
        #endregion

        #region Public Methods Generic

        /// <summary>
        /// Generic log10.
        /// </summary>
        /// <param name="number">value to compute log with.</param>
        /// <returns>calculated value.</returns>
        private static double Log10(double number)
        {
            // Negative inputs map to -5, one unit below the clamp used for all other values. Zero
            // gives negative infinity from Math.Log10 and is then raised to
            // MinimumLogarithmicUnit.
            if (number < 0)
            {
                return -5;
            }
            else
            {
                // Values below 10^-4 are held at -4, so the logarithmic axis never extends below
                // that exponent.
                return Math.Max(Math.Log10(number), MinimumLogarithmicUnit);
            }
        }
        #endregion

        #region Public Methods Adjustings

        /// <summary>
        /// Adjust a point to current Axis scaling
        /// </summary>
        /// <param name="point">point to adjust.</param>
        /// <returns>adjusted point.</returns>
        private Point AdjustPointToCurrentScale(Point point)
        {
            if (this.XAxisScale == ScaleRepresentation.Logarithmic10)
            {
                point.X = Log10(point.X);
            }

            if (this.YAxisScale == ScaleRepresentation.Logarithmic10)
            {
                point.Y = Log10(point.Y);
            }

            return point;
        }

        /// <summary>
        /// Adjust collection of points to current Axis scaling
        /// </summary>
        /// <param name="points">points to adjust.</param>
        /// <returns>adjusted collection of points.</returns>
        private IList<Point> AdjustCollectionToCurrentScale(IList<Point> points)
        {
            for (int i = 0; i < points.Count; i++)
            {
                points[i] = this.AdjustPointToCurrentScale(points[i]);
            }

            return points;
        }
        #endregion

        #region Public Methods Resets

        /// <summary>
        /// Reset zooming to original zoom.
        /// </summary>
        /// <remarks>
        /// The viewbox shouldn't be auto adjusted to data while the Reset mode is active to ensure that the
        /// user won't lost his current position or the rubberband selected area.
        /// </remarks>
        public void ResetZoom()
        {
            this.resetModeActive = true;

            this.zoomRange = new Rect(this.minimumRenderCaculatedValueInAllCurves, this.maximumRanderCalculatedValueInAllCurves);
            this.panZoomCalculator.Reset();
            this.ResetViewbox();

            this.resetModeActive = false;
        }

        /// <summary>
        /// Reset the Viewbox
        /// </summary>
        private void ResetViewbox()
        {
            this.isInitializingZoomRange = false;
            this.CurrentZoom = new Tuple<Point, Point>(this.minimumRenderCaculatedValueInAllCurves, this.maximumRanderCalculatedValueInAllCurves);
            this.Resize();
        }

        /// <summary>
        /// Performes automatic scaling from minimum to maximum y value.
        /// </summary>
        public void AutoScale()
        {
            Tuple<double, double> correctMaxAndMin = PaddingCalculator.GetCorrectedMaxAndMin(this.MaximumYValueInAllCurves(), this.MinimumYValueInAllCurves());
            this.SetZoom(correctMaxAndMin.Item1, correctMaxAndMin.Item2, this.minimumRenderCaculatedValueInAllCurves.X, this.maximumRanderCalculatedValueInAllCurves.X);
            this.Resize();
        }
        #endregion

        #region Add And Remove Primitives

        /// <summary>
        /// Distribute and Zoom.
        /// </summary>
        /// <param name="upperBound">upperBound Argument</param>
        /// <param name="lowerBound">lowerBound Argument</param>
        /// <param name="leftBound">leftBound Argument</param>
        /// <param name="rightBound">rightBound Argument</param>
        private void SetZoom(double upperBound, double lowerBound, double leftBound, double rightBound)
        {
            Point newMaximumPosition = new Point(rightBound, upperBound);
            Point newMinimumPosition = new Point(leftBound, lowerBound);

            this.isInitializingZoomRange = false;
            // The corners are passed with the minimum first, as elsewhere.
            this.CurrentZoom = new Tuple<Point, Point>(newMinimumPosition, newMaximumPosition);

            // The corners are converted to pixels with the current matrix before the calculator
            // zooms to that rectangle.
            newMaximumPosition = this.chartTransformMatrix.Transform(newMaximumPosition);
            newMinimumPosition = this.chartTransformMatrix.Transform(newMinimumPosition);

            this.panZoomCalculator.RubberbandZoom(newMaximumPosition, newMinimumPosition);
        }

        /// <summary>
        /// Setup CarveDataDisplayer
        /// </summary>
        /// <param name="curve">Curve to setup.</param>
        private void AddOneElement(ChartPrimitive curve)
        {
            // The shared matrix is assigned before Freeze. ReDrawAllCurves repeats both steps
            // after the matrix changes.
            curve.ZoomTransformMatrix = this.chartTransformMatrix;
            curve.Freeze();

            this.clippedPlotCanvas.Children.Add(curve);
        }

        /// <summary>
        /// Remove OneElement from Canvas (CarveDataDisplayer)
        /// </summary>
        /// <param name="curve">Diplayer to remove.</param>
        private void RemoveOneElement(ChartPrimitive curve)
        {
            if (curve != null)
            {
                // remove curve from event listeners
                curve.MouseEnter -= this.CurvePrimitive_MouseEnter;
                curve.MouseLeave -= this.CurvePrimitive_MouseLeave;

                // Removal is skipped when the canvas no longer contains the element, for example
                // after the canvas was cleared.
                if (this.clippedPlotCanvas.Children.Contains(curve))
                {
                    this.clippedPlotCanvas.Children.Remove(curve);
                }
            }
        }
        #endregion

        #region Threshold Re-draw methods

        /// <summary>
        /// Redraws the threshold from real data (to reflect any changes made to its data properties).
        /// </summary>
        private void ReDrawThreshold()
        {
            if (this.ThresholdPrimitive != null)
            {
                if (!this.ShowThreshold || double.IsNaN(this.Threshold))
                {
                    this.UpdateThresholdPrimitiveEventListener(false);
                    this.RemoveOneElement(this.ThresholdPrimitive);
                    this.ThresholdPrimitive = null;
                    this.thresholdMarker.Visibility = Visibility.Collapsed;
                }
            }

            // Without a left threshold, the horizontal line starts at the lower end of
            // ValueRangeMin in X; on a logarithmic X axis it starts at the log of the left threshold.
            double localLeftThreshold = double.IsNaN(this.LeftThreshold) ? this.ValueRangeMin.X
                : this.XAxisScale == ScaleRepresentation.Logarithmic10 ? Log10(this.LeftThreshold) : this.LeftThreshold;

            // A NaN Threshold means no threshold, and the line is removed above.
            if (this.ShowThreshold && !double.IsNaN(this.Threshold))
            {
                var maximumOfAllCurves = this.MaximumXvalueInAllCurves();
                Point thresholdStartPoint, thresholdEndPoint;

                if (this.YAxisScale == ScaleRepresentation.Linear)
                {
                    thresholdStartPoint = new Point(localLeftThreshold, this.Threshold);
                    thresholdEndPoint = new Point(maximumOfAllCurves, this.Threshold);
                }
                else
                {
                    // In logarithmic Y the line is placed at log10 of the linear value, clamped
                    // the same way as the data.
                    thresholdStartPoint = new Point(localLeftThreshold, Log10(this.Threshold));
                    thresholdEndPoint = new Point(maximumOfAllCurves, Log10(this.Threshold));
                }

                if (this.ThresholdPrimitive == null)
                {
                    this.ThresholdPrimitive = new LinePrimitive(thresholdStartPoint, thresholdEndPoint, this)
                    {
                        LineColor = Colors.Blue, 
                        Cursor = Cursors.SizeNS, 
                        TooltipFormat = this.ThresholdInfoFormat, 
                        Orientation = Orientation.Horizontal,
                        Name = ThresholdPrimitiveName
                    };

                    // Read-only thresholds are added without drag or hover handlers.
                    this.UpdateThresholdPrimitiveEventListener(!this.IsThresholdReadOnly);

                    // A Z index of 100 keeps the line above highlighted curves, which use 98 and
                    // 99.
                    Panel.SetZIndex(this.ThresholdPrimitive, 100); // should be over the curves always
                    this.AddOneElement(this.ThresholdPrimitive);
                }
                else
                {
                    // just update the points
                    this.ThresholdPrimitive.StartPoint = thresholdStartPoint;
                    this.ThresholdPrimitive.EndPoint = thresholdEndPoint;
                }

                this.ThresholdPrimitive.Threshold = this.Threshold;

                this.ReDrawThresholdMarker();
            }
        }

        /// <summary>
        /// Updates the event listener.
        /// </summary>
        /// <param name="shallListen">Boolean value.</param>
        private void UpdateThresholdPrimitiveEventListener(bool shallListen)
        {
            if (this.ThresholdPrimitive == null)
            {
                return;
            }

            if (shallListen)
            {
                this.ThresholdPrimitive.UpdateThresholdEventHandler += this.OnThresholdEventHandlerPrimitiveUpdateThresholdEventHandlerHandler;
                this.ThresholdPrimitive.MouseEnter += this.CurvePrimitive_MouseEnter;
                this.ThresholdPrimitive.MouseLeave += this.CurvePrimitive_MouseLeave;
                this.ThresholdPrimitive.Cursor = Cursors.SizeNS;
            }
            else
            {
                this.ThresholdPrimitive.UpdateThresholdEventHandler -= this.OnThresholdEventHandlerPrimitiveUpdateThresholdEventHandlerHandler;
                this.ThresholdPrimitive.MouseEnter -= this.CurvePrimitive_MouseEnter;
                this.ThresholdPrimitive.MouseLeave -= this.CurvePrimitive_MouseLeave;
                this.ThresholdPrimitive.Cursor = this.currentCursor;
            }
        }

        /// <summary>
        /// Redraws the threshold Marker.
        /// </summary>
        private void ReDrawThresholdMarker()
        {
            double thresholdMarkerTopAbsolute = double.MaxValue;
            var thresholdMarkerSize = 4.5;

            // Re-draw threshold marker using normal coordinates (not the real ones)...
            if (this.ThresholdPrimitive != null && this.ShowThreshold)
            {
                var areaSize = new Size(this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight);

                double deltaYToPixelScaleFactor = 0.0f;
                var deltaY = Math.Abs(this.maximumDisplayedValue.Y - this.minimumDisplayedValue.Y);

                // A near-zero span leaves the factor at 0, which avoids a division by zero. The
                // marker then sits at the bottom edge.
                if (deltaY > 0.00001)
                {
                    deltaYToPixelScaleFactor = areaSize.Height / deltaY;
                }

                var yRealVal = this.ThresholdPrimitive.StartPoint.Y;

                if (this.inverseViewingArea)
                {
                    // Pixel rows grow downward while values grow upward. With a visible range of
                    // 0..100, a height of 200 and a threshold of 25: (-25 + 0) * 2 + 200 = 150.
                    thresholdMarkerTopAbsolute = ((yRealVal - this.maximumDisplayedValue.Y) * deltaYToPixelScaleFactor) + areaSize.Height;
                }
                else
                {
                    thresholdMarkerTopAbsolute = ((-yRealVal + this.minimumDisplayedValue.Y) * deltaYToPixelScaleFactor) + areaSize.Height;
                }

                // Align the threshold as its bottom middle is set to the line of the threshold
                thresholdMarkerTopAbsolute -= thresholdMarkerSize;

                this.thresholdMarker.SetValue(Canvas.TopProperty, thresholdMarkerTopAbsolute);
            }

            // The marker stays hidden while thresholdMarkerTopAbsolute is still MaxValue, or when
            // it falls below the plot area.
            this.thresholdMarker.Visibility = this.ShowThreshold && thresholdMarkerTopAbsolute + thresholdMarkerSize < this.clippedPlotCanvas.ActualHeight ?
                Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region Left Threshold Re-draw methods

        /// <summary>
        /// Redraws the left threshold from real data (to reflect any changes made to its data properties).
        /// </summary>
        private void ReDrawLeftThreshold()
        {
            if (this.LeftThresholdPrimitive != null)
            {
                if (!this.ShowLeftThreshold || double.IsNaN(this.LeftThreshold))
                {
                    this.UpdateLeftThresholdPrimitiveEventListener(false);
                    this.RemoveOneElement(this.LeftThresholdPrimitive);
                    this.LeftThresholdPrimitive = null;
                    this.leftThresholdMarker.Visibility = Visibility.Collapsed;
                }
            }

            if (this.ShowLeftThreshold && !double.IsNaN(this.LeftThreshold))
            {
                // The vertical line spans only the currently visible Y range, so it is rebuilt
                // whenever the view changes. Resize does this.
                double leftThresholdX = this.XAxisScale == ScaleRepresentation.Logarithmic10 ? Log10(this.LeftThreshold) : this.LeftThreshold;
                Point leftThresholdStartPoint = new Point(leftThresholdX, this.minimumDisplayedValue.Y);
                Point leftThresholdEndPoint = new Point(leftThresholdX, this.maximumDisplayedValue.Y);

                if (this.LeftThresholdPrimitive == null)
                {
                    this.LeftThresholdPrimitive = new LinePrimitive(leftThresholdStartPoint, leftThresholdEndPoint, this)
                    {
                        LineColor = Color.FromArgb(255, 38, 38, 38),
                        LineThickness = 0.6,
                        LineStyleThickness = 0.6,
                        LineThicknessHighlighted = 1.0,
                        LineStyle = new DashStyle(new[] { 2.0, 3.0 }, 2.0),
                        TooltipFormat = this.LeftThresholdInfoFormat,
                        Orientation = Orientation.Vertical, 
                        Name = LeftThresholdPrimitiveName
                    };

                    this.UpdateLeftThresholdPrimitiveEventListener(!this.IsLeftThresholdReadOnly);

                    Panel.SetZIndex(this.LeftThresholdPrimitive, 100); // should be over the curves always
                    this.AddOneElement(this.LeftThresholdPrimitive);
                }
                else
                {
                    // just update the points
                    this.LeftThresholdPrimitive.StartPoint = leftThresholdStartPoint;
                    this.LeftThresholdPrimitive.EndPoint = leftThresholdEndPoint;
                }

                this.LeftThresholdPrimitive.Threshold = this.LeftThreshold;
                // InvalidateVisual is called because changing StartPoint and EndPoint on an
                // existing primitive may not trigger a redraw by itself.
                this.InvalidateVisual();
                this.ReDrawLeftThresholdMarker();
            }
        }

        /// <summary>
        /// Updates the event listener.
        /// </summary>
        /// <param name="shallListen">Boolean value.</param>
        private void UpdateLeftThresholdPrimitiveEventListener(bool shallListen)
        {
            if (this.LeftThresholdPrimitive == null)
            {
                return;
            }

            if (shallListen)
            {
                this.LeftThresholdPrimitive.UpdateThresholdEventHandler += this.OnLeftThresholdEventHandlerPrimitiveUpdateThresholdEventHandlerHandler;
                this.LeftThresholdPrimitive.MouseEnter += this.CurvePrimitive_MouseEnter;
                this.LeftThresholdPrimitive.MouseLeave += this.CurvePrimitive_MouseLeave;
                this.LeftThresholdPrimitive.Cursor = Cursors.SizeWE;
            }
            else
            {
                this.LeftThresholdPrimitive.UpdateThresholdEventHandler -= this.OnLeftThresholdEventHandlerPrimitiveUpdateThresholdEventHandlerHandler;
                this.LeftThresholdPrimitive.MouseEnter -= this.CurvePrimitive_MouseEnter;
                this.LeftThresholdPrimitive.MouseLeave -= this.CurvePrimitive_MouseLeave;
                this.LeftThresholdPrimitive.Cursor = this.currentCursor;
            }
        }

        /// <summary>
        /// Redraws the threshold Marker.
        /// </summary>
        private void ReDrawLeftThresholdMarker()
        {
            double thresholdMarkerLeftAbsolute = double.MinValue;
            double thresholdMarkerSize = 2.5;

            // Re-draw threshold marker using normal coordinates (not the real ones)...
            if (this.LeftThresholdPrimitive != null && this.ShowLeftThreshold)
            {
                Size actualArea = new Size(this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight);

                double deltaYToPixelScaleFactor = 0.0f;
                double deltaY;
                deltaY = Math.Abs(this.maximumDisplayedValue.X - this.minimumDisplayedValue.X);
                if (deltaY > 0.00001)
                {
                    deltaYToPixelScaleFactor = actualArea.Width / deltaY;
                }

                double xRealVal = this.LeftThresholdPrimitive.StartPoint.X;

                if (this.IsXAxisFlipped)
                {
                    // For a flipped X axis, distance is measured from the maximum. With a range of
                    // 0..50, a width of 500 and x = 10, the marker is at (50 - 10) * 10 = 400.
                    thresholdMarkerLeftAbsolute = (this.maximumDisplayedValue.X - xRealVal) * deltaYToPixelScaleFactor;
                }
                else
                {
                    thresholdMarkerLeftAbsolute = (xRealVal - this.minimumDisplayedValue.X) * deltaYToPixelScaleFactor;
                }

                // Align the threshold as its left center is set to the line of the threshold
                thresholdMarkerLeftAbsolute += thresholdMarkerSize;

                this.leftThresholdMarker.SetValue(Canvas.LeftProperty, thresholdMarkerLeftAbsolute);
            }

            // MinValue, the value left when no primitive exists, fails this test, so the marker is
            // hidden.
            this.leftThresholdMarker.Visibility = this.ShowLeftThreshold && thresholdMarkerLeftAbsolute >= thresholdMarkerSize 
                ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Fired when a new LeftThreshold value is defined (e.g. via rubberbanding on Curves, or by setting LeftThreshold data by code).
        /// </summary>
        /// <param name="sender">The Sender object.</param>
        /// <param name="point">Point object.</param>
        private void OnLeftThresholdEventHandlerPrimitiveUpdateThresholdEventHandlerHandler(LinePrimitive sender, Point point)
        {
            if (Equals(sender, this.LeftThresholdPrimitive))
            {
                // The vertical line updates LeftThreshold with the real (linear) X value.
                if (this.XAxisScale == ScaleRepresentation.Logarithmic10)
                {
                    this.LeftThreshold = Math.Pow(10.0, point.X);
                }
                else
                {
                    this.LeftThreshold = point.X;
                }
            }
        }
        #endregion

        #region Re-draw methods

        /// <summary>
        /// Redraw all primitives.
        /// </summary>
        private void ReDrawAllCurves()
        {
            // Update Content.
            this.InvalidateMeasure();
            this.SetChartTransform(this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight);

            foreach (var drawer in this.curvePrimitives.Values)
            {
                drawer.ZoomTransformMatrix = this.chartTransformMatrix;
                drawer.Freeze();
            }
        }

        /// <summary>
        /// Resize of Curves, Gridlines, and Labels
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Controls.TextBlock.set_Text(System.String)", Justification = "RV: Globalization not required for controls name.")]
        private void Resize()
        {
            // Update Content.
            this.SetChartTransform(this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight);

            // Shows the zoom factors computed by the calculator. They can differ from
            // currentPanZoom until its event has fired.
            this.XScaleInfoBox.Text = this.panZoomCalculator.GetCurrentPanZoom().X.ToString(CultureInfo.CurrentCulture);
            this.YScaleInfoBox.Text = this.panZoomCalculator.GetCurrentPanZoom().Y.ToString(CultureInfo.CurrentCulture);

            this.InvalidateMeasure();
            // The markers are drawn before the thresholds are rebuilt, and drawn again inside the
            // rebuild once the primitives exist.
            this.ReDrawThresholdMarker();
            this.ReDrawLeftThresholdMarker();
            this.ReDrawThreshold();
            this.ReDrawLeftThreshold();
        }

        /// <summary>
        /// draw Gridlines method (Panel original Method).
        /// </summary>
        /// <param name="constraint">constraint Argument</param>
        /// <returns>Size of constraint</returns>
        protected override Size MeasureOverride(Size constraint)
        {
            // The gridlines are redrawn on every measure pass. Resize and ReDrawAllCurves trigger
            // this through InvalidateMeasure.
            this.DrawGridlines(new Size(this.textCanvas.ActualWidth, this.textCanvas.ActualHeight), this.minimumDisplayedValue, this.maximumDisplayedValue);
            return base.MeasureOverride(constraint);
        }

        /// <summary>
        /// Draw RulerMark and Gridlines
        /// </summary>
        /// <param name="size">Size (width and height)</param>
        /// <param name="minPoint">minimal Point</param>
        /// <param name="maxPoint">maximal Point</param>
        private void DrawGridlines(Size size, Point minPoint, Point maxPoint)
        {
            this.textCanvas.Children.Clear();

            Brush gridLineBrush = new SolidColorBrush(Color.FromArgb(255, 192, 192, 192));
            Brush axisLabelBrush = new SolidColorBrush(Color.FromArgb(255, 38, 38, 38));

            double hScale = 0;
            double vScale = 0;
            var axisDeltaX = Math.Abs(maxPoint.X - minPoint.X);
            if (axisDeltaX > 0.00001)
            {
                hScale = size.Width / axisDeltaX;
            }

            var axisDeltaY = Math.Abs(maxPoint.Y - minPoint.Y);
            if (axisDeltaY > 0.00001)
            {
                vScale = size.Height / axisDeltaY;
            }

            // Converts the desired pixel spacing into data units. 75 pixels at 4 pixels per unit
            // gives 18.75, which NicestScaleValue rounds to a readable step.
            var heightOfOneCharacter = this.optimalGridLineSpacingInPixels.X / hScale;
            var gridSpacingX = ChartTools.NicestScaleValue(heightOfOneCharacter);
            if (gridSpacingX < 2)
            {
                gridSpacingX = ChartTools.NicestScaleValue(heightOfOneCharacter);
            }

            var yHeightOfOneCharacter = this.optimalGridLineSpacingInPixels.Y / vScale;
            var gridSpacingY = ChartTools.NicestScaleValue(yHeightOfOneCharacter);

            // Grid indices cover only multiples of the step that lie inside the visible range.
            // Over 13..97 with a step of 20 this gives i = 1..4, that is 20, 40, 60 and 80.
            var startI = (int)Math.Ceiling(minPoint.X / gridSpacingX);
            var endI = (int)Math.Floor(maxPoint.X / gridSpacingX);
            var startJ = (int)Math.Ceiling(minPoint.Y / gridSpacingY);
            var endJ = (int)Math.Floor(maxPoint.Y / gridSpacingY);

            var maxAxisLabelHeight = 0.0;

            const int ArrowHeight = 2;
            var horizontalGridLines = new PathFigure();
            var tickMarks = new PathFigure();

            // Unit label of the X axis at the right end
            var xAxisLabel = new TextBlock
            {
                Text = this.XAxisUnitLabel, 
                Foreground = axisLabelBrush, 
                FontFamily = new FontFamily("Arial"), 
                FontSize = 10, 
                FontStyle = FontStyles.Normal, 
                IsHitTestVisible = false
            };

            xAxisLabel.Measure(size);
            xAxisLabel.SetValue(Canvas.RightProperty, 2.0);
            xAxisLabel.SetValue(Canvas.TopProperty, size.Height + 2);
            this.textCanvas.Children.Add(xAxisLabel);

            // New labels for the graph - this is the actual label in the middle
            var xAxisUnitLabel = new TextBlock
            {
                Text = this.XLabel, 
                Foreground = axisLabelBrush, 
                FontFamily = new FontFamily("Arial"), 
                FontSize = 10, 
                FontStyle = FontStyles.Normal, 
                IsHitTestVisible = false
            };

            xAxisUnitLabel.Measure(size);
            xAxisUnitLabel.SetValue(Canvas.LeftProperty, size.Width / 2);
            xAxisUnitLabel.SetValue(Canvas.TopProperty, size.Height + 15);
            this.textCanvas.Children.Add(xAxisUnitLabel);

            for (int i = startI; i <= endI; i++)
            {
                var realDataXValue = i * gridSpacingX;

                double graphPointXPosition;
                if (this.IsXAxisFlipped)
                {
                    graphPointXPosition = (maxPoint.X - realDataXValue) * hScale;
                }
                else
                {
                    graphPointXPosition = (realDataXValue - minPoint.X) * hScale;
                }

                var availableSpace = size.Width - graphPointXPosition;

                // Vertical lines of X Axis
                if (availableSpace >= ArrowHeight && graphPointXPosition > ArrowHeight)
                {
                    var start = new Point(graphPointXPosition, size.Height);
                    var end = new Point(graphPointXPosition, 0);

                    horizontalGridLines.Segments.Add(new LineSegment(start, false));
                    horizontalGridLines.Segments.Add(new LineSegment(end, true));
                }

                if (availableSpace >= xAxisLabel.DesiredSize.Width)
                {
                    var xLabel = GetMarkerText(axisLabelBrush, realDataXValue, this.XAxisScale);

                    // Max possible space for text added
                    xLabel.Measure(size);

                    // A tick label is drawn only if half its width, plus the unit label at the
                    // right end, still fits to the right of it.
                    if (availableSpace >= xAxisLabel.DesiredSize.Width + (xLabel.DesiredSize.Width / 2) + 2)
                    {
                        xLabel.SetValue(Canvas.LeftProperty, graphPointXPosition - (xLabel.DesiredSize.Width * 0.5));
                        xLabel.SetValue(Canvas.TopProperty, size.Height + 2);
                        this.textCanvas.Children.Add(xLabel);
                        maxAxisLabelHeight = Math.Max(maxAxisLabelHeight, xLabel.DesiredSize.Height);
                    }
                }

                // Tick marks
                if (availableSpace >= ArrowHeight && graphPointXPosition > ArrowHeight)
                {
                    var start2 = new Point(graphPointXPosition, size.Height);
                    var end2 = new Point(graphPointXPosition, size.Height + ArrowHeight);
                    tickMarks.Segments.Add(new LineSegment(start2, false));
                    tickMarks.Segments.Add(new LineSegment(end2, true));
                }
            }

            this.xGridlineLabels.Height = maxAxisLabelHeight + 2;

            var maxYLabelWidth = 0.0;

            for (var i = startJ; i <= endJ; i++)
            {
                var realDataValue = i * gridSpacingY;

                double graphPointPosition;
                if (this.inverseViewingArea)
                {
                    // Must match the formula in ReDrawThresholdMarker, or the grid and the
                    // threshold marker drift apart.
                    graphPointPosition = ((realDataValue - maxPoint.Y) * vScale) + size.Height;
                }
                else
                {
                    graphPointPosition = ((-realDataValue + minPoint.Y) * vScale) + size.Height;
                }

                var availableSpace = size.Height - graphPointPosition;

                // Horizontal lines of Y Axis
                if (availableSpace >= ArrowHeight && graphPointPosition > ArrowHeight)
                {
                    var start = new Point(0, graphPointPosition);
                    var end = new Point(size.Width, graphPointPosition);
                    horizontalGridLines.Segments.Add(new LineSegment(start, false));
                    horizontalGridLines.Segments.Add(new LineSegment(end, true));
                }

                // Labels closer than 5 pixels to the top edge are dropped.
                if (graphPointPosition > 5)
                {
                    var yLabel = GetMarkerText(axisLabelBrush, realDataValue, this.YAxisScale);

                    // Max possible space for text added
                    yLabel.Measure(size);

                    yLabel.SetValue(Canvas.LeftProperty, -yLabel.DesiredSize.Width - 4);
                    yLabel.SetValue(Canvas.TopProperty, graphPointPosition - (yLabel.DesiredSize.Height * 0.5));
                    this.textCanvas.Children.Add(yLabel);
                    maxYLabelWidth = Math.Max(maxYLabelWidth, yLabel.DesiredSize.Width);
                }

                // Tick marks
                if (availableSpace >= ArrowHeight && graphPointPosition > ArrowHeight)
                {
                    var start2 = new Point(0, graphPointPosition);
                    var end2 = new Point(-ArrowHeight, graphPointPosition);
                    tickMarks.Segments.Add(new LineSegment(start2, false));
                    tickMarks.Segments.Add(new LineSegment(end2, true));
                }
            }

            // The background rectangle is added after the labels but before the grid paths, so the
            // grid paths are drawn on top of it.
            var ourRect = new Rectangle
            {
                Width = size.Width, 
                Height = size.Height, 
                Fill = this.BackgroundColorChart,
                Stroke = new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 
                StrokeThickness = this.skbaselinewidth, 
                IsHitTestVisible = false
            };

            this.textCanvas.Children.Add(ourRect);
            this.yGridLineLabels.Height = maxYLabelWidth + 2;

            var diamondLines = new Path
            {
                Stroke = gridLineBrush, 
                StrokeThickness = 1, 
                StrokeDashArray = new DoubleCollection(new double[] { 6, 6 }), 
                IsHitTestVisible = false
            };
            var rulerGrid = new PathGeometry(new[] { horizontalGridLines })
            {
                // The grid is drawn in canvas coordinates. The inverse of the canvas render
                // transform cancels any transform applied to textCanvas.
                Transform = (Transform)this.textCanvas.RenderTransform.Inverse
            };
            diamondLines.Data = rulerGrid;
            this.textCanvas.Children.Add(diamondLines);

            var borderArrowLines = new Path { Stroke = axisLabelBrush, IsHitTestVisible = false };
            diamondLines.StrokeThickness = 0.5;
            var arrowLines = new PathGeometry(new[] { tickMarks })
            {
                Transform = (Transform)this.textCanvas.RenderTransform.Inverse
            };
            borderArrowLines.Data = arrowLines;
            this.textCanvas.Children.Add(borderArrowLines);
        }

        /// <summary>
        /// Returns a new TextBlock for the given axis representation.
        /// </summary>
        /// <param name="axisLabelBrush">The label brush to use.</param>
        /// <param name="yValue">The value to display.</param>
        /// <param name="scale">A value indicating how to express the value (linear or logarithmic).</param>
        /// <returns>A new TextBlock representing the given axis value.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Controls.TextBlock.set_Text(System.String)", Justification = "RV: Globalization not required for controls name.")]
        private static TextBlock GetMarkerText(Brush axisLabelBrush, double yValue, ScaleRepresentation scale)
        {
            TextBlock text = new TextBlock
            {
                Foreground = axisLabelBrush, 
                FontFamily = new FontFamily("Arial"), 
                FontSize = 10, 
                FontStyle = FontStyles.Normal, 
                IsHitTestVisible = false
            };

            ScaleRepresentation j = scale;
            if (j == ScaleRepresentation.Linear)
            {
                text.Text = yValue.ToString(CultureInfo.CurrentCulture);
            }
            else if (j == ScaleRepresentation.Logarithmic10)
            {
                text.Inlines.Add(new Run(Labels.CurveVisualizationControl_Logarithm10Base));
                Run xPower = new Run(yValue.ToString(CultureInfo.CurrentCulture)) 
                { 
                    BaselineAlignment = BaselineAlignment.Superscript 
                };
                text.Inlines.Add(xPower);
            }

            return text;
        }

        /// <summary>
        /// Create a Transform for our own ChartTransform
        /// </summary>
        /// <param name="plotWidth">witdh of painting space.</param>
        /// <param name="plotHeight">height of pais painting sce.</param>
        protected void SetChartTransform(double plotWidth, double plotHeight)
        {
            double zoomX = this.currentPanZoom.X;
            double zoomY = this.currentPanZoom.Y;
            double panX = this.currentPan.X;
            double panY = this.currentPan.Y;

            var upperBound = this.MaximumYValueInAllCurves();
            var lowerBound = this.MinimumYValueInAllCurves();

            Tuple<double, double> ourPaddingCalculator = PaddingCalculator.GetCorrectedMaxAndMin(upperBound, lowerBound);

            // During ResetZoom the full stored range is used unchanged. Otherwise the Y range
            // comes from the padded curve extremes and the X range from the stored range.
            Rect realWorldArea = this.resetModeActive ? new Rect(this.minimumRenderCaculatedValueInAllCurves, this.maximumRanderCalculatedValueInAllCurves) :
                new Rect(new Point(this.minimumRenderCaculatedValueInAllCurves.X, ourPaddingCalculator.Item2), new Point(this.maximumRanderCalculatedValueInAllCurves.X, ourPaddingCalculator.Item1));
            this.minimumDisplayedValue = realWorldArea.Location;
            // Pan is a fraction of the full range. A pan of (0.1, 0) on a width of 200 moves the
            // visible start 20 units to the left.
            this.minimumDisplayedValue.Offset(-realWorldArea.Width * panX, realWorldArea.Height * panY);
            // Zoom keeps the centre fixed. With a width of 200 and zoomX 2, the start moves right
            // by 0.5 * 200 * (1 - 1/2) = 50, so 100 units stay visible around the middle.
            this.minimumDisplayedValue.Offset(0.5 * realWorldArea.Width * (1 - (1 / zoomX)), 0.5 * realWorldArea.Height * (1 - (1 / zoomY)));
            // Pixels per unit: a plot width of 400 over a range of 200 at zoom 2 gives 4 pixels
            // per unit.
            Point matrixZoom = new Point { X = plotWidth / realWorldArea.Width * zoomX, Y = plotHeight / realWorldArea.Height * zoomY };

            Matrix screenTransform = Matrix.Identity;
            // The translation is applied before the scale, so the visible minimum maps to pixel 0.
            screenTransform.Translate(-this.minimumDisplayedValue.X, -this.minimumDisplayedValue.Y);
            screenTransform.Scale(matrixZoom.X, matrixZoom.Y);
            this.chartTransformMatrix.Matrix = screenTransform;

            this.maximumDisplayedValue = this.minimumDisplayedValue;
            // The visible span is the full range divided by the zoom, for example 200 / 2 = 100
            // units past the minimum.
            this.maximumDisplayedValue.Offset(realWorldArea.Width / zoomX, realWorldArea.Height / zoomY);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Check if it is able to do queries in the Curve collection.
        /// </summary>
        /// <returns>True if it is allowed.</returns>
        private bool CanQueryCurves()
        {
            if (this.Curves == null || this.Curves.Count == 0)
            {
                return false;
            }

            // A single curve without displayed points makes every query return its default,
            // because Max and Min would throw on an empty sequence.
            if (this.Curves.AsParallel().Min(c => c.DisplayedPoints.Count) == 0)
            {
                return false;
            }

            // Only the first curve's measurements are checked.
            if (this.Curves[0].MeasurementPoints == null || this.Curves[0].MeasurementPoints.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the maximal x value in all curves.
        /// </summary>
        /// <returns>maximal x value in all curves.</returns>
        private double MaximumXvalueInAllCurves()
        {
            if (!this.CanQueryCurves())
            {
                return 0.0;
            }

            return this.Curves.AsParallel().Max(c => c.DisplayedPoints.Max(d => d.X));
        }

        /// <summary>
        /// Calculate and return the minimum displayed X value.
        /// </summary>
        /// <returns>the minimum displayed X value.</returns>
        private double MinimumXvalueInAllCurves()
        {
            if (!this.CanQueryCurves())
            {
                return 0.0;
            }

            return this.Curves.SelectMany(c => c.DisplayedPoints, (c, m) => m.X).Min();
        }

        /// <summary>
        /// Finds the maximal y value in all curves.
        /// </summary>
        /// <returns>maximal y value in all curves.</returns>
        private double MaximumYValueInAllCurves()
        {
            if (!this.CanQueryCurves())
            {
                return 0.0;
            }

            return this.Curves.SelectMany(c => c.DisplayedPoints, (c, m) => m.Y).Max();
        }

        /// <summary>
        /// Finds the minimal y value in all curves.
        /// </summary>
        /// <returns>minimal y value in all curves.</returns>
        private double MinimumYValueInAllCurves()
        {
            double min = 0.0;

            switch (this.YAxisScale)
            {
                case ScaleRepresentation.Logarithmic10:
                    // On a logarithmic axis, an empty chart reports the clamp value -4 as its
                    // minimum instead of 0.
                    min = MinimumLogarithmicUnit;
                    break;
            }

            if (!this.CanQueryCurves())
            {
                return min;
            }

            return this.Curves.SelectMany(c => c.DisplayedPoints, (c, m) => m.Y).Min();
        }

        /// <summary>
        /// Calculate position for given MouseEventArgs.
        /// </summary>
        /// <param name="args">MouseEventArgs for relative measuring purpose.</param>
        /// <param name="point">The point to holds the transformed value.</param>
        /// <returns>Return true if calculations were ok, otherwise return false.</returns>
        public bool CalculateMousePosition(MouseEventArgs args, out Point point)
        {
            point = args.GetPosition(this.clippedPlotCanvas);

            var inverseTransform = this.chartTransformMatrix.Inverse;
            if (inverseTransform == null)
            {
                return false;
            }

            // The point must hit something inside the plot canvas, such as a curve, a line or the
            // transparent background. Otherwise the method reports failure with raw coordinates.
            var curveUserControl = this.clippedPlotCanvas.InputHitTest(point);
            if (curveUserControl == null)
            {
                return false;
            }

            point = inverseTransform.Transform(point);

            return true;
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Update the cursor by current Panning Mode bool.
        /// </summary>
        private void ChangeCursor()
        {
            // Panning mode shows the open hand. Otherwise the closed-hand cursor is used.
            this.currentCursor = this.IsPanningMode ? this.cursorPanning : this.cursorPanninghidden;
        }

        /// <summary>
        /// Set Panning Mode through ZoomControl.
        /// </summary>
        /// <param name="enabled">Set Panning mode enabled</param>
        public void SetPanningMode(bool enabled)
        {
            this.panningModeEnabledThroughZoomControl = enabled;

            if (this.panningModeEnabledThroughZoomControl)
            {
                this.currentCursor = this.cursorPanning;
            }
            else
            {
                this.currentCursor = this.cursorPanninghidden;
            }
        }
        #endregion

        #region CurveVisualizationControl Initialization

        /// <summary>
        /// Initializes a new instance of the CurveVisualizationControl class.
        /// </summary>
        public CurveVisualizationControl()
        {
            this.InitializeComponent();

            this.ResetCurrentPanZoom();
            this.optimalGridLineSpacingInPixels = this.OptimalGridLineSpacing;

            // Every pan or zoom change from the calculator refreshes the transform, labels and
            // thresholds.
            this.panZoomCalculator.OnPanZoomChangedEventHandler += (source, args) =>
            {
                this.currentPan = args.Pan;
                this.currentPanZoom = args.CurrentZoom;
                this.Resize();
            };

            // The calculator needs the real plot size, which is known only after layout.
            this.Loaded += (sender, args) =>
                this.panZoomCalculator.SetPlotDimension(new Rect(0, 0, this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight));
            this.SizeChanged += this.CurveVisualizationControl_OnSizeChanged;
            this.MouseEnter += (sender, args) => this.Cursor = this.currentCursor;
            this.MouseLeave += (sender, args) => this.Cursor = this.cursorNormal;

            // Load cursors from embedded resources.
            this.cursorPanninghidden = CursorLoader.LoadCursor("Hand_Close");
            this.cursorPanning = CursorLoader.LoadCursor("Hand_Open");

            this.cursorNormal = Cursors.Arrow;
            this.currentCursor = this.cursorPanninghidden;

            // Initialize Clip Geometry with the clipping rectangle
            this.clipPath = new PathGeometry();
            // The size is still 0 at construction. The clip is rebuilt on each SizeChanged.
            this.clipPath.AddGeometry(new RectangleGeometry(new Rect(0.0, 0.0, this.clippedPlotCanvas.ActualWidth, this.clippedPlotCanvas.ActualHeight)));

            this.clipForOverlay = new Rectangle
            {
                Width = 0, 
                Height = 0, 
                Stroke = new SolidColorBrush(Color.FromArgb(126, 126, 236, 255)), 
                StrokeThickness = 1.0, 
                Fill = new SolidColorBrush(Color.FromArgb(126, 255, 206, 158))
            };
            // A NaN position leaves the band unplaced until the first press sets it.
            Canvas.SetTop(this.clipForOverlay, double.NaN);
            Canvas.SetLeft(this.clipForOverlay, double.NaN);

            // Each instance gets its own curve collection, so curves added to it are drawn.
            this.SetCurrentValue(CurvesProperty, new ObservableCollection<CurveData>());
        }
        #endregion

        /// <summary>
        /// The way the user zooms.
        /// </summary>
        public enum ZoomingStyle
        {
            /// <summary>
            /// Zooming with a rubber band.
            /// </summary>
            RubberBand = 0,

            /// <summary>
            /// Zooming by mouse movements.
            /// </summary>
            MouseMovement = 1,
        }

        /// <summary>
        /// The CurveDataEqualityComparer.
        /// </summary>
        private class CurveDataEqualityComparer : System.Collections.Generic.IEqualityComparer<CurveData>
        {
            public bool Equals(CurveData first, CurveData second)
            {
                // Two curves are equal when they share both tube position and acquisition point.
                // Hashing on TubePosition alone stays consistent with that.
                return first.TubePosition == second.TubePosition && first.AcquisitionPointID == second.AcquisitionPointID;
            }

            public int GetHashCode(CurveData obj)
            {
                return obj.TubePosition.GetHashCode();
            }
        }
    }
}

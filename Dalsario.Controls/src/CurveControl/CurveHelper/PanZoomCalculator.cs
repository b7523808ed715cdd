namespace Dalsario.Controls.CurveControl.CurveHelper
{
    using System;
    using System.Windows;

    /// <summary>
    /// Carries the pan and zoom that a <see cref="PanZoomCalculator"/> has just computed.
    /// </summary>
    public class PanZoomChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PanZoomChangedEventArgs"/> class.
        /// </summary>
        /// <param name="pan">The pan, as a fraction of the full value range.</param>
        /// <param name="currentZoom">The zoom factors.</param>
        public PanZoomChangedEventArgs(Point pan, Point currentZoom)
        {
            this.Pan = pan;
            this.CurrentZoom = currentZoom;
        }

        /// <summary>
        /// Gets the pan: X and Y are fractions of the full value range (0 is no pan).
        /// </summary>
        public Point Pan { get; private set; }

        /// <summary>
        /// Gets the zoom factors of both axes (1 shows the full value range).
        /// </summary>
        public Point CurrentZoom { get; private set; }
    }

    /// <summary>
    /// Computes pan and zoom of the curve control from mouse input in plot pixels. The pan is kept
    /// as a fraction of the full value range and the zoom as a factor per axis, the way the curve
    /// control builds its chart transform: the visible range starts at
    /// <c>full.X - width * pan.X + 0.5 * width * (1 - 1 / zoom.X)</c> (Y with <c>+ height * pan.Y</c>)
    /// and spans <c>width / zoom.X</c>.
    /// </summary>
    public class PanZoomCalculator
    {
        /// <summary>
        /// Pixels of mouse movement that double (or halve) the zoom in mouse-movement zooming.
        /// </summary>
        private const double PixelsPerZoomDoubling = 100.0;

        /// <summary>
        /// The size of the plot area in pixels.
        /// </summary>
        private Rect plotDimension = Rect.Empty;

        /// <summary>
        /// The value range the curves occupy; zooming needs a non-empty one.
        /// </summary>
        private Rect dataWindow = Rect.Empty;

        /// <summary>
        /// The current pan (fractions of the full value range).
        /// </summary>
        private Point pan = new Point(0, 0);

        /// <summary>
        /// The current zoom factors.
        /// </summary>
        private Point zoom = new Point(1, 1);

        /// <summary>
        /// The largest zoom factor of each axis.
        /// </summary>
        private Point maxZoom = new Point(100, 100);

        /// <summary>
        /// The last mouse position of a running pan or zoom.
        /// </summary>
        private Point lastPosition;

        /// <summary>
        /// Whether a pan is running.
        /// </summary>
        private bool isPanning;

        /// <summary>
        /// Whether a mouse-movement zoom is running.
        /// </summary>
        private bool isZooming;

        /// <summary>
        /// Raised whenever the pan or the zoom has changed.
        /// </summary>
        public event EventHandler<PanZoomChangedEventArgs> OnPanZoomChangedEventHandler;

        /// <summary>
        /// Sets the size of the plot area in pixels.
        /// </summary>
        /// <param name="dimension">The plot area.</param>
        public void SetPlotDimension(Rect dimension)
        {
            this.plotDimension = dimension;
        }

        /// <summary>
        /// Sets the value range the curves occupy. While it is empty (no curves), zoom requests are
        /// ignored.
        /// </summary>
        /// <param name="zoomRange">The value range of the curves.</param>
        public void UpdateMaxienForZooming(Rect zoomRange)
        {
            this.dataWindow = zoomRange;
        }

        /// <summary>
        /// Sets the largest zoom factor of the X axis.
        /// </summary>
        /// <param name="value">The largest factor (at least 1).</param>
        public void SetXMaxZoom(double value)
        {
            this.maxZoom.X = Math.Max(1.0, value);
        }

        /// <summary>
        /// Sets the largest zoom factor of the Y axis.
        /// </summary>
        /// <param name="value">The largest factor (at least 1).</param>
        public void SetYMaxZoom(double value)
        {
            this.maxZoom.Y = Math.Max(1.0, value);
        }

        /// <summary>
        /// Gets the current zoom factors.
        /// </summary>
        /// <returns>The zoom factors of X and Y.</returns>
        public Point GetCurrentPanZoom()
        {
            return this.zoom;
        }

        /// <summary>
        /// Gets the current pan.
        /// </summary>
        /// <returns>The pan of X and Y as fractions of the full value range.</returns>
        public Point GetCurrentPan()
        {
            return this.pan;
        }

        /// <summary>
        /// Returns whether a pan is running.
        /// </summary>
        /// <returns>True while panning.</returns>
        public bool IsInPanningMode()
        {
            return this.isPanning;
        }

        /// <summary>
        /// Returns whether a mouse-movement zoom is running.
        /// </summary>
        /// <returns>True while zooming.</returns>
        public bool IsInZoomingMode()
        {
            return this.isZooming;
        }

        /// <summary>
        /// Starts a pan at the given mouse position.
        /// </summary>
        /// <param name="point">The mouse position in plot pixels.</param>
        public void StartPan(Point point)
        {
            this.isZooming = false;
            this.isPanning = true;
            this.lastPosition = point;
        }

        /// <summary>
        /// Ends the pan.
        /// </summary>
        public void StopPanning()
        {
            this.isPanning = false;
        }

        /// <summary>
        /// Starts a mouse-movement zoom at the given mouse position.
        /// </summary>
        /// <param name="point">The mouse position in plot pixels.</param>
        public void StartZoom(Point point)
        {
            if (this.IsDataWindowEmpty())
            {
                return;
            }

            this.isPanning = false;
            this.isZooming = true;
            this.lastPosition = point;
        }

        /// <summary>
        /// Ends the mouse-movement zoom.
        /// </summary>
        public void StopZooming()
        {
            this.isZooming = false;
        }

        /// <summary>
        /// Moves the view with the mouse while panning (the content follows the mouse), or zooms while
        /// zooming (moving right or up by <see cref="PixelsPerZoomDoubling"/> pixels doubles the zoom
        /// of that axis around the centre of the view).
        /// </summary>
        /// <param name="point">The mouse position in plot pixels.</param>
        public void MouseMoved(Point point)
        {
            if (!this.isPanning && !this.isZooming)
            {
                return;
            }

            var delta = point - this.lastPosition;
            this.lastPosition = point;

            if (this.isPanning)
            {
                if (this.plotDimension.IsEmpty || this.plotDimension.Width <= 0 || this.plotDimension.Height <= 0)
                {
                    return;
                }

                this.pan.X += delta.X / (this.plotDimension.Width * this.zoom.X);
                this.pan.Y += delta.Y / (this.plotDimension.Height * this.zoom.Y);
            }
            else
            {
                var centreX = this.GetVisibleStart(this.pan.X, this.zoom.X, true) + (0.5 / this.zoom.X);
                var centreY = this.GetVisibleStart(this.pan.Y, this.zoom.Y, false) + (0.5 / this.zoom.Y);

                this.zoom.X = this.ClampZoom(this.zoom.X * Math.Pow(2.0, delta.X / PixelsPerZoomDoubling), this.maxZoom.X);
                this.zoom.Y = this.ClampZoom(this.zoom.Y * Math.Pow(2.0, -delta.Y / PixelsPerZoomDoubling), this.maxZoom.Y);

                this.pan.X = this.GetPanForStart(centreX - (0.5 / this.zoom.X), this.zoom.X, true);
                this.pan.Y = this.GetPanForStart(centreY - (0.5 / this.zoom.Y), this.zoom.Y, false);
            }

            this.RaisePanZoomChanged();
        }

        /// <summary>
        /// Zooms to the rectangle between two corners given in plot pixels of the current view (origin
        /// at the visible minimum). A zoom beyond the largest factor is held at it around the
        /// rectangle's centre.
        /// </summary>
        /// <param name="firstCorner">One corner of the rectangle.</param>
        /// <param name="secondCorner">The opposite corner.</param>
        public void RubberbandZoom(Point firstCorner, Point secondCorner)
        {
            if (this.IsDataWindowEmpty() || this.plotDimension.IsEmpty || this.plotDimension.Width <= 0 || this.plotDimension.Height <= 0)
            {
                return;
            }

            var pixelRect = new Rect(firstCorner, secondCorner);
            if (pixelRect.Width <= 0 || pixelRect.Height <= 0)
            {
                return;
            }

            // Pixels of the current view as fractions of the full value range.
            var startX = this.GetVisibleStart(this.pan.X, this.zoom.X, true) + (pixelRect.Left / (this.plotDimension.Width * this.zoom.X));
            var endX = this.GetVisibleStart(this.pan.X, this.zoom.X, true) + (pixelRect.Right / (this.plotDimension.Width * this.zoom.X));
            var startY = this.GetVisibleStart(this.pan.Y, this.zoom.Y, false) + (pixelRect.Top / (this.plotDimension.Height * this.zoom.Y));
            var endY = this.GetVisibleStart(this.pan.Y, this.zoom.Y, false) + (pixelRect.Bottom / (this.plotDimension.Height * this.zoom.Y));

            var newZoomX = this.ClampZoom(1.0 / (endX - startX), this.maxZoom.X);
            var newZoomY = this.ClampZoom(1.0 / (endY - startY), this.maxZoom.Y);

            // A clamped zoom keeps the centre of the rectangle.
            var centreX = 0.5 * (startX + endX);
            var centreY = 0.5 * (startY + endY);

            this.zoom = new Point(newZoomX, newZoomY);
            this.pan = new Point(
                this.GetPanForStart(centreX - (0.5 / newZoomX), newZoomX, true),
                this.GetPanForStart(centreY - (0.5 / newZoomY), newZoomY, false));

            this.RaisePanZoomChanged();
        }

        /// <summary>
        /// Goes back to no pan and no zoom, ending any pan or zoom in progress.
        /// </summary>
        public void Reset()
        {
            this.isPanning = false;
            this.isZooming = false;
            this.pan = new Point(0, 0);
            this.zoom = new Point(1, 1);
            this.RaisePanZoomChanged();
        }

        /// <summary>
        /// The start of the visible range as a fraction of the full range.
        /// </summary>
        /// <param name="panValue">The pan of the axis.</param>
        /// <param name="zoomValue">The zoom of the axis.</param>
        /// <param name="isXAxis">True for X, whose pan counts the other way.</param>
        /// <returns>The start fraction.</returns>
        private double GetVisibleStart(double panValue, double zoomValue, bool isXAxis)
        {
            return (isXAxis ? -panValue : panValue) + (0.5 * (1 - (1 / zoomValue)));
        }

        /// <summary>
        /// The pan that makes the visible range start at the given fraction.
        /// </summary>
        /// <param name="start">The start fraction.</param>
        /// <param name="zoomValue">The zoom of the axis.</param>
        /// <param name="isXAxis">True for X, whose pan counts the other way.</param>
        /// <returns>The pan.</returns>
        private double GetPanForStart(double start, double zoomValue, bool isXAxis)
        {
            var value = start - (0.5 * (1 - (1 / zoomValue)));
            return isXAxis ? -value : value;
        }

        /// <summary>
        /// Holds a zoom factor between 1 and the largest factor.
        /// </summary>
        /// <param name="value">The wanted factor.</param>
        /// <param name="max">The largest factor.</param>
        /// <returns>The factor to use.</returns>
        private double ClampZoom(double value, double max)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return max;
            }

            return Math.Min(Math.Max(value, 1.0), max);
        }

        /// <summary>
        /// Whether there is no value range to zoom into.
        /// </summary>
        /// <returns>True without curve values.</returns>
        private bool IsDataWindowEmpty()
        {
            return this.dataWindow.IsEmpty || (this.dataWindow.Width <= 0 && this.dataWindow.Height <= 0);
        }

        /// <summary>
        /// Tells the listeners the new pan and zoom.
        /// </summary>
        private void RaisePanZoomChanged()
        {
            var handler = this.OnPanZoomChangedEventHandler;
            if (handler != null)
            {
                handler(this, new PanZoomChangedEventArgs(this.pan, this.zoom));
            }
        }
    }
}

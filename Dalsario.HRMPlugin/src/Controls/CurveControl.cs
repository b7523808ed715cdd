namespace Dalsario.HRMPlugin.Controls
{
    using System.Windows;

    using BaseCurveVisualizationControl = Dalsario.Controls.CurveControl.CurveVisualizationControl;

    /// <summary>
    /// Attached states of an HRM curve control that the graph toolbars bind to: whether the
    /// "auto scale" button can be used and whether the hand (panning) tool is on. Turning the hand
    /// tool on or off switches the curve control's panning mode.
    /// </summary>
    public static class CurveControl
    {
        /// <summary>
        /// Whether the curves can be panned with the mouse.
        /// </summary>
        public static readonly DependencyProperty PanningEnabledProperty = DependencyProperty.RegisterAttached(
            "PanningEnabled",
            typeof(bool),
            typeof(CurveControl),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPanningEnabledChanged));

        /// <summary>
        /// Whether the "auto scale" command can be used (the view is zoomed or panned).
        /// </summary>
        public static readonly DependencyProperty AutoScaleEnabledProperty = DependencyProperty.RegisterAttached(
            "AutoScaleEnabled",
            typeof(bool),
            typeof(CurveControl),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Gets whether panning is enabled on a curve control.
        /// </summary>
        /// <param name="element">The curve control.</param>
        /// <returns><c>true</c> when panning is on.</returns>
        public static bool GetPanningEnabled(DependencyObject element)
        {
            return (bool)element.GetValue(PanningEnabledProperty);
        }

        /// <summary>
        /// Sets whether panning is enabled on a curve control.
        /// </summary>
        /// <param name="element">The curve control.</param>
        /// <param name="value"><c>true</c> to turn panning on.</param>
        public static void SetPanningEnabled(DependencyObject element, bool value)
        {
            element.SetValue(PanningEnabledProperty, value);
        }

        /// <summary>
        /// Gets whether auto scale can be used on a curve control.
        /// </summary>
        /// <param name="element">The curve control.</param>
        /// <returns><c>true</c> when auto scale can be used.</returns>
        public static bool GetAutoScaleEnabled(DependencyObject element)
        {
            return (bool)element.GetValue(AutoScaleEnabledProperty);
        }

        /// <summary>
        /// Sets whether auto scale can be used on a curve control.
        /// </summary>
        /// <param name="element">The curve control.</param>
        /// <param name="value"><c>true</c> when auto scale can be used.</param>
        public static void SetAutoScaleEnabled(DependencyObject element, bool value)
        {
            element.SetValue(AutoScaleEnabledProperty, value);
        }

        /// <summary>
        /// Switches the panning mode of the curve control.
        /// </summary>
        private static void OnPanningEnabledChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var curveControl = source as BaseCurveVisualizationControl;
            if (curveControl != null)
            {
                curveControl.IsPanningMode = (bool)args.NewValue;
            }
        }
    }
}

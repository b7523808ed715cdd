/*
 * A user control that draws the shape named Bellcurve in the color given by the RgbColor property,
 * either solid or as a horizontal blend. A change to RgbColor stores an opaque WPF Color in
 * _colorFill. A change to DoBlend adjusts the stroke. Both then call SetFillColor, which reads the
 * current DoBlend and _colorFill, so the fill reflects whichever property changed last together
 * with the other's current value. In blend mode the fill fades from half-transparent edges to an
 * opaque middle, and the stroke takes the half-transparent color.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.Common.PropertyMapping;
using Dalsario.Infrastructure.Events;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.UserControls
{
    /// <summary>
    /// Interaction logic for GlyphBellCurveControl.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage(RalsatraExcludeFromCodeCoverageAttribute.ViewJustification, ApprovedOn = RalsatraExcludeFromCodeCoverageAttribute.ViewJustificationApprovedOn, ApprovedBy = RalsatraExcludeFromCodeCoverageAttribute.ViewJustificationApprovedBy)]
    public partial class GlyphBellCurveControl : UserControl
    {
        public GlyphBellCurveControl()
        {
            InitializeComponent();

            // This must follow InitializeComponent, because Bellcurve exists only once the XAML is
            // loaded; the stroke from XAML is kept so it can be restored.
            _originalStroke = Bellcurve.Stroke;

            // This placeholder color stays in use until RgbColor is first set; Colors.Transparent
            // still carries RGB values, which the blend branch keeps when it raises alpha to 125.
            _colorFill = Colors.Transparent;
        }

        #region Dependency Properties

        public bool DoBlend
        {
            get { return (bool)GetValue(DoBlendProperty); }
            set { SetValue(DoBlendProperty, value); }
        }

        /// <summary>
        /// Turning blending on restores the original stroke and reapplies the fill; turning it off
        /// hides the stroke and redraws the fill as a solid colour.
        /// </summary>
        private static void OnDoBlendChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var me = (GlyphBellCurveControl) source;
            var doBlend = (bool) args.NewValue;

            if (doBlend)
            {
                // SetFillColor sees DoBlend already true here and then replaces this stroke with a
                // solid brush of the half-transparent fill color.
                me.SetStrokeColor(me._originalStroke);
                me.SetFillColor();
            }
            else
            {
                // The shared transparent brush makes SetStrokeColor drop the thickness to 0 before
                // the fill is redrawn solid.
                me.SetStrokeColor(Brushes.Transparent);
                me.SetFillColor();
            }
        }

        /// <summary>
        /// The callback does not run for the default false, so a new control keeps the XAML stroke
        /// and its transparent placeholder fill until a property is set.
        /// </summary>
        public static readonly DependencyProperty DoBlendProperty =
            DependencyProperty.Register("DoBlend", propertyType: typeof(bool), ownerType: typeof(GlyphBellCurveControl), typeMetadata: new UIPropertyMetadata(
                    defaultValue: false,
                    propertyChangedCallback: OnDoBlendChanged));

        public RgbColor RgbColor
        {
            get { return (RgbColor)GetValue(RgbColorProperty); }
            set { SetValue(RgbColorProperty, value); }
        }

        private static void OnRgbColorPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var me = (GlyphBellCurveControl) source;

            // A null color clears the fill but leaves _colorFill at the last color, so a later
            // DoBlend change repaints that last color.
            if (args.NewValue == null)
            {
                me.SetTransparent();
                return;
            }

            var rgbColor = (RgbColor) args.NewValue;

            me._colorFill = FromRgbColor(rgbColor);
            me.SetFillColor();
        }

        public static readonly DependencyProperty RgbColorProperty =
            DependencyProperty.Register("RgbColor", propertyType: typeof(RgbColor), ownerType: typeof(GlyphBellCurveControl), typeMetadata: new UIPropertyMetadata(
                    defaultValue: null,
                    propertyChangedCallback: OnRgbColorPropertyChanged));

        #endregion

        #region Private Methods

        private void SetStrokeColor(Brush brush)
        {
            Bellcurve.Stroke = brush;

            // Brush inherits reference equality from DependencyObject, so only the shared
            // Brushes.Transparent instance gives thickness 0; a new transparent SolidColorBrush
            // keeps thickness 1.
            if (brush.Equals(Brushes.Transparent))
                Bellcurve.StrokeThickness = 0;
            else
                Bellcurve.StrokeThickness = 1;
        }

        private void SetTransparent()
        {
            Bellcurve.Fill = Brushes.Transparent;
        }

        private void SetFillColor()
        {
            if (DoBlend)
            {
                // Relative points (0,0) to (1,0) run the gradient left to right across the shape's
                // bounding box.
                var gradientBrush = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(1, 0)
                };

                // Color is a struct, so this copy's alpha can change without touching _colorFill;
                // for example, a fill of (200,50,50) with alpha 255 gives edges of (200,50,50)
                // with alpha 125 at offsets 0 and 1, solid between 0.35 and 0.65.
                var color = _colorFill;
                color.A = 125;

                gradientBrush.GradientStops.Add(new GradientStop { Color = color, Offset = 0.00 });
                gradientBrush.GradientStops.Add(new GradientStop { Color = _colorFill, Offset = 0.35 });
                gradientBrush.GradientStops.Add(new GradientStop { Color = _colorFill, Offset = 0.65 });
                gradientBrush.GradientStops.Add(new GradientStop { Color = color, Offset = 1.00 });

                Bellcurve.Fill = gradientBrush;
                SetStrokeColor(new SolidColorBrush(color));
            }
            else
            {
                // The solid branch leaves the stroke as the caller set it.
                Bellcurve.Fill = new SolidColorBrush(_colorFill);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the three channels and always sets alpha to 255, so the stored fill is opaque.
        /// </summary>
        private static Color FromRgbColor(RgbColor rgbColor)
        {
            var color = new Color();

            color.R = rgbColor.Red;
            color.G = rgbColor.Green;
            color.B = rgbColor.Blue;
            color.A = 255;

            return color;
        }

        #endregion

        #region Fields

        private readonly Brush _originalStroke;

        private Color _colorFill;

        #endregion
    }
}

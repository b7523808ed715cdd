namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.UserControls
{
    using Ralsatra.ApplicationFramework.Foundation;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using System.Windows;
    using System.Windows.Media;

    using Color = System.Windows.Media.Color;

    /// <summary>
    /// Interaction logic for GlyphBellCurveControl.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage(
        RalsatraExcludeFromCodeCoverageAttribute.ViewJustification,
        ApprovedBy = RalsatraExcludeFromCodeCoverageAttribute.ViewJustificationApprovedBy,
        ApprovedOn = RalsatraExcludeFromCodeCoverageAttribute.ViewJustificationApprovedOn)]
    public partial class GlyphBellCurveControl
	{
        /// <summary>
        /// Captured once after InitializeComponent so turning blending back on can restore the
        /// stroke defined in the XAML.
        /// </summary>
        private readonly Brush normalStrokeBrush;
        /// <summary>
        /// Starts transparent so a fill applied before any RgbColor arrives draws nothing visible.
        /// </summary>
        private Color color;

        /// <summary>
        /// Both properties are registered here rather than in field initializers; the public static
        /// fields stay null until this runs.
        /// </summary>
        static GlyphBellCurveControl()
        {
            DoBlendProperty = DependencyProperty.Register(
                "DoBlend", 
                typeof (bool), 
                typeof (GlyphBellCurveControl), 
                new UIPropertyMetadata(default(bool), OnDoBlendChanged));
            RgbColorProperty = DependencyProperty.Register(
                "RgbColor", 
                typeof (RgbColor), 
                typeof (GlyphBellCurveControl), 
                new UIPropertyMetadata(null, OnRgbColorPropertyChanged));
        }

        public GlyphBellCurveControl()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because Bellcurve is null before the XAML is
            // loaded.
            this.normalStrokeBrush = this.Bellcurve.Stroke;
            this.color = Colors.Transparent;
        }

        /// <summary> Gets or sets a value indicating whether to do blend. </summary>
        public bool DoBlend
        {
            get
            {
                return (bool)GetValue(DoBlendProperty); 
            }
            set
            {
                SetValue(DoBlendProperty, value);
            }
        }

        /// <summary> Identifies the DoBlend dependency property.</summary>
        public static readonly DependencyProperty DoBlendProperty;

        /// <summary> Handles DoBlend property changes.</summary>
        /// <param name="source">
        /// The dependency object on which the property has changed value.
        /// </param>
        /// <param name="args">
        /// Arguments associated with the change operation
        /// </param>
         private static void OnDoBlendChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
         {
             // The cast is valid because both properties are registered with this control as
             // owner.
             var control = (GlyphBellCurveControl)source; 
             var doBlend = (bool)args.NewValue;
             if (doBlend)
             {
                 // Turning blending on restores the original stroke, and SetFillColor then
                 // replaces it with the half-transparent colour.
                 control.SetStrokeColor(control.normalStrokeBrush);
                 control.SetFillColor();
             }
             else
             {
                 // Turning blending off hides the outline and redraws the fill with the stored
                 // colour as a solid brush.
                 control.SetStrokeColor(Brushes.Transparent);
                 control.SetFillColor();
             }
         }
 
         /// <summary>Gets or sets the color to be used for rendering the bell curve.</summary>
        public RgbColor RgbColor
        {
            get
            {
                return (RgbColor)GetValue(RgbColorProperty);
            }
            set
            { 
                SetValue(RgbColorProperty, value);
            }
        }

        /// <summary>Identifies the RgbColor dependency property. </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage", 
            "CA2211:NonConstantFieldsShouldNotBeVisible")]
        public static readonly DependencyProperty RgbColorProperty;

        /// <summary>Handles the RgbColorProperty changes.</summary>
        /// <param name="source">
        /// The dependency object on which the property has changed value.
        /// </param>
        /// <param name="args">
        /// Arguments associated with the change operation
        /// </param>
        private static void OnRgbColorPropertyChanged(
            DependencyObject source, 
            DependencyPropertyChangedEventArgs args)
        {
            var control = (GlyphBellCurveControl)source;
            // A null colour clears the fill but keeps the last stored colour in the color field.
            if (args.NewValue == null)
            {
                control.SetTransparent();
            }
            else
            {
                // Stored in the field so a later DoBlend change can rebuild the fill without
                // reading RgbColor again.
                control.color = FromRgbColor((RgbColor)args.NewValue);
                control.SetFillColor();
            }
        }

        /// <summary>Sets the stroke brush of the bell curve.</summary>
        /// <param name="brush">New stroke brush for the bell curve.</param>
        private void SetStrokeColor(Brush brush)
        {
            this.Bellcurve.Stroke = brush;
            // Only the shared Brushes.Transparent instance gives zero thickness; a separately
            // created transparent brush still gets thickness 1.
            if (brush.Equals(Brushes.Transparent))
            {
                this.Bellcurve.StrokeThickness = 0;
            }
            else
            {
                this.Bellcurve.StrokeThickness = 1;
            }
        }

        private void SetTransparent()
        {
            this.Bellcurve.Fill = Brushes.Transparent;
        }

        /// <summary>Sets the fill color.</summary>
        private void SetFillColor()
        {
            // With blending the fill fades out towards both ends, and the colour is fully opaque
            // only between 35% and 65% of the width.
            if (this.DoBlend)
            {
                var gradientBrush = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(1, 0)
                };

                var startColor = this.color;
                // 125 of 255 is roughly half opacity, so the edges and the outline show about half
                // of the colour.
                startColor.A = 125;
                   
                gradientBrush.GradientStops.Add(new GradientStop { Color = startColor, Offset = 0.0 });
                gradientBrush.GradientStops.Add(new GradientStop { Color = this.color, Offset = 0.35 });
                gradientBrush.GradientStops.Add(new GradientStop { Color = this.color, Offset = 0.65 });
                gradientBrush.GradientStops.Add(new GradientStop { Color = startColor, Offset = 1.0 });
                this.Bellcurve.Fill = gradientBrush;
                // The outline uses the half-transparent colour instead of the black stroke defined
                // in the XAML.
                this.SetStrokeColor(new SolidColorBrush(startColor));
            }
            else
            {
                this.Bellcurve.Fill = new SolidColorBrush(this.color);
                return;
            }
        }

        /// <summary>Converts a RgbColor object to a drawing color object.</summary>
        /// <param name="rgbColor">The source color object.</param>
        /// <returns>A new drawing color object.</returns>
        private static Color FromRgbColor(RgbColor rgbColor)
        {
            // Alpha is forced to 255 because RgbColor supplies only the red, green and blue parts.
            return new Color
            {
                R = rgbColor.Red,
                G = rgbColor.Green,
                B = rgbColor.Blue,
                A = 255
            };
        }
    }
}

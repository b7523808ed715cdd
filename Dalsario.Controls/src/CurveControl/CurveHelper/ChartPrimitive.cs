/*
 * Serves as the base element for drawable chart parts, which subclasses create through the
 * protected constructor and which carry a zoom matrix and a line color. Both are dependency
 * properties registered with AffectsRender, so setting either one through its wrapper schedules a
 * new render of the element. Freeze and the two left-button handlers are empty virtual hooks for
 * subclasses to override.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Dalsario.Controls.CurveControl.CurveHelper
{
    [ExcludeFromCodeCoverage]
    public class ChartPrimitive : FrameworkElement
    {
        // Using a DependencyProperty as the backing store for ZoomTransformMatrix.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ZoomTransformMatrixProperty =
            DependencyProperty.Register("ZoomTransformMatrix",
                                        typeof(MatrixTransform),
                                        typeof(ChartPrimitive),
                                        new FrameworkPropertyMetadata(new MatrixTransform(Matrix.Identity),
                                                                      FrameworkPropertyMetadataOptions.AffectsRender));

        // Using a DependencyProperty as the backing store for LineColor.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty LineColorProperty =
            DependencyProperty.Register("LineColor",
                                        typeof(Color),
                                        typeof(ChartPrimitive),
                                        new FrameworkPropertyMetadata(Colors.Red,
                                                                      FrameworkPropertyMetadataOptions.AffectsRender));

        protected ChartPrimitive()
        {
        }

        public MatrixTransform ZoomTransformMatrix
        {
            get { return (MatrixTransform)GetValue(ZoomTransformMatrixProperty); }
            set { SetValue(ZoomTransformMatrixProperty, value); }
        }

        public Color LineColor
        {
            get { return (Color)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }

        /// <summary>
        /// Empty in the base class; the element itself is not a Freezable, so this is only a hook
        /// for subclasses.
        /// </summary>
        public virtual void Freeze()
        {
        }

        /// <summary>
        /// Takes both sender and args, so it is a separate method from UIElement's protected
        /// OnMouseLeftButtonDown and does not override it; the base version reports false.
        /// </summary>
        public virtual bool OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            return false;
        }

        public virtual void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }
    }
}

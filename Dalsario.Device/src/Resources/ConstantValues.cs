/*
 * Supplies the WPF brushes for the cycler workflow page: five vertical two-stop gradient fills and
 * five solid border brushes, whose names share the same five suffixes. Each property getter parses
 * its colour strings and builds a new, unfrozen brush on every read. As a result, callers share no
 * brush instance, and changing one returned brush leaves the others untouched. Nothing is cached,
 * so each read allocates again.
 */
using System.Windows;
using System.Windows.Media;

namespace Dalsario.Device.Resources
{
    /// <summary>
    /// Describes the Constant values.
    /// </summary>
    public static class ConstantValues
    {
        //------------------------------------------------------------------
        // Resource in reference to cycler workflow page
        // Cycler states colors
        //------------------------------------------------------------------

        public static LinearGradientBrush CyclerBackground6
        {
            get
            {
                // An angle of 90 degrees makes the gradient run from top to bottom. With stops at
                // 0.0 and 0.5, the colours blend over the upper half, and the second colour fills
                // the lower half unchanged.
                return new LinearGradientBrush(new GradientStopCollection
                {
                    new GradientStop((Color)ColorConverter.ConvertFromString("#FFE6E6E6"), 0.0),
                    new GradientStop((Color)ColorConverter.ConvertFromString("#FFD1D0D0"), 0.5)
                }, 90);
            }
        }

        public static LinearGradientBrush CyclerBackground7
        {
            get
            {
                return new LinearGradientBrush(new GradientStopCollection
                {
                    new GradientStop((Color)ColorConverter.ConvertFromString("#FFEBEAEC"), 0.0),
                    new GradientStop((Color)ColorConverter.ConvertFromString("#FFD7D6D9"), 0.5)
                }, 90);
            }
        }

        public static LinearGradientBrush CyclerBackground89
        {
            get
            {
                // A GradientStop built without an Offset defaults to 0.0. These stops are
                // therefore placed exactly like the explicit-offset stops in the getters above.
                return new LinearGradientBrush(new GradientStopCollection
                {
                    new GradientStop {Color = (Color)ColorConverter.ConvertFromString("#FFE6FFE6")},
                    new GradientStop {Color = (Color)ColorConverter.ConvertFromString("#FFD6FFD9"), Offset = 0.5}
                }, 90);
            }
        }

        public static LinearGradientBrush CyclerBackground10
        {
            get
            {
                return new LinearGradientBrush(new GradientStopCollection
                {
                    new GradientStop {Color = (Color)ColorConverter.ConvertFromString("#FFD4F9E1")},
                    new GradientStop {Color = (Color)ColorConverter.ConvertFromString("#FFBAECC2"), Offset = 0.5}
                }, 90);
            }
        }

        public static LinearGradientBrush CyclerBackground1112
        {
            get
            {
                return new LinearGradientBrush(new GradientStopCollection
                {
                    new GradientStop {Color = (Color)ColorConverter.ConvertFromString("#FFECEBFF")},
                    new GradientStop {Color = (Color)ColorConverter.ConvertFromString("#FFD8D7FF"), Offset = 0.5}
                }, 90);
            }
        }

        public static SolidColorBrush CyclerBackgroundBorder6
        {
            get
            {
                // ConvertFromString returns object, hence the cast to Color. The #AARRGGBB string
                // is parsed again on every read.
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF8B8B8B"));
            }
        }

        public static SolidColorBrush CyclerBackgroundBorder7
        {
            get
            {
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9B9B9F"));
            }
        }

        public static SolidColorBrush CyclerBackgroundBorder89
        {
            get
            {
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF8BB78B"));
            }
        }

        public static SolidColorBrush CyclerBackgroundBorder10
        {
            get
            {
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF8BBD90"));
            }
        }

        public static SolidColorBrush CyclerBackgroundBorder1112
        {
            get
            {
                // As with every getter here, the brush is created on the calling thread. Because
                // it is not frozen, it can only be used on that thread.
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9B99C6"));
            }
        }
    }
}

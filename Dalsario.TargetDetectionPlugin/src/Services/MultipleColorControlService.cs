/*
 * Renders color swatches to PNG byte arrays: a pie drawn by the multiple-color control from a
 * color collection, or one white-outlined rectangle filled with a single color. Both paths hand a
 * Canvas to CreateImage, which lays it out and encodes it as a one-frame PNG. Each pie call
 * overwrites the shared control's ColorCollection.
 */
using Dalsario.Infrastructure.Utility;
using Dalsario.TargetDetectionPlugin.Wizard.Controls;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Color = Dalsario.ObjectModel.DataTypes.RgbColor;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public class MultipleColorControlService : IMultipleColorControlService
    {
        private readonly MultipleColorControl _multipleColorControl;
        private readonly Color _defaultColor;
        private const string PartCanvas = "PART_CANVAS";
        private const double DefaultImageWidth = 96.0; //Measured in DIP
        private const double DefaultImageHeight = 96.0; //Measured in DIP
        private const double AssayResultColorImageHeight = 25; //Measured in DIP
        private const double AssayResultColorImageWidth = 14; //Measured in DIP

        public byte[] GeneratePieImage(ObservableCollection<Color> targetColors)
        {
            _multipleColorControl.ColorCollection = targetColors;
            // After the colors are assigned, the control's first visual child is used as the
            // canvas; the as-cast yields null if that child is not a Canvas.
            var canvas = VisualTreeHelper.GetChild(_multipleColorControl, 0) as Canvas;
            return CreateImage(canvas);
        }

        /// <summary>
        /// A square is used to represent each sample or standard in the LDD visualisation
        /// </summary>
        public byte[] GenerateRectangleImage(Color rgbColor)
        {
            return GenerateRectangleImage(rgbColor, DefaultImageWidth, DefaultImageHeight);
        }

        /// <summary>
        /// Produces a 14 by 25 DIP rectangle instead of the 96 by 96 square.
        /// </summary>
        public byte[] GenerateAssayResultColorImage(Color rgbColor)
        {
            return GenerateRectangleImage(rgbColor, AssayResultColorImageWidth, AssayResultColorImageHeight);
        }

        private byte[] GenerateRectangleImage(Color rgbColor, double width, double height)
        {
            // A null color falls back to the default color.
            var color = _defaultColor;
            if (rgbColor != null)
            {
                color = rgbColor;
            }
            var rectangle = new Rectangle
            {
                Stroke = new SolidColorBrush(Colors.White),
                StrokeThickness = 1,
                Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(color.Red, color.Green, color.Blue)),
                Width = width,
                Height = height
            };
            var canvas = new Canvas
            {
                Width = width,
                Height = height
            };
            canvas.Children.Add(rectangle);

            return CreateImage(canvas);
        }

        private byte[] CreateImage(Canvas canvas)
        {
            // Layout always uses 96 by 96, whatever the canvas's own Width and Height, so a 14 by
            // 25 canvas is arranged within a 96 by 96 box.
            var size = new Size(DefaultImageWidth, DefaultImageHeight);
            var uiElementBounds = new Rect(size);

            // The canvas is never placed in a window, so layout is forced here before rendering.
            canvas.BeginInit();
            canvas.EndInit();
            canvas.Measure(size);
            canvas.Arrange(uiElementBounds);
            canvas.UpdateLayout();
            canvas.InvalidateVisual();

            byte[] bitmap;
            using (var stream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                var frame = BitmapFrame.Create(ChartCopyHelper.CreatePngImage(canvas, DefaultImageWidth, DefaultImageHeight));
                encoder.Frames.Add(frame);
                encoder.Save(stream);
                // Saving leaves the position at the end; rewinding lets Read copy the whole stream
                // into a buffer of exactly its length.
                stream.Position = 0;
                bitmap = new byte[stream.Length];
                stream.Read(bitmap, 0, bitmap.Length);
            }
            return bitmap;
        }
    }
}

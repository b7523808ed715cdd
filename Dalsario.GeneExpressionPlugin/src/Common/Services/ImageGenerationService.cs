/*
 * Renders color swatches to PNG bytes: either a pie of several colors through a
 * MultipleColorControl instance, or a single filled rectangle. Both paths end in CreateImage,
 * which lays out the canvas at a fixed 96×96 size off-screen, renders it with ChartCopyHelper and
 * encodes the result as one PNG frame. GeneratePieImage reuses the one control held in _control,
 * so each call replaces the colors drawn by the previous call.
 */
using Dalsario.GeneExpressionPlugin.Common.Controls;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.DataTypes;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    public class ImageGenerationService : IImageGenerationService
    {
        #region Attributes

        private const string PartCanvasName = "PART_CANVAS";

        private const double ColorImageWidth = 96.0;
        private const double ColorImageHeight = 96.0;
        private const double AssayHitColorImageWidth = 25.0;
        private const double AssayHitColorImageHeight = 14.0;

        private readonly MultipleColorControl _control;
        private readonly RgbColor _emptyRgbColor;

        #endregion Attributes

        #region Public methods

        public byte[] GeneratePieImage(ObservableCollection<RgbColor> targetColors)
        {
            _control.ColorCollection = targetColors;
            // Takes the control's first visual child as the canvas, so it relies on the applied
            // template having the drawing Canvas as its root; the ColorCollection assignment above
            // has already redrawn that canvas.
            Canvas canvasControl = VisualTreeHelper.GetChild(_control, 0) as Canvas;
            return CreateImage(canvasControl);
        }

        public byte[] GenerateRectangleImage(RgbColor rgbColor)
        {
            return GenerateRectangleImage(rgbColor, ColorImageWidth, ColorImageHeight);
        }

        public byte[] GenerateAssayResultColorImage(RgbColor rgbColor)
        {
            return GenerateRectangleImage(rgbColor, AssayHitColorImageHeight, AssayHitColorImageWidth);
        }

        #endregion Public methods

        #region Private methods

        private byte[] GenerateRectangleImage(RgbColor rgbColor, double width, double height)
        {
            var actualColor = _emptyRgbColor;
            // A null color falls back to _emptyRgbColor, so callers may pass null.
            if (rgbColor != null)
            {
                actualColor = rgbColor;
            }

            var rectangle = new Rectangle
                            {
                                Stroke = new SolidColorBrush(Colors.White),
                                StrokeThickness = 1,
                                Fill = new SolidColorBrush(Color.FromRgb(actualColor.Red, actualColor.Green, actualColor.Blue)),
                                Width = width,
                                Height = height
                            };


            var canvasControl = new Canvas
                                {
                                    Width = width,
                                    Height = height
                                };
            canvasControl.Children.Add(rectangle);

            return CreateImage(canvasControl);
        }

        private byte[] CreateImage(Canvas canvas)
        {
            // Layout always uses 96×96, whatever the canvas's own Width and Height. A smaller
            // canvas, such as the assay swatch's, sits in the top-left corner of that area.
            var size = new Size(ColorImageWidth, ColorImageHeight);
            var rect = new Rect(size);

            canvas.BeginInit();
            canvas.EndInit();

            // The canvas is not shown in a window, so Measure, Arrange and UpdateLayout are what
            // give it a size and positioned children before it is rendered.
            canvas.Measure(size);
            canvas.Arrange(rect);
            canvas.UpdateLayout();
            canvas.InvalidateVisual();

            byte[] chartImage;

            using (var ms = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();

                var renderedBitmap = ChartCopyHelper.CreatePngImage(canvas, ColorImageHeight, ColorImageWidth);
                var bitmapFrame = BitmapFrame.Create(renderedBitmap);
                encoder.Frames.Add(bitmapFrame);

                encoder.Save(ms);

                // Saving leaves the stream at its end, so it is rewound before its whole content
                // is copied into an array of exactly ms.Length bytes.
                ms.Position = 0;
                chartImage = new byte[ms.Length];
                ms.Read(chartImage, 0, chartImage.Length);
            }

            return chartImage;
        }

        #endregion Private methods
    }
}

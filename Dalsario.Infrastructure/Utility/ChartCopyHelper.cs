namespace Dalsario.Infrastructure.Utility
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Renders charts and other elements to images, for the reports and the clipboard.
    /// </summary>
    public static class ChartCopyHelper
    {
        /// <summary>
        /// The resolution of the images, in dots per inch.
        /// </summary>
        private const double Dpi = 96;

        /// <summary>
        /// Renders an element, laid out at a size, on a white background.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="width">The width of the image.</param>
        /// <param name="height">The height of the image.</param>
        /// <returns>The image.</returns>
        public static BitmapSource CreatePngImage(FrameworkElement element, double width, double height)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            int pixelWidth = Math.Max(1, (int)Math.Ceiling(width));
            int pixelHeight = Math.Max(1, (int)Math.Ceiling(height));
            var size = new Size(pixelWidth, pixelHeight);
            element.Measure(size);
            element.Arrange(new Rect(size));
            element.UpdateLayout();

            var visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                context.DrawRectangle(Brushes.White, null, new Rect(size));
                context.DrawRectangle(new VisualBrush(element), null, new Rect(size));
            }

            var bitmap = new RenderTargetBitmap(pixelWidth, pixelHeight, Dpi, Dpi, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }

        /// <summary>
        /// Renders an element and puts the image on the clipboard.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="width">The width of the image.</param>
        /// <param name="height">The height of the image.</param>
        public static void CopyGraphToClipboard(FrameworkElement element, double width, double height)
        {
            Clipboard.SetImage(CreatePngImage(element, width, height));
        }
    }
}

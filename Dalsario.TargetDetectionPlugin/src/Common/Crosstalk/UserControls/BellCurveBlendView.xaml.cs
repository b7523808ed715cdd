using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.UserControls
{
    /// <summary>
    /// Interaktionslogik für BellCurveBlendView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jane Doe", ApprovedOn = "2016-02-10")]
    public partial class BellCurveBlendView : MitavikViewBase, IBellCurveBlendView, INotifyPropertyChanged
    {
        private RgbColor colorOrigin;

        private RgbColor colorAffected;

        /// <summary>
        /// Initializes a new instance of the <see cref="BellCurveBlendView"/> class.
        /// </summary>
        public BellCurveBlendView()
        {
            // The DataContext is set before InitializeComponent so that the XAML bindings resolve
            // against this control's ColorOrigin and ColorAffected when they are created.
            this.DataContext = this;
            this.InitializeComponent();
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets the color of the physical origin channel.
        /// </summary>
        public RgbColor ColorOrigin
        {
            get
            {
                return this.colorOrigin;
            }

            private set
            {
                // Notifications are raised only on a real change, so rendering again with the same
                // colors does not rebind.
                if ( this.colorOrigin != value )
                {
                    this.colorOrigin = value;
                    this.OnPropertyChanged("ColorOrigin");
                }
            }
        }

        /// <summary>
        /// Gets the color of the affected channel.
        /// </summary>
        public RgbColor ColorAffected
        {
            get
            {
                return this.colorAffected;
            }

            private set
            {
                if ( this.colorAffected != value )
                {
                    this.colorAffected = value;
                    this.OnPropertyChanged("ColorAffected");
                }
            }
        }

        /// <summary>
        /// Renders this control into a PNG with specified resolution.
        /// </summary>
        /// <param name="originChannelColor">The color of the physical origin channel.</param>
        /// <param name="affectedChannelColor">The color of the affected channel.</param>
        /// <param name="width">The width of the PNG.</param>
        /// <param name="height">The height of the PNG.</param>
        /// <returns>Returns a PNG byte array.</returns>
        public byte[] Render(RgbColor originChannelColor, RgbColor affectedChannelColor, int width, int height)
        {
            // The colors are assigned before layout so that the bound elements already show them
            // when the image is captured.
            this.ColorOrigin = originChannelColor;
            this.ColorAffected = affectedChannelColor;

            // A transparent border brush keeps any border from being drawn into the image.
            this.BorderBrush = Brushes.Transparent;
            this.Width = width;
            this.Height = height;
            var size = new Size(this.Width, this.Height);

            //the view needs to be: measured, arranged and layouted
            var position = new Rect(size);

            // Layout is forced here: Measure must come before Arrange, and UpdateLayout completes
            // the pass so the control has its final size and positioned children before it is
            // captured.
            this.BeginInit();
            this.EndInit();
            this.Measure(size);
            this.Arrange(position);
            this.UpdateLayout();
            this.InvalidateVisual();

            byte[] pngBytes;
            using ( var memoryStream = new MemoryStream() )
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                BitmapFrame pngFrame = BitmapFrame.Create(ChartCopyHelper.CreatePngImage(this, this.Width, this.Height));

                encoder.Frames.Add(pngFrame);
                encoder.Save(memoryStream);

                // The stream is rewound after Save; otherwise Read would start at the end and copy
                // nothing.
                memoryStream.Position = 0;
                pngBytes = new byte[memoryStream.Length];
                memoryStream.Read(pngBytes, 0, pngBytes.Length);
            }

            return pngBytes;
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the changed property.</param>
        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied first so an unsubscribe between the null check and the call
            // cannot leave a null delegate.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ( handler != null )
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

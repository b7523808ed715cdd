/*
 * Renders a bell-curve blend picture off-screen and returns it as PNG bytes. The view is its own
 * data context, so Render first sets ColorOrigin and ColorAffected for the XAML bindings to pick
 * up. It then sizes the control, forces a layout pass and captures it through
 * ChartCopyHelper.CreatePngImage. The capture is encoded as a single PNG frame in a memory stream.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.Common.PropertyMapping;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.UserControls
{
    /// <summary>
    /// Interaction logic for BellCurveBlendView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage(RalsatraExcludeFromCodeCoverageAttribute.ViewJustification, ApprovedOn = RalsatraExcludeFromCodeCoverageAttribute.ViewJustificationApprovedOn, ApprovedBy = RalsatraExcludeFromCodeCoverageAttribute.ViewJustificationApprovedBy)]
    public partial class BellCurveBlendView : MitavikViewBase, IBellCurveBlendView, System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties
        public RgbColor ColorOrigin
        {
            get { return _colorOrigin; }
            private set
            {
                // The != guard raises PropertyChanged only when the new value differs, so setting
                // the same color twice does not refresh the bindings.
                if (_colorOrigin != value)
                {
                    _colorOrigin = value;
                    this.OnPropertyChanged("ColorOrigin");
                }
            }
        }

        public RgbColor ColorAffected
        {
            get { return _colorAffected; }
            private set
            {
                if (_colorAffected != value)
                {
                    _colorAffected = value;
                    this.OnPropertyChanged("ColorAffected");
                }
            }
        }

        #endregion

        #region NotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so a listener that unsubscribes after the null
            // check cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Fields
        private RgbColor _colorOrigin;
        private RgbColor _colorAffected;
        #endregion

        public BellCurveBlendView()
        {
            // The data context is set before InitializeComponent, so bindings created while the
            // XAML loads resolve against this view's own properties.
            this.DataContext = this;
            InitializeComponent();
        }

        public byte[] Render(RgbColor originChannelColor, RgbColor affectedChannelColor, int width, int height)
        {
            // The colors are set before layout so the bindings show the new channels in the
            // captured image.
            ColorOrigin = originChannelColor;
            ColorAffected = affectedChannelColor;

            this.BorderBrush = Brushes.Transparent; //For export purposes, must be Transparent
            this.Width = width;
            this.Height = height;

            var size = new Size(width, height);
            var rect = new Rect(size);

            BeginInit();
            EndInit();

            // The control is not hosted in a window, so measure, arrange and layout are forced by
            // hand at the requested size; without this the capture would have no size or stale
            // content.
            Measure(size);
            Arrange(rect);
            this.UpdateLayout();
            this.InvalidateVisual();

            byte[] imageBytes;

            using (var stream = new System.IO.MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                // Width and Height are the values just assigned from the arguments.
                var frame = BitmapFrame.Create(ChartCopyHelper.CreatePngImage(this, Width, Height));

                encoder.Frames.Add(frame);
                encoder.Save(stream);

                // The stream is rewound after Save and its whole length is copied into the
                // returned array.
                stream.Position = 0;
                imageBytes = new byte[stream.Length];
                stream.Read(imageBytes, 0, imageBytes.Length);
            }

            return imageBytes;
        }
    }
}

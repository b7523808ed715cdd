/*
 * Maps an UpstreamStatus value to the icon image for that status. The conversion runs one way
 * only.
 */
using Dalsario.ObjectModel.Datatypes;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Dalsario.Process.Converters
{
    public class UpstreamStatusToBitmapImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The empty image stays the result when the value is not an UpstreamStatus or is a
            // status with no case below, so Convert returns an image object rather than null.
            BitmapImage bitmapSource = new BitmapImage();

            if (value is UpstreamStatus)
            {
                UpstreamStatus status = (UpstreamStatus)value;

                switch (status)
                {
                    case UpstreamStatus.Valid:
                        bitmapSource = new BitmapImage(new Uri(Resources.IconPaths.UpStreamStatus_Valid));
                        break;
                    case UpstreamStatus.Unclear:
                        bitmapSource = new BitmapImage(new Uri(Resources.IconPaths.UpStreamStatus_Unclear));
                        break;
                    // The Invalid status is shown with the warning icon path.
                    case UpstreamStatus.Invalid:
                        bitmapSource = new BitmapImage(new Uri(Resources.IconPaths.UpStreamStatus_Warning));
                        break;
                    default:
                        break;
                }
            }

            return bitmapSource;
        }

        /// <summary>
        /// No image can be mapped back to a status, so only one-way bindings are supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

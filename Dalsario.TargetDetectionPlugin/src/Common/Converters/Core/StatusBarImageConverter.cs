/*
 * Maps an UpstreamStatus value to an icon and to a tooltip text for WPF bindings. The image
 * converter loads one of three icon paths for Invalid, Unclear and Valid. It returns a new empty
 * BitmapImage for any other status and for input that is not a status. GetByteTable reuses Convert
 * and encodes the chosen image as PNG bytes, returning an empty array for None. The tooltip
 * converter picks the matching localized label and returns null otherwise. Neither converter
 * supports converting back.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Converters.Core
{
    using System;
    using System.Globalization;
    using System.IO;

    using Ralsatra.ApplicationFramework.Foundation;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.TargetDetectionPlugin.Resources;

    using Uri = System.Uri;
    using UriKind = System.UriKind;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;
    /// <summary>
    /// Converts a <see cref="UpstreamStatus"/> to a corresponding image.
    /// </summary>
    public class UpstreamStatusToBitmapImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Created up front so that statuses without a case, and values that are not an
            // UpstreamStatus, still yield an image object rather than null.
            var toReturn = new System.Windows.Media.Imaging.BitmapImage();
            if (value is UpstreamStatus)
            {
                var upstreamStatus = (Dalsario.ObjectModel.Datatypes.UpstreamStatus)value;

                switch (upstreamStatus)
                { 
                    case UpstreamStatus.Invalid:
                        // Invalid maps to the warning icon. The single-argument Uri constructor
                        // requires an absolute URI, so each IconPaths entry used here must be one.
                        toReturn = new BitmapImage(new Uri(IconPaths.UpstreamStatus_Warning));
                        break;
                    case UpstreamStatus.Unclear:
                        toReturn = new BitmapImage(new Uri(IconPaths.UpstreamStatus_Unclear));
                        break;
                    case UpstreamStatus.Valid:
                        toReturn = new BitmapImage(new Uri(IconPaths.UpstreamStatus_Valid));
                        break;
                }

                return toReturn;
            }

            return toReturn;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        public byte[] GetByteTable(UpstreamStatus upstreamStatus)
        {
            // None short-circuits to an empty array, so callers can test Length to detect that
            // there is no image.
            if (upstreamStatus == UpstreamStatus.None)
             
                return new byte[0];

            // Convert is called directly with a null target type, parameter and culture, none of
            // which it reads. The cast holds because every path through Convert returns a
            // BitmapImage.
            var imageBitmap = (BitmapImage)Convert(upstreamStatus, null, null, null);
            var bitmapEncoder = new PngBitmapEncoder();
            bitmapEncoder.Frames.Add(BitmapFrame.Create(imageBitmap));

            // The PNG is encoded into memory and copied out with ToArray before the stream is
            // disposed.
            using (var stream = new MemoryStream())
            {
                bitmapEncoder.Save(stream);
                return stream.ToArray();
            }
        }
    }
    /// <summary>
    /// Converts a <see cref="UpstreamStatus"/> to a corresponding tooltip string.
    /// </summary>
    public class UpstreamStatusToStringTooltipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays null for None or any value that is not an UpstreamStatus, so the bound element
            // gets no tooltip.
            object toReturn = null;
            if (value is UpstreamStatus)
            {
                var upstreamStatus = (Dalsario.ObjectModel.Datatypes.UpstreamStatus)value;

                switch (upstreamStatus)
                {
                    case UpstreamStatus.Invalid:
                        toReturn = Labels.SampleLayout_UpstreamStatus_Invalid_Tooltip;
                        break;
                    case UpstreamStatus.Unclear:
                        toReturn = Labels.SampleLayout_UpstreamStatus_Unclear_Tooltip;
                        break;
                    case UpstreamStatus.Valid:
                        toReturn = Labels.SampleLayout_UpstreamStatus_Valid_Tooltip;
                        break;
                }
            }

            return toReturn;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

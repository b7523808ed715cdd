/*
 * Maps an UpstreamStatus value to its tooltip label text from the resources. The conversion runs
 * one way only.
 */
using Dalsario.ObjectModel.Datatypes;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dalsario.Process.Converters
{
    public class UpstreamStatusToStringTooltipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null stays the result for values that are not an UpstreamStatus and for statuses
            // with no case below. This differs from the image converter, which returns an empty
            // image.
            object stringTooltip = null;

            if (value is UpstreamStatus)
            {
                UpstreamStatus status = (UpstreamStatus)value;

                switch (status)
                {
                    case UpstreamStatus.Valid:
                        stringTooltip = Resources.Labels.SampleLayout_UpstreamStatus_Valid_Tooltip;
                        break;
                    case UpstreamStatus.Unclear:
                        stringTooltip = Resources.Labels.SampleLayout_UpstreamStatus_Unclear_Tooltip;
                        break;
                    case UpstreamStatus.Invalid:
                        stringTooltip = Resources.Labels.SampleLayout_UpstreamStatus_Invalid_Tooltip;
                        break;
                    default:
                        break;
                }
            }

            return stringTooltip;
        }

        /// <summary>
        /// Tooltip text cannot be turned back into a status, so reverse conversion throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

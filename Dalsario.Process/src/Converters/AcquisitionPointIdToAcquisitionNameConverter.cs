namespace Dalsario.Process.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Gives the name of the acquisition of an acquisition point: values[0] is the point id,
    /// values[1] the acquisitions to look it up in. An unknown point gives an empty text.
    /// </summary>
    public class AcquisitionPointIdToAcquisitionNameConverter : IMultiValueConverter
    {
        /// <see cref="IMultiValueConverter"/>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2)
            {
                return string.Empty;
            }

            var acquisitionPointId = values[0] as string;
            var acquisitions = values[1] as IEnumerable<Acquisition>;
            var acquisition = acquisitions == null ? null : acquisitions.FirstOrDefault(a => a != null && a.AcquisitionPointID == acquisitionPointId);
            return acquisition == null ? string.Empty : acquisition.Name;
        }

        /// <see cref="IMultiValueConverter"/>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException(UnitToStringError.ValueConvertBackError);
        }
    }
}

/*
 * Value converter that turns an acquisition point id into a display name by passing the id and the
 * acquisition list from the binding parameter to AcquisitionPointIdToAcquisitionNameConverter.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Process.Resources;
using Dalsario.Infrastructure.Converter;

namespace Dalsario.Process.Converters
{
	public class AcquisitionPointIdToNameConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			String acquisitionPointId = value as String;

			ObservableCollection<Acquisition> allAcquisitionPoints = parameter as ObservableCollection<Acquisition>;

			AcquisitionPointIdToAcquisitionNameConverter amc = new AcquisitionPointIdToAcquisitionNameConverter();

			if (acquisitionPointId != null && allAcquisitionPoints != null)
			{
				Object[] values = new Object[2];

				values[0] = acquisitionPointId;
				values[1] = allAcquisitionPoints;

				// Packs the id and the collection into a two-element array in the order the
				// multi-value converter expects; the culture argument is replaced by
				// CurrentUICulture.
				return amc.Convert(values, null, null, CultureInfo.CurrentUICulture);
			}

			// Returned when the value is not a string or the parameter is not an
			// ObservableCollection of Acquisition.
			return String.Empty;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// One-way only: any attempt to write back throws.
			throw new NotSupportedException(Errors.AcquisitionPointIdToNameConverter_NotSupportedException);
		}
	}
}

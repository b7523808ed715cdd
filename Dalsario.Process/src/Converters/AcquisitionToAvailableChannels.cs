/*
 * Multi-value converter that picks the channel list belonging to the selected acquisition from a
 * dictionary of acquisitions and their channels.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Process.Resources;

namespace Dalsario.Process.Converters
{
	public class AcquisitionToAvailableChannels : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Expects the dictionary first and the selected acquisition second; a wrong type in
			// either slot yields an empty list.
			Dictionary<Acquisition, ObservableCollection<Channel>> acquisitionToChannel = values[0] as Dictionary<Acquisition, ObservableCollection<Channel>>;
			Acquisition selectedAcquisition = values[1] as Acquisition;

			ObservableCollection<Channel> availableChannels = new ObservableCollection<Channel>();

			if (acquisitionToChannel != null && selectedAcquisition != null)
			{
				// Matches by channel name rather than by reference; if several keys share a name,
				// the first one found in the dictionary wins.
				Acquisition ac = acquisitionToChannel.Keys.FirstOrDefault(c => c.Channel.Name == selectedAcquisition.Channel.Name);

				if (ac != null)
				{
					// Returns the dictionary's own collection, so changes to it show up in the
					// bound list; otherwise a new empty collection is returned.
					availableChannels = acquisitionToChannel[ac];
				}
			}

			return availableChannels;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException(Errors.AcquisitionToAvailableChannels_NotSupportedException);
		}
	}
}

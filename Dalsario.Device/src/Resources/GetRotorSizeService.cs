/*
 * Maps a rotor type name to its number of wells, as a service whose constructor passes the event
 * aggregator and logger to its base.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Types;

namespace Dalsario.Device.Resources
{
	public class GetRotorSizeService : ServiceBase, IGetRotorSizeService
	{
		public GetRotorSizeService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
		{
		}

		public int GetWellCount(string rotorName)
		{
			// Stays 0 for any name that matches no case, null included, so callers get 0 rather
			// than an exception.
			int wellCount = 0;

			switch (rotorName)
			{
				case (KnownRotorTypes.Rotor36_1ML):
					wellCount = 36;
					break;
				// Both 72-well rotor types share this branch.
				case(KnownRotorTypes.Rotor72_015ML):
				case(KnownRotorTypes.Rotor72_2ML):
					wellCount = 72;
					break;
				case (KnownRotorTypes.Rotor100_2ML):
					wellCount = 100;
					break;
			}

			return wellCount;
		}
	}
}

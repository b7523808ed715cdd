/*
 * Supplies fixed symbols, format patterns, decimal-digit counts and numeric defaults to the plugin
 * through IConstantsService. Every value is a constant expression, so the event aggregator and
 * logger are only passed on to ServiceBase.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.PluginInterface;
using Dalsario.PluginInterface.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Resources
{
	public partial class ConstantsService : ServiceBase, IConstantsService
	{
		public ConstantsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
			: base(eventAggregator, logger)
		{
		}

		#region IConstantsService Members

		/// <summary>
		/// Returns the default threshold format with no digit placeholders or closing tail;
		/// GetThresholdLineFormat adds both.
		/// </summary>
		public string ThresholdLineFormat => DefaultThresholdLineFormat;

		public string NegativeSign => "-";


		public double ThresholdEpsilon => 0.001;

		public int CqThresholdDecimalDigits => 4;

		public int CqStartCycleDecimalDigits => 1;

		public int MeltPeakThresholdDecimalDigits => 4;

		public int MeltTemperatureThresholdDecimalDigits => 1;

		/// <summary>
		/// The tubes column builder passes this symbol as the converter parameter for its Cq cells.
		/// </summary>
		public string EmptySymbol => "-";

		public string CqFormatPattern => "0.0000";

		public string UnclearStatus => "U";

		public string InvalidStatus => "I";

		public int NumberOfIntervalsForBarPlot => 5;

		/// <summary>
		/// Appends decimalDigits '#' characters and then the closing tail, so 3 gives "###"
		/// followed by " *&lt;/b&gt;&lt;/font&gt;". A value of 0 adds no '#', and a negative value
		/// makes the string constructor throw ArgumentOutOfRangeException.
		/// </summary>
		public string GetThresholdLineFormat(int decimalDigits)
		{
			string formatStr = new string('#', decimalDigits);

			return DefaultThresholdLineFormat + formatStr + " *</b></font>";
		}


		public double DefaultEfficiency => 2;

		#endregion
	}
}

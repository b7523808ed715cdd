/*
 * Declares shared display and calculation constants: format strings and symbols, decimal digit
 * counts for thresholds and cycles, a threshold epsilon, the bar plot interval count and the
 * default efficiency.
 */
namespace Dalsario.GeneExpressionPlugin.Resources
{
	public interface IConstantsService
	{
		string ThresholdLineFormat { get; }
		string NegativeSign { get; }
		double ThresholdEpsilon { get; }
		int MeltPeakThresholdDecimalDigits { get; }
		int MeltTemperatureThresholdDecimalDigits { get; }
		int CqThresholdDecimalDigits { get; }
		int CqStartCycleDecimalDigits { get; }
		/// <summary>
		/// Builds a threshold line format for a given number of digits, alongside the fixed
		/// ThresholdLineFormat.
		/// </summary>
		string GetThresholdLineFormat(int decimalDigits);
		string EmptySymbol { get; }
		string CqFormatPattern { get; }
		string UnclearStatus { get; }
		string InvalidStatus { get; }
		int NumberOfIntervalsForBarPlot { get; }
		double DefaultEfficiency { get; }
	}
}

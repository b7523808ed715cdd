namespace Dalsario.AnalysisLibrary.Resources
{
    /// <summary>
    /// Interface describing behaviors of the constants service.
    /// </summary>
    public interface IConstantsService
    {
        /// <summary>
        /// Gets value of the string format Cq
        /// </summary>
        string CqFormatPattern { get; }

        /// <summary>
        /// Gets value of the default string
        /// </summary>
        string EmptySymbol { get; }

        /// <summary>
        /// Gets number of decimal digits of the melt peak threshold
        /// </summary>
        int MeltPeakThresholdDecimalDigits { get; }

        /// <summary>
        /// Gets number of decimal digits of the melt temperature threshold
        /// </summary>
        int MeltTemperatureThresholdDecimalDigits { get; }

        /// <summary>
        /// Gets value of the negative sinal, preceding a negative value
        /// </summary>
        string NegativeSign { get; }

        /// <summary>
        /// Gets threshold line pattern (with or without a negative as appropriate)
        /// </summary>
        /// <param name="decimalDigits">The number of digits to round to</param>
        string GetThresholdLineFormat(int decimalDigits);
    }
}

namespace Dalsario.Process.Converters
{
    /// <summary>
    /// The texts of the errors the converters of the sample table throw when a text cannot be
    /// read back into a value.
    /// </summary>
    public static class UnitToStringError
    {
        /// <summary>The text cannot be converted back.</summary>
        public const string ValueConvertBackError = "The text does not name a value of this column.";
    }
}

namespace Dalsario.Infrastructure.Converter
{
    /// <summary>
    /// Formats a nullable number in a <see cref="Dalsario.ObjectModel.Datatypes.FloatingNumberFormat"/>, for the parts below the plug-ins
    /// (the converter itself is the gene expression plug-in's, compiled into this assembly).
    /// </summary>
    public class NullableNumberFormatConverter : Dalsario.GeneExpressionPlugin.Converters.NullableNumberFormatConverter
    {
    }
}

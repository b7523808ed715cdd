namespace Dalsario.Infrastructure.Converter
{
    using Ralsatra.ApplicationFramework.Presentation.Converters;

    /// <summary>
    /// Converts an enum value to its display text (the text its <c>EnumDisplayName</c> attribute
    /// names, else its name) and back.
    /// </summary>
    public class EnumValueToStringConverter : AttributedEnumValueToStringConverter
    {
    }
}

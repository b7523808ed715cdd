namespace Dalsario.TargetDetectionPlugin.Converters
{
    using System.Windows.Data;

    using Dalsario.ObjectModel.Experiment;

    using Ralsatra.ApplicationFramework.Presentation.Converters;

    /// <summary>
    /// Converts a sample type to its display name (the name its EnumDisplayName attribute gives).
    /// </summary>
    [ValueConversion(typeof(SampleType), typeof(string))]
    public class SampleTypeToStringConverter : AttributedEnumValueToStringConverter
    {
    }
}

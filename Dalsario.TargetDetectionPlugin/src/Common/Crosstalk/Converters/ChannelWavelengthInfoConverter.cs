/*
 * Formats an optical channel as localized text naming its emitter and detector wavelengths. A
 * framework converter for attributed enum values turns each id into display text. The two results
 * are inserted into a resource format string using the current UI culture. Null or non-channel
 * input gives an empty string.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Converters;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

    /// <summary>
    /// Converts an optical channel (channel) to a string with its emitter- and
    /// detector wavelength.
    /// </summary>
    [ValueConversion(typeof(Channel), typeof(string))]
    public class ChannelWavelengthInfoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var channel = value as Channel;

            if (null == channel)
            {
                return string.Empty;
            }

            // Each call creates two separate converter instances, one per id. The emitter is
            // passed first, so it fills the format string's first placeholder and the detector
            // fills the second.
            var emitterValueConverter = new AttributedEnumValueToStringConverter();
            var detectorValueConverter = new AttributedEnumValueToStringConverter();

            // The format string is applied with CurrentUICulture, while the enum conversions
            // receive the binding's culture, so the two can differ when the binding sets its own
            // culture.
            return StringFormatter.Format(
                CultureInfo.CurrentUICulture,
                Labels.ChannelWavelengthInfoConverter_Format,
                emitterValueConverter.Convert(channel.EmitterId, typeof(string), null, culture),
                detectorValueConverter.Convert(channel.DetectorId, typeof(string), null, culture));
        }

        [RalsatraExcludeFromCodeCoverage("Converter: not required to unit test not implemented method", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: any attempt to write back from the target throws.
            throw new NotImplementedException();
        }
    }
}

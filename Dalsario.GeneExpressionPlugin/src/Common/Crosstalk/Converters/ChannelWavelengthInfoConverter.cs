#region Namespaces

using System;
using System.Globalization;
using System.Windows.Data;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Converters;
using Dalsario.ObjectModel.Cycler;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

#endregion

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Converters
{
    /// <summary>
    ///     Generates a wavelength info string for displaying next to color boxes.
    /// </summary>
    [ValueConversion(typeof (Channel), typeof (string))]
    public class ChannelWavelengthInfoConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        ///     Generates a wavelength info string for displaying next to color boxes.
        /// </summary>
        /// <param name="value"> Value produced by the binding source. </param>
        /// <param name="targetType"> The type of the binding target property. </param>
        /// <param name="parameter"> The converter parameter to use. </param>
        /// <param name="culture"> The culture to use in the converter. </param>
        /// <returns> Wavelength info string built from the emitter and detector of the channel. </returns>
        public object Convert(
            Object value,
            Type targetType,
            Object parameter,
            CultureInfo culture)
        {
            // Any value that is not a Channel, including null, falls through to an empty string
            // below rather than raising an error inside the binding.
            var channel = value as Channel;

            if (channel == null)
            {
                return string.Empty;
            }

            // The emitter and detector ids are enum values; this converter turns each into its
            // display text instead of the raw enum name.
            var converter = new AttributedEnumValueToStringConverter();
            // Formatting uses the current UI culture for the label pattern, while each id's text
            // is converted with the culture the binding passed in.
            return StringFormatter.Format(
                CultureInfo.CurrentUICulture,
                Labels.ChannelWavelengthInfoConverter_Format,
                converter.Convert(channel.EmitterId, typeof (string), null, culture),
                converter.Convert(channel.DetectorId, typeof (string), null, culture));
        }

        [RalsatraExcludeFromCodeCoverage("Converter: not required to unit test not implemented method", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
        public object ConvertBack(
            Object value,
            Type targetType,
            Object parameter,
            CultureInfo culture)
        {
            // One-way only: binding this converter TwoWay throws as soon as the target pushes a
            // value back.
            throw new NotImplementedException();
        }

        #endregion
    }
}

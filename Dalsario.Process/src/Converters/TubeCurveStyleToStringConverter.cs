/*
 * Converts a CurveStyle to its localized display text and back. Convert delegates to the
 * framework's attributed-enum string converter and gives empty text for anything that is not a
 * CurveStyle. ConvertBack translates each CurveStyle value with an EnumTranslator and returns the
 * first one whose UI text equals the input.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Converters;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.Process.Converters
{
    public class TubeCurveStyleToStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var c = new AttributedEnumValueToStringConverter();

            object curveStyle = value;

            if (!(curveStyle is CurveStyle))
            {
                return string.Empty;
            }

            return c.Convert(((CurveStyle)curveStyle), typeof(string), null, culture) as string;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var stringValue = value.ToString();
                var et = new EnumTranslator<CurveStyle>();
                var itemValues = Enum.GetValues(typeof(CurveStyle)).Cast<CurveStyle>();

                // Values are tried in ascending order of their underlying numbers, so if two
                // styles share the same translated text, the lower-valued one wins.
                foreach (CurveStyle item in itemValues)
                {
                    var itemValue = et.Translate(item).Translation.ToStringUI();

                    if (itemValue == stringValue)
                    {
                        return item;
                    }
                }
            }

            // Reached for null input or for text that matches no style.
            throw new ArgumentOutOfRangeException(UnitToStringError.ValueConvertBackError);
        }

        #endregion
    }
}

/*
 * Turns a sample, or a sample type directly, into its localized display text through the
 * framework's attributed-enum string converter, and maps such text back to a SampleType. The back
 * conversion builds the framework's generic enum dictionary types for the target type by
 * reflection and walks their Values list. It returns the Translation of the first entry whose
 * EnumTranslator text, rendered in the binding culture, equals the given string.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Converters;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.Process.Converters
{
    public class SampleToSampleTypeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var c = new AttributedEnumValueToStringConverter();

            if (value is SampleType)
            {
                return c.Convert(value, typeof(string), null, culture) as string;
            }

            var sample = value as Sample;
            if (sample != null)
            {
                return c.Convert(sample.SampleType, typeof(string), null, culture) as string;
            }

            // Anything that is neither a SampleType nor a Sample, including null, shows as empty
            // text.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only SampleType targets are handled; any other target type or a null value yields
            // null.
            if (targetType == typeof(SampleType) && value != null)
            {
                var dictionaryEnumeratorType = typeof(AttributedEnumValueDictionaryEnumerator<>);
                var enumeratorDictionaryType = typeof(AttributedEnumValueDictionary<>);

                var type = dictionaryEnumeratorType.MakeGenericType(new[] { targetType });
                var dictType = enumeratorDictionaryType.MakeGenericType(new[] { targetType });

                var instance = Activator.CreateInstance(type);
                var values = type.GetProperty("Values").GetValue(instance, null) as IList;

                if (values != null)
                {
                    var enumTranslatorProperty = dictType.GetProperty("EnumTranslator");
                    var translationProperty = dictType.GetProperty("Translation");

                    foreach (object item in values)
                    {
                        var kvp = System.Convert.ChangeType(item, dictType, culture);

                        var translator = enumTranslatorProperty.GetValue(kvp, null) as RalsatraMessageBase;

                        // The match is an exact, ordinal string comparison, so text rendered in a
                        // culture other than the one passed here finds no entry and the method
                        // falls through to null.
                        if (translator != null && translator.ToString(culture) == value.ToString())
                        {
                            return translationProperty.GetValue(kvp, null);
                        }
                    }
                }
            }

            return null;
        }

        #endregion
    }
}

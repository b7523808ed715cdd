/*
 * Shows a ConcentrationUnit as its localized text through the framework's attributed-enum string
 * converter, and passes strings through unchanged. The back conversion instantiates the
 * framework's enum dictionary enumerator for ConcentrationUnit by reflection and reads its Values
 * list. It converts each item to the dictionary entry type and returns the Translation of the
 * first entry whose EnumTranslator text, in the binding culture, matches the input.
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
    public class TargetToConcentrationUnitConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ConcentrationUnit)
            {
                var c = new AttributedEnumValueToStringConverter();
                return c.Convert(value, typeof(string), null, culture) as string;
            }

            // A value that is already a string is returned unchanged, without translation.
            if (value is string)
            {
                return value;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(ConcentrationUnit) && value != null)
            {
                var dictionaryEnumeratorType = typeof(AttributedEnumValueDictionaryEnumerator<>);
                var enumeratorDictionaryType = typeof(AttributedEnumValueDictionary<>);

                Type type = dictionaryEnumeratorType.MakeGenericType(new[] { typeof(ConcentrationUnit) });
                Type dictType = enumeratorDictionaryType.MakeGenericType(new[] { typeof(ConcentrationUnit) });

                object instance = Activator.CreateInstance(type);
                var values = type.GetProperty("Values").GetValue(instance, null) as IList;

                if (values != null)
                {
                    PropertyInfo enumTranslatorProperty = dictType.GetProperty("EnumTranslator");
                    PropertyInfo translationProperty = dictType.GetProperty("Translation");

                    foreach (object item in values)
                    {
                        object kvp = System.Convert.ChangeType(item, dictType, culture);

                        var translator = enumTranslatorProperty.GetValue(kvp, null) as RalsatraMessageBase;

                        // The comparison is exact and culture-bound: the translator renders in the
                        // binding culture and is compared ordinally with the input's ToString.
                        if (translator != null && translator.ToString(culture) == value.ToString())
                        {
                            return translationProperty.GetValue(kvp, null);
                        }
                    }
                }
            }

            // Unlike the sample type converter, a failed match or an unsupported target yields an
            // empty string here, not null.
            return string.Empty;
        }

        #endregion
    }
}

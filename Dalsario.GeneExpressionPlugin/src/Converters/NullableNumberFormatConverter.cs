namespace Dalsario.GeneExpressionPlugin.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Dalsario.ObjectModel.Datatypes;

    /// <summary>
    /// class that is responsible to merge Nullable double and <see cref="FloatingNumberFormat"/> values into a desired format for the <see cref="Dalsario.GeneExpressionPlugin.Common.UserControls.LinearBarCharts"/>
    /// to display its values
    ///</summary>
    public class NullableNumberFormatConverter : IMultiValueConverter
    {
        ///<summary>
        /// Main method for setting the value into desired format 
        ///</summary>
        /// <param name="values">
        /// The Double value, the FloatingNumberFormat value and the amount of decimals
        /// </param>
        /// <param name="targetType">
        /// The desired targetType defined in the view
        /// </param>
        /// <param name="parameter">
        /// parameter is the value to return if no value to format was given
        /// </param>
        /// <param name="culture">
        /// culture is the same as CurrentCulture, which indicates the local culture information
        /// </param>
        /// <returns>
        /// It returns an object (in this case string)
        /// </returns>
        public object Convert(object[] values, System.Type targetType, object parameter, CultureInfo culture)
        {
            // The default value is just an empty string
            string result = string.Empty;
            
                // valueAsString is reused: it first holds the raw text of values[0] and then, when
                // formatting succeeds, the formatted result.
                string valueAsString;

                // VALUE - MANDATORY
                // If we do not have a value for the first parameter, the content of the combobox
                // will be displayed instead
                if (values == null || values[0] == null)
                {
                    // A missing value gives back the converter parameter unchanged, so the view
                    // can show its own placeholder instead of an empty cell.
                    return parameter;
                }

                // PARAMETER - MANDATORY
                // If there is no value, no conversion is done and the empty result is returned.
                if (values[0] == null)
                {
                    return result;
                }

                valueAsString = values[0].ToString();
                double valueAsDouble;
                // The text is parsed with the current culture. Anything that is not a number, such
                // as a label, is passed through unformatted.
                bool isNumber = double.TryParse(valueAsString, out valueAsDouble);
                if (!isNumber)
                {
                    // Returning here skips formatting entirely, so values[1] and values[2] are
                    // only read for numeric input.
                    return valueAsString;
                }

                // FORMAT - MANDATORY Convert object
                // Then we make sure that the parameter is the correct Enum and 
                // that the values are not null
                FloatingNumberFormat floatingNumberFormat = values[1] is FloatingNumberFormat ? (FloatingNumberFormat)values[1] : FloatingNumberFormat.Decimal;

                // "F" with no precision uses the culture's default number of decimal digits. It is
                // kept when the decimals value is zero, negative or unparsable.
                string floatingPointNumberFormat = "F";
                double floatingPointAmount = 0;

                // Any format other than Numeric or Exponential leaves valueAsString as the
                // original text of values[0].
                switch (floatingNumberFormat)
                {
                    case FloatingNumberFormat.Decimal:
                        /*
                         * In here we'll be parsing the double to the exact decimals we need to obtain.
                         * This will be in the following format: "F3"; Where F means the type of formatting (float in this case)
                         * And 3, is the amount of decimals we need to obtain this number will come from an FloatingPointAmount and the third 
                         * parameter(values[2])
                         */
                        if (values[2] != null)
                        {
                          string floatingPointConvert = values[2].ToString();
                          // A failed parse sets floatingPointAmount to 0, so bad input falls back
                          // to plain "F".
                          double.TryParse(floatingPointConvert, out floatingPointAmount);
                        }
                        // The cast truncates fractional decimals, for example 2.7 becomes 2 and
                        // gives "F2".
                        int formatDecimals = (int)floatingPointAmount;
                        if (formatDecimals > 0)
                        {
                            // For example, 3 decimals gives "F3", and 1.23456 is shown as "1.235"
                            // in an invariant-like culture.
                            floatingPointNumberFormat += formatDecimals;
                        }

                        // Calling the new Double to string method and passing for it to obtain the desired format.
                        valueAsString = valueAsDouble.ToString(floatingPointNumberFormat, culture);
                        break;

                    case FloatingNumberFormat.Scientific:            	
                    	/*
                         * Similar to the Numeric one, but will convert the values into the following format: 3.2E-000
                         */
                        if (values[2] != null)
                        {
                            string scientificConvert = values[2].ToString();
                            // As in the Numeric case, a failed parse leaves 0, which gives no
                            // zeros after the "E".
                            double.TryParse(scientificConvert, out floatingPointAmount);
                        }
                        int scientificFormatDecimals = (int)floatingPointAmount;
                        // A negative decimals value makes the string constructor throw, so the
                        // amount must be zero or more here.
                        string zeroFormat = new string('0', scientificFormatDecimals);

                        // The number of zeros equals the decimals value, for example 2 gives
                        // "E00-000" and 0 gives "E-000".
                        floatingPointNumberFormat = "E" + zeroFormat + "-000";

                        // Calling the new Double to string method and passing for it to obtain the desired format
                        valueAsString = valueAsDouble.ToString(floatingPointNumberFormat, culture);
                        break;
                }

                // Since this is before any return, this little piece of send the output into the result and
                // return it back
                result = valueAsString;
          
            return result;
        }

        /// <summary>
        /// The ConvertBack method - <see cref="IMultiValueConverter.ConvertBack(object,System.Type[],object,System.Globalization.CultureInfo)">IMultiValueConverter.ConvertBack() implementation</see> method to convert the displayed text back to a number
        /// </summary>
        /// <param name="culture">CultureInfo.CurrentCulture</param>
        /// <param name="targetTypes">System.Type[]</param>
        /// <param name="parameter">Converter parameter</param>
        /// <param name="value">Binding source object</param>
        /// <returns>A value object as an Array object</returns>
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Only the first slot is ever filled. The other three stay null, and all four stay
            // null when the text does not parse.
            object[] result = new object[4];

            double convertedValue;
            // This parses with CurrentCulture and NumberStyles.Any, regardless of the culture
            // argument, so thousands separators and currency symbols are accepted.
            if (double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out convertedValue))
            {
                result[0] = convertedValue;
            }

            return result;
        }
    }
}

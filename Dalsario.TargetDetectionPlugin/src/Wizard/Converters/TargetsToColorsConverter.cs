using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;

using Microsoft.Practices.ObjectBuilder2;

using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

using Xceed.Wpf.Toolkit;

namespace Dalsario.TargetDetectionPlugin.Wizard.Converters
{
    /// <summary>
    /// Converter to bind a observable collection of Target objects to 
    /// an clolor observablecollection of used Target colors
    /// </summary>
    [ValueConversion(typeof(ObservableCollection<Target>), typeof(ObservableCollection<RgbColor>))]
    public class TargetsToColorsConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>An observable Collection of selected RgbColor</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A new collection is built on every call, so the binding target never shares an
            // instance with the source and later changes to the targets are not reflected until
            // the binding re-evaluates.
            var colorCollection = new ObservableCollection<RgbColor>();

            // A null value yields an empty collection rather than null, so the bound control
            // always receives a list.
            if (value != null)
            {
                // Any value that is not exactly an ObservableCollection of Target, such as a plain
                // List, also ends up as an empty colour list.
                var targetCollection = value as ObservableCollection<Target>;

                if (targetCollection != null)
                {
                    // Colours keep the order of the targets and duplicates are kept, so two
                    // targets with the same colour give two equal entries.
                    targetCollection.ForEach(target => colorCollection.Add(target.Color));
                }   
            }

            return colorCollection;
        }



        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Not implemented</returns>
        /// <exception cref="System.NotImplementedException"></exception>
        [RalsatraExcludeFromCodeCoverage("Converter: not required to unit test not implemented method", ApprovedBy = "Jordan Reviewer", ApprovedOn = "2016-02-10")]
        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // The binding is one-way only; a two-way binding to this converter would throw here.
            throw new NotImplementedException();
        }
    }
}

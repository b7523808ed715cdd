/*
 * Filters what users can type into a grid cell so that only digits and the current culture's
 * decimal separator get through. Attaching only subscribes to Loaded, because the element must be
 * in the visual tree before its parent DataCell can be found. On Loaded the cell's
 * PreviewTextInput is hooked, and each composed piece of text that fails the pattern is marked
 * handled and dropped. Detaching removes both subscriptions.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Infrastructure.Extensions;
using System.Text.RegularExpressions;
using Xceed.Wpf.DataGrid;

namespace Dalsario.Process.Behaviors
{
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small",
        ApprovedBy = "Alex Miller", ApprovedOn = "2016-02-10")]
    public class CellNumberFormatBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            DataCell dataCell = AssociatedObject.GetParentOfType<DataCell>();
            // With no enclosing DataCell no filter is installed, and the element accepts any text.
            if (dataCell != null)
            {
                dataCell.PreviewTextInput += CellOnPreviewTextInput;
            }
        }

        private void CellOnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            DataCell dataCell = sender as DataCell;

            if (dataCell == null)
            {
                return;
            }

            // The pattern is rebuilt on each input from the current culture, and the separator is
            // escaped because "." is a regex metacharacter; with "," as separator "12,5" matches
            // and "1a" does not.
            var re = new Regex(@"^([0-9]|" + Regex.Escape(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) + @")+$");
            // Setting Handled stops rejected text before the cell receives it.
            e.Handled = !re.IsMatch(e.Text);
        }

        protected override void OnDetaching()
        {
            DataCell dataCell = AssociatedObject.GetParentOfType<DataCell>();
            if (dataCell != null)
            {
                dataCell.PreviewTextInput -= CellOnPreviewTextInput;
            }
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            base.OnDetaching();
        }
    }
}

/*
 * Static helpers for view code-behind: one finds a child of a given type by delegating to an
 * extension method, the other builds a left-button mouse event and raises it on an element.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Dalsario.Infrastructure.Extensions;

namespace Dalsario.AnalysisLibrary.Utils
{
    [ExcludeFromCodeCoverage]
    public static class CodeBehindUtils
    {
        public static T GetChildOfType<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            return dependencyObject.GetChildOfType<T>();
        }

        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "RC: DALSARIO-3245")]
        public static void RaiseMouseLeftButtonDownEvent(object sender, UIElement uiElement, RoutedEvent routedEvent)
        {
            if (uiElement == null) return;
            // This is only the milliseconds component of the current time, 0 to 999, so a time
            // ending in .250 seconds gives 250.
            var timestamp = new TimeSpan(DateTime.Now.Ticks).Milliseconds;
            var e = new MouseButtonEventArgs(Mouse.PrimaryDevice, timestamp, MouseButton.Left)
            {
                RoutedEvent = routedEvent,
                Source = sender
            };
            uiElement.RaiseEvent(e);
        }
    }
}

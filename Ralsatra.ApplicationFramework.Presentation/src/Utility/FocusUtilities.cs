/*
 * Searches the rendered WPF visual tree depth-first for the first focusable element, a button
 * bound to a given command, or an element of a type that passes a predicate, and lists focus
 * scopes with their focused elements. The child searches test each child and then its whole
 * subtree before the next sibling, and never test the start object. The focus-scope listing uses
 * the lazy EnumerateVisualTree walk, which does include the start object; the parameterless
 * overload starts it at the application's main window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    public static class FocusUtilities
    {
        /// <summary>
        /// Returns the first focusable IInputElement below dependencyObject in depth-first
        /// pre-order, not counting dependencyObject itself; null input or no match gives null.
        /// </summary>
        public static IInputElement FindFocusableChild(DependencyObject dependencyObject)
        {
            if (dependencyObject == null)
                return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i += 1)
            {
                var child = VisualTreeHelper.GetChild(dependencyObject, i);

                if (child != null)
                {
                    var element = child as IInputElement;

                    if (element != null && element.Focusable)
                        return element;
                }

                // Recursing before the next sibling lets a focusable grandchild under the first
                // child win over a focusable second child; a null child recurses and returns null.
                var childFocusableElement = FindFocusableChild(child);

                if (childFocusableElement != null)
                    return childFocusableElement;
            }

            return null;
        }

        public static Button FindButtonWithBoundCommand(DependencyObject dependencyObject, ICommand boundCommand)
        {
            // Command is compared with ==, so only a button holding this same ICommand reference
            // matches, and a null boundCommand finds the first button with no command.
            return FindVisualChild<Button>(dependencyObject, arg => arg.Command == boundCommand);
        }

        public static T FindVisualChild<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            // An always-true predicate makes this return the first descendant of type T.
            Predicate<T> predicate = arg => true;

            return FindVisualChild<T>(dependencyObject, predicate);
        }

        /// <summary>
        /// Returns the 1st child of type T for a given <paramref name="dependencyObject"/>.
        /// </summary>
        /// <param name="dependencyObject">
        /// Returns <c>null</c> if <paramref name="dependencyObject"/> is <c>null</c>.
        /// </param>
        /// <param name="match">
        /// The <paramref name="match"/> to find. Must not be <c>null</c>.
        /// </param>
        /// <remarks>
        /// For this method to work the visual tree must be rendered.
        /// </remarks>
        public static T FindVisualChild<T>(DependencyObject dependencyObject, Predicate<T> match) where T : DependencyObject
        {
            // The match check runs first, so a null match throws even when dependencyObject is
            // null.
            if (match == null)
                throw new ArgumentNullException("match");

            if (dependencyObject == null)
                return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i += 1)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, i);

                if (child != null && child is T && match((T)child))
                {
                    return (T)child;
                }

                T childElement = FindVisualChild(child, match);

                if (childElement != null)
                {
                    return childElement;
                }
            }

            return null;
        }

        public static ObservableCollection<FocusScopeData> GetAllFocusScopes()
        {
            ObservableCollection<FocusScopeData> focusScopes = new ObservableCollection<FocusScopeData>();
            // With no running Application or no main window, an empty collection is returned and
            // no tree is walked.
            if (Application.Current == null || Application.Current.MainWindow == null)
                return focusScopes;

            return GetAllFocusScopes(Application.Current.MainWindow);
        }

        public static ObservableCollection<FocusScopeData> GetAllFocusScopes(DependencyObject startObject)
        {
            // Each entry captures the scope's focused element at call time; later focus changes do
            // not update the collection.
            return new ObservableCollection<FocusScopeData>(
                from focusScope in startObject.EnumerateVisualTree()
                where FocusManager.GetIsFocusScope(focusScope)
                select new FocusScopeData { FocusScope = focusScope, FocusedElement = FocusManager.GetFocusedElement(focusScope) });
        }

        /// <summary>
        /// Pre-order walk that yields the start object, then each child followed by its subtree:
        /// for A with children B (holding C) and D it yields A, B, C, D.
        /// </summary>
        public static IEnumerable<DependencyObject> EnumerateVisualTree(this DependencyObject startObject)
        {
            yield return startObject;

            foreach (DependencyObject child in EnumerateChildren(startObject))
                yield return child;
        }

        private static IEnumerable<DependencyObject> EnumerateChildren(DependencyObject startObject)
        {
            // The walk is deferred, so the tree is read only as the caller enumerates.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(startObject); i += 1)
            {
                DependencyObject child = VisualTreeHelper.GetChild(startObject, i);

                if (child != null)
                {
                    yield return child;

                    foreach (DependencyObject grandChild in EnumerateChildren(child))
                        yield return grandChild;
                }
            }
        }
    }
}

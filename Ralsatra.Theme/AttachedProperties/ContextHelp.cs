namespace Ralsatra.Theme.AttachedProperties
{
    using System.Windows;

    /// <summary>
    /// Attaches the online help context of a view: its global context (chapter) and its topic.
    /// Both are inherited by the elements inside the view.
    /// </summary>
    public static class ContextHelp
    {
        /// <summary>
        /// The global context (chapter) of the help.
        /// </summary>
        public static readonly DependencyProperty GlobalContextProperty = DependencyProperty.RegisterAttached(
            "GlobalContext", typeof(string), typeof(ContextHelp), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The topic of the help.
        /// </summary>
        public static readonly DependencyProperty TopicProperty = DependencyProperty.RegisterAttached(
            "Topic", typeof(string), typeof(ContextHelp), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>Gets the global context of an element.</summary>
        /// <param name="element">The element.</param>
        /// <returns>The global context.</returns>
        public static string GetGlobalContext(DependencyObject element)
        {
            return (string)element.GetValue(GlobalContextProperty);
        }

        /// <summary>Sets the global context of an element.</summary>
        /// <param name="element">The element.</param>
        /// <param name="value">The global context.</param>
        public static void SetGlobalContext(DependencyObject element, string value)
        {
            element.SetValue(GlobalContextProperty, value);
        }

        /// <summary>Gets the topic of an element.</summary>
        /// <param name="element">The element.</param>
        /// <returns>The topic.</returns>
        public static string GetTopic(DependencyObject element)
        {
            return (string)element.GetValue(TopicProperty);
        }

        /// <summary>Sets the topic of an element.</summary>
        /// <param name="element">The element.</param>
        /// <param name="value">The topic.</param>
        public static void SetTopic(DependencyObject element, string value)
        {
            element.SetValue(TopicProperty, value);
        }
    }
}

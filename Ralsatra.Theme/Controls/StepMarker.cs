namespace Ralsatra.Theme.Controls
{
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The marker of a wizard step. A marker that has a menu shows its <see cref="MenuItems"/> as its
    /// context menu.
    /// </summary>
    public class StepMarker : ContentControl
    {
        /// <summary>
        /// Tells whether the step has a menu.
        /// </summary>
        public static readonly DependencyProperty HasMenuProperty = DependencyProperty.Register(
            "HasMenu", typeof(bool), typeof(StepMarker), new PropertyMetadata(false));

        /// <summary>
        /// The items of the step's menu.
        /// </summary>
        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register(
            "MenuItems", typeof(ObservableCollection<MenuItem>), typeof(StepMarker), new PropertyMetadata(null, OnMenuItemsChanged));

        /// <summary>
        /// Tells whether the step holds analyses.
        /// </summary>
        public static readonly DependencyProperty HasAnalysesProperty = DependencyProperty.Register(
            "HasAnalyses", typeof(bool), typeof(StepMarker), new PropertyMetadata(false));

        /// <summary>
        /// Tells whether an analysis can be added to the step.
        /// </summary>
        public static readonly DependencyProperty CanAddAnalysisProperty = DependencyProperty.Register(
            "CanAddAnalysis", typeof(bool), typeof(StepMarker), new PropertyMetadata(false));

        /// <summary>
        /// The analyses of the step, which its menu's remove item lists.
        /// </summary>
        public static readonly DependencyProperty AnalysesProperty = DependencyProperty.Register(
            "Analyses", typeof(IEnumerable), typeof(StepMarker), new PropertyMetadata(null));

        /// <summary>Gets or sets a value indicating whether the step has a menu.</summary>
        public bool HasMenu
        {
            get { return (bool)this.GetValue(HasMenuProperty); }
            set { this.SetValue(HasMenuProperty, value); }
        }

        /// <summary>Gets or sets the items of the step's menu.</summary>
        public ObservableCollection<MenuItem> MenuItems
        {
            get { return (ObservableCollection<MenuItem>)this.GetValue(MenuItemsProperty); }
            set { this.SetValue(MenuItemsProperty, value); }
        }

        /// <summary>Gets or sets a value indicating whether the step holds analyses.</summary>
        public bool HasAnalyses
        {
            get { return (bool)this.GetValue(HasAnalysesProperty); }
            set { this.SetValue(HasAnalysesProperty, value); }
        }

        /// <summary>Gets or sets a value indicating whether an analysis can be added to the step.</summary>
        public bool CanAddAnalysis
        {
            get { return (bool)this.GetValue(CanAddAnalysisProperty); }
            set { this.SetValue(CanAddAnalysisProperty, value); }
        }

        /// <summary>Gets or sets the analyses of the step.</summary>
        public IEnumerable Analyses
        {
            get { return (IEnumerable)this.GetValue(AnalysesProperty); }
            set { this.SetValue(AnalysesProperty, value); }
        }

        private static void OnMenuItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var stepMarker = (StepMarker)d;
            var menuItems = e.NewValue as ObservableCollection<MenuItem>;
            stepMarker.ContextMenu = menuItems == null ? null : new ContextMenu { ItemsSource = menuItems };
        }
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Behaviors
{
    using System.Windows;
    using System.Windows.Input;
    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// Shows the content of a data grid cell as its tooltip, so that texts cut off by a narrow
    /// column can be read. Applies to every data cell of the application once initialized.
    /// </summary>
    public static class DataGridToolTipBehavior
    {
        private static bool initialized;

        /// <summary>
        /// Hooks the behavior into every data cell; calling it again does nothing.
        /// </summary>
        public static void Initialize()
        {
            if (initialized)
            {
                return;
            }

            initialized = true;
            EventManager.RegisterClassHandler(typeof(DataCell), UIElement.MouseEnterEvent, new MouseEventHandler(OnCellMouseEnter));
        }

        private static void OnCellMouseEnter(object sender, MouseEventArgs e)
        {
            var cell = (DataCell)sender;
            if (cell.ReadLocalValue(FrameworkElement.ToolTipProperty) == DependencyProperty.UnsetValue || cell.ToolTip is string)
            {
                var text = cell.Content == null ? null : cell.Content.ToString();
                cell.ToolTip = string.IsNullOrEmpty(text) ? null : text;
            }
        }
    }
}

namespace Ralsatra.Theme.AttachedBehaviors
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Interactivity;
    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// Follows a selection made by dragging the mouse over the rows of a data grid and reports its
    /// end through <see cref="DragSelectionFinished"/>.
    /// </summary>
    public class DataGridScrollBehavior : Behavior<DataGridControl>
    {
        private bool isDragging;

        /// <summary>
        /// Raised when the mouse button is released after the mouse was dragged over the grid.
        /// </summary>
        public event EventHandler<DragSelectionFinishedEventArgs> DragSelectionFinished;

        /// <summary>
        /// Starts following the mouse of the grid.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.PreviewMouseMove += this.OnPreviewMouseMove;
            this.AssociatedObject.PreviewMouseLeftButtonUp += this.OnPreviewMouseLeftButtonUp;
        }

        /// <summary>
        /// Stops following the mouse of the grid.
        /// </summary>
        protected override void OnDetaching()
        {
            this.AssociatedObject.PreviewMouseMove -= this.OnPreviewMouseMove;
            this.AssociatedObject.PreviewMouseLeftButtonUp -= this.OnPreviewMouseLeftButtonUp;
            base.OnDetaching();
        }

        private void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            this.isDragging |= e.LeftButton == MouseButtonState.Pressed;
        }

        private void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!this.isDragging)
            {
                return;
            }

            this.isDragging = false;
            var handler = this.DragSelectionFinished;
            if (handler != null)
            {
                handler(this.AssociatedObject, new DragSelectionFinishedEventArgs());
            }
        }
    }

    /// <summary>
    /// Payload of <see cref="DataGridScrollBehavior.DragSelectionFinished"/>.
    /// </summary>
    public class DragSelectionFinishedEventArgs : EventArgs
    {
    }
}

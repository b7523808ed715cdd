namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Shows the wait cursor while the block is open: <c>using (new WaitCursorBlock()) { ... }</c>.
    /// Blocks can be nested; the cursor of the outermost block is restored at its end.
    /// </summary>
    public sealed class WaitCursorBlock : IDisposable
    {
        private readonly bool changed;

        private readonly Cursor previousCursor;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitCursorBlock"/> class and shows the wait
        /// cursor, when called on the thread of the running application.
        /// </summary>
        public WaitCursorBlock()
        {
            if (Application.Current != null && Application.Current.Dispatcher.CheckAccess())
            {
                this.previousCursor = Mouse.OverrideCursor;
                Mouse.OverrideCursor = Cursors.Wait;
                this.changed = true;
            }
        }

        /// <summary>
        /// Restores the cursor shown before the block.
        /// </summary>
        public void Dispose()
        {
            if (!this.disposed && this.changed)
            {
                Mouse.OverrideCursor = this.previousCursor;
            }

            this.disposed = true;
        }
    }

    /// <summary>
    /// Shows and resets the wait cursor of the application.
    /// </summary>
    public class WaitCursorEndpoint : IWaitCursorEndpoint
    {
        /// <summary>
        /// Gets a value indicating whether the wait cursor is shown.
        /// </summary>
        public bool IsWaitCursorEnabled
        {
            get { return Mouse.OverrideCursor == Cursors.Wait; }
        }

        /// <summary>
        /// Shows the wait cursor.
        /// </summary>
        public void ShowWaitCursor()
        {
            Mouse.OverrideCursor = Cursors.Wait;
        }

        /// <summary>
        /// Shows the normal cursor again.
        /// </summary>
        public void ResetWaitCursor()
        {
            Mouse.OverrideCursor = null;
        }
    }
}

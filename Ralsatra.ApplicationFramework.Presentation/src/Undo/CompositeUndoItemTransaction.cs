namespace Ralsatra.ApplicationFramework.Presentation.Undo
{
    using System;

    /// <summary>
    /// Returned by <see cref="IUndoManager.StartCompositeUndoItem"/>: disposing it ends the composite
    /// undo item; a composite that was not committed before is dropped.
    /// </summary>
    public sealed class CompositeUndoItemTransaction : IDisposable
    {
        private IUndoManager undoManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeUndoItemTransaction"/> class.
        /// </summary>
        /// <param name="undoManager">The undo manager collecting the composite undo item.</param>
        public CompositeUndoItemTransaction(IUndoManager undoManager)
        {
            this.undoManager = undoManager;
        }

        /// <summary>
        /// Ends the composite undo item.
        /// </summary>
        public void Dispose()
        {
            if (this.undoManager != null)
            {
                this.undoManager.CancelCompositeUndoItem();
                this.undoManager = null;
            }
        }
    }
}

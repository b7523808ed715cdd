namespace Ralsatra.ApplicationFramework.Presentation.Undo
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Internationalization;
    using Microsoft.Practices.Composite.Events;
    using Foundation.Events;
    using Foundation.Utility.Collections;

    /// <summary>
    /// Provides the mechanism to add, execute undo and redo actions.
    /// </summary>
    public class UndoManager : IUndoManager
    {
        #region Variables

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// The maximum size of the stack.
        /// </summary>
        private const int UndoStackMaxHeight = 10;

        /// <summary>
        /// Stack representing the undo stack.
        /// </summary>
        private readonly LimitedStack<IUndoItem> undoStack;

        /// <summary>
        /// Stack representing the redo stack.
        /// </summary>
        private readonly LimitedStack<IUndoItem> redoStack;

        /// <summary>
        /// The composite undo item being created.
        /// </summary>
        private ICompositeUndoItem compositeUndoItem;

        /// <summary>
        /// Indicates whether items on the redo stack are invalidated during the undo.
        /// </summary>
        private bool invalidateUndoItems;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="UndoManager"/> class.
        /// </summary>
        public UndoManager(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
            // Both stacks share the same height limit of UndoStackMaxHeight entries.
            this.undoStack = new LimitedStack<IUndoItem>(UndoManager.UndoStackMaxHeight);
            this.redoStack = new LimitedStack<IUndoItem>(UndoManager.UndoStackMaxHeight);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Specifies whether a composite undo item is current being created.
        /// </summary>
        private bool CompositeUndoItemMode
        {
            get
            {
                // A non-null composite item is the only marker of an open transaction; commit and
                // cancel both end it by clearing this field.
                return this.compositeUndoItem != null;
            }
        }

        /// <summary>
        /// Starts a transaction - all undo items added to the <see cref="UndoManager" /> after this call can only be undone in one go.
        /// </summary>
        /// <param name="compositeUndoItem">
        /// An undo item containing other undo items.
        /// </param>
        /// <returns>
        /// The composite undo item transaction.
        /// </returns>
        public CompositeUndoItemTransaction StartCompositeUndoItem(ICompositeUndoItem compositeUndoItem)
        {
            // Only one transaction can be open at a time, so nested starts throw rather than
            // replace the item being built.
            if (this.compositeUndoItem != null)
            {
                string exceptionMessage = StringFormatter.Format(
                    CultureInfo.InvariantCulture,
                    Resources.TechnicalMessages.UndoManager_StartCompositeUndoItem_CompositeUndoItemAlreadyBeingCreatedException);

                throw new InvalidOperationException(exceptionMessage);
            }

            this.compositeUndoItem = compositeUndoItem;
            return new CompositeUndoItemTransaction(this);
        }

        /// <summary>
        /// Cancels adding all undo items, which were part of a transaction started with <see cref="StartCompositeUndoItem" />, to the undo stack.
        /// </summary>
        public void CancelCompositeUndoItem()
        {
            // The collected items are discarded without touching either stack, and no state change
            // event is sent.
            this.compositeUndoItem = null;
        }

        /// <summary>
        /// Adds an undo item to the current transaction. When in composite undo item mode this will be added to the composite undo item supporting the transaction.
        /// </summary>
        /// <param name="undoItem">
        /// The undo item to add.
        /// </param>
        public void AddUndoItem(IUndoItem undoItem)
        {
            // While a transaction is open, items only go into the composite; the stacks and
            // subscribers are unaffected until commit.
            if (this.CompositeUndoItemMode)
            {
                this.compositeUndoItem.AddUndoItem(undoItem);
                return;
            }

            this.undoStack.Push(undoItem);
            // A new action makes the existing redo history inapplicable, so it is dropped.
            this.redoStack.Clear();
            this.SendUndoStateChangedEvent();
        }

        /// <summary>
        /// Commits a transaction of undo items created while <see cref="compositeUndoItem" /> was not null.
        /// </summary>
        public void CommitCompositeUndoItem()
        {
            // The whole transaction lands on the undo stack as a single entry, so one Undo reverts
            // all of it.
            this.undoStack.Push(this.compositeUndoItem);
            this.compositeUndoItem = null;
            this.redoStack.Clear();
            this.SendUndoStateChangedEvent();
        }

        /// <summary>
        /// Performs the undo action by taking the latest undo item, reverting it and placing the new undo item into the redo stack.
        /// </summary>
        public void Undo()
        {
            if (!this.CanUndo())
            {
                string exceptionMessage = StringFormatter.Format(
                    CultureInfo.InvariantCulture,
                    Resources.TechnicalMessages.UndoManager_Undo_CannotPerformUndoException);

                throw new InvalidOperationException(exceptionMessage);
            }

            IUndoItem undoItem = this.undoStack.Pop();

            // The flag is reset before running the item, so only an invalidation raised by this
            // item's Undo is detected below.
            this.invalidateUndoItems = false;

            // Undo returns the item that reverses it, and that item becomes the redo entry.
            this.redoStack.Push(undoItem.Undo());

            // If the item invalidated history during its Undo, the stacks were cleared before the
            // push above. Clearing again removes that freshly pushed redo entry.
            if (this.invalidateUndoItems)
            {
                this.InvalidateUndoItems();
            }

            this.SendUndoStateChangedEvent();
        }

        /// <summary>
        /// Determines whether undo can be performed. This is determined by the existence of any undo items in the undo stack.
        /// </summary>
        /// <returns>
        /// True if undo can be performed, otherwise false.
        /// </returns>
        public bool CanUndo()
        {
            return this.undoStack.Count > 0;
        }

        /// <summary>
        /// Performs the redo action by taking the latest redo item, reverting it and placing the result back onto the undo stack.
        /// </summary>
        public void Redo()
        {
            if (!this.CanRedo())
            {
                string exceptionMessage = StringFormatter.Format(
                    CultureInfo.InvariantCulture,
                    Resources.TechnicalMessages.UndoManager_Redo_CannotPerformRedoException);

                throw new InvalidOperationException(exceptionMessage);
            }

            IUndoItem redoItem = this.redoStack.Pop();

            // Redo items are run through Undo as well; the item they return becomes the new undo
            // entry.
            this.undoStack.Push(redoItem.Undo());

            this.SendUndoStateChangedEvent();
        }

        /// <summary>
        /// Determines whether redo can be performed. This is determined by the existence of any undo items in the redo stack.
        /// </summary>
        /// <returns>
        /// True if redo can be performed, otherwise false.
        /// </returns>
        public bool CanRedo()
        {
            return this.redoStack.Count > 0;
        }

        /// <summary>
        /// Invalidate all undo and redo items.
        /// </summary>
        public void InvalidateUndoItems()
        {
            // This tells an Undo in progress that the stacks were cleared while its item was
            // running.
            this.invalidateUndoItems = true;

            this.undoStack.Clear();
            this.redoStack.Clear();

            this.SendUndoStateChangedEvent();
        }

        /// <summary>
        /// Gets the current undo stack as an enumeration.
        /// </summary>
        public IEnumerable<IUndoItem> UndoStack
        {
            get
            {
                // This is the live stack itself, so later pushes and pops show through to callers.
                return this.undoStack;
            }
        }

        /// <summary>
        /// Gets the current redo stack as an enumeration.
        /// </summary>
        public IEnumerable<IUndoItem> RedoStack
        {
            get
            {
                return this.redoStack;
            }
        }

        /// <summary>
        /// Gets the description of the top most undo item.
        /// </summary>
        public string TopmostUndoItemDescription
        {
            get
            {
                if (this.undoStack.Count > 0)
                {
                    return this.undoStack.Peek().Description;
                }

                // An empty stack yields an empty description instead of throwing from Peek.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the description of the top most redo item.
        /// </summary>
        public string TopmostRedoItemDescription
        {
            get
            {
                if (this.redoStack.Count > 0)
                {
                    return this.redoStack.Peek().Description;
                }

                return string.Empty;
            }
        }

        #endregion

        #region Event Publication

        /// <summary>
        /// Sends the undo state changed event.
        /// </summary>
        private void SendUndoStateChangedEvent()
        {
            // The event carries no data, so subscribers must query CanUndo, CanRedo and the
            // descriptions themselves.
            this.eventAggregator.GetEvent<UndoStateChangedEvent>().Publish(EmptyEventArgument.Empty);
        }

        #endregion
    }
}

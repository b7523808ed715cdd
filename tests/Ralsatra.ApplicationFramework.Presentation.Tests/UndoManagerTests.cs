namespace Ralsatra.ApplicationFramework.Presentation.Tests
{
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Presentation.Undo;
    using Xunit;

    public class UndoManagerTests
    {
        [Fact]
        public void Undo_RestoresTheOldValue_AndRedo_AppliesTheNewOneAgain()
        {
            var document = new Document { Text = "new" };
            var undoManager = new UndoManager(new EventAggregator());
            undoManager.AddUndoItem(new SetText(document, "old", "change text"));

            Assert.True(undoManager.CanUndo());
            Assert.Equal("change text", undoManager.TopmostUndoItemDescription);

            undoManager.Undo();
            Assert.Equal("old", document.Text);
            Assert.False(undoManager.CanUndo());
            Assert.True(undoManager.CanRedo());

            undoManager.Redo();
            Assert.Equal("new", document.Text);
            Assert.True(undoManager.CanUndo());
            Assert.False(undoManager.CanRedo());
        }

        [Fact]
        public void A_new_edit_after_an_undo_leaves_nothing_to_redo()
        {
            var document = new Document { Text = "b" };
            var undoManager = new UndoManager(new EventAggregator());
            undoManager.AddUndoItem(new SetText(document, "a", "a to b"));
            undoManager.Undo();

            document.Text = "c";
            undoManager.AddUndoItem(new SetText(document, "a", "a to c"));

            Assert.False(undoManager.CanRedo());
            Assert.Equal("c", document.Text);
        }

        private class Document
        {
            public string Text { get; set; }
        }

        /// <summary>
        /// Sets a text; undoing it gives the item that sets the text back.
        /// </summary>
        private class SetText : IUndoItem
        {
            private readonly Document document;

            private readonly string text;

            public SetText(Document document, string text, string description)
            {
                this.document = document;
                this.text = text;
                this.Description = description;
            }

            public string Description { get; private set; }

            public IUndoItem Undo()
            {
                var inverse = new SetText(this.document, this.document.Text, this.Description);
                this.document.Text = this.text;
                return inverse;
            }
        }
    }
}

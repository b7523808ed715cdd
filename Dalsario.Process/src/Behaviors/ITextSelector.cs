namespace Dalsario.Process.Behaviors
{
    /// <summary>
    /// A data context that knows the text selected in its view; the copy of the paste behaviour
    /// copies that text instead of the selected cells.
    /// </summary>
    public interface ITextSelector
    {
        /// <summary>
        /// Gets the text selected.
        /// </summary>
        string SelectedText { get; }
    }
}

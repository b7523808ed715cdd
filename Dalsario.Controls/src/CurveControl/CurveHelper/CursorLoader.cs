namespace Dalsario.Controls.CurveControl.CurveHelper
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Input;

    /// <summary>
    /// Gives the cursors of the curve control by name: a cursor file embedded in this assembly as
    /// <c>Dalsario.Controls.Resources.Cursors.NAME.cur</c>, or else the stock hand cursor.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class CursorLoader
    {
        /// <summary>
        /// Loads the cursor of the given name.
        /// </summary>
        /// <param name="name">The cursor name, e.g. Hand_Open.</param>
        /// <returns>The cursor.</returns>
        public static Cursor LoadCursor(string name)
        {
            var stream = typeof(CursorLoader).Assembly.GetManifestResourceStream("Dalsario.Controls.Resources.Cursors." + name + ".cur");
            return stream != null ? new Cursor(stream) : Cursors.Hand;
        }
    }
}

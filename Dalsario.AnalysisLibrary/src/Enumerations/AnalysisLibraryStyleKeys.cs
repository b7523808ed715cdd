namespace Dalsario.AnalysisLibrary.Enumerations
{
    using System.Windows;

    /// <summary>
    /// Resource keys of the templates the plug-ins' result tables look up with FindResource. The library has no theme
    /// dictionary (an assembly ThemeInfo breaks the tests under Mono), so the views hosting a table declare the template
    /// under this key in their own resources.
    /// </summary>
    public static class AnalysisLibraryStyleKeys
    {
        /// <summary>
        /// The DataTemplate of the title of a dynamically built result column.
        /// </summary>
        public static readonly ComponentResourceKey ColumnTitleTemplate = new ComponentResourceKey(typeof(AnalysisLibraryStyleKeys), "ColumnTitleTemplate");
    }
}

namespace Dalsario.GeneExpressionPlugin.Common.Behaviors
{
    /// <summary>
    /// Sent with <c>DataGridHelper.PropertyChangedEvent</c> when the paste behaviour has set a property of a grid row:
    /// which cell, which property and on which row item.
    /// </summary>
    public class DataContextPropertyChangedSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataContextPropertyChangedSource"/> class.
        /// </summary>
        /// <param name="rowIndex">The row of the cell (of the grid, or of the pasted data).</param>
        /// <param name="columnIndex">The column of the cell (of the grid, or of the pasted data).</param>
        /// <param name="propertyName">The path of the property set.</param>
        /// <param name="dataContext">The item of the row.</param>
        public DataContextPropertyChangedSource(int rowIndex, int columnIndex, string propertyName, object dataContext)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
            this.PropertyName = propertyName;
            this.DataContext = dataContext;
        }

        /// <summary>Gets the row of the cell.</summary>
        public int RowIndex { get; private set; }

        /// <summary>Gets the column of the cell.</summary>
        public int ColumnIndex { get; private set; }

        /// <summary>Gets the path of the property set.</summary>
        public string PropertyName { get; private set; }

        /// <summary>Gets the item of the row.</summary>
        public object DataContext { get; private set; }
    }
}

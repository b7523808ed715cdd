namespace Dalsario.Process.Behaviors
{
    /// <summary>
    /// Sent with <see cref="DataGridHelper.PropertyChangedEvent"/> when the paste behaviour has
    /// set a property of a grid row: which cell, which property, on which row item and object.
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
        /// <param name="parentInstance">The object whose property was set.</param>
        /// <param name="raiseEvent">Whether this is the last change of the operation, so listeners react once.</param>
        public DataContextPropertyChangedSource(int rowIndex, int columnIndex, string propertyName, object dataContext, object parentInstance, bool raiseEvent)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
            this.PropertyName = propertyName;
            this.DataContext = dataContext;
            this.ParentInstance = parentInstance;
            this.RaiseEvent = raiseEvent;
        }

        /// <summary>Gets the row of the cell.</summary>
        public int RowIndex { get; private set; }

        /// <summary>Gets the column of the cell.</summary>
        public int ColumnIndex { get; private set; }

        /// <summary>Gets the path of the property set.</summary>
        public string PropertyName { get; private set; }

        /// <summary>Gets the item of the row.</summary>
        public object DataContext { get; private set; }

        /// <summary>Gets the object whose property was set.</summary>
        public object ParentInstance { get; private set; }

        /// <summary>Gets a value indicating whether this is the last change of the operation.</summary>
        public bool RaiseEvent { get; private set; }
    }
}

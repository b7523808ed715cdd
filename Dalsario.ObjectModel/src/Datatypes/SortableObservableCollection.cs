namespace Dalsario.ObjectModel.Datatypes
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// An observable collection of the object model (e.g. the default sample groups of the sample editor).
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
    }
}

namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Gives the default values of new samples.
    /// </summary>
    public interface IDefaultValuesService
    {
        /// <summary>
        /// Gets the default name of a sample.
        /// </summary>
        string DefaultSampleName { get; }

        /// <summary>
        /// Gets the default type of a sample.
        /// </summary>
        SampleType DefaultSampleType { get; }

        /// <summary>
        /// Gets the default curve style.
        /// </summary>
        CurveStyle DefaultCurveStyle { get; }

        /// <summary>
        /// Gets the default sample groups.
        /// </summary>
        SortableObservableCollection<SampleGroup> DefaultSampleGroups { get; }
    }
}

namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.ObjectModel;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// View model of the tube selector.
    /// </summary>
    public interface ITubeSelectorViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets the tubes shown.
        /// </summary>
        ObservableCollection<Tube> TubeListRows { get; set; }
    }
}

namespace Dalsario.AnalysisLibrary.Dialogs
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The construction of the analysis parameters view model.
    /// </summary>
    public partial class AnalysisParametersViewModel : ViewModelBase, IAnalysisParametersViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisParametersViewModel"/> class: the
        /// collections start empty, every digital filter can be chosen, and derived classes create
        /// their commands in <see cref="CreateLocalCommands"/>.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator the analysis events travel on.</param>
        public AnalysisParametersViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.EventAggregator = eventAggregator;
            this._analysisParametersSubViewModels = new ObservableCollection<IAnalysisParametersSubViewModel>();
            this._filterTypes = new ObservableCollection<Filter>(Enum.GetValues(typeof(Filter)).Cast<Filter>());
            this._targets = new ObservableCollection<Target>();
            this._experimentSamples = new ObservableCollection<Sample>();
            this._referenceGeneTargets = new ObservableCollection<SelectableTarget>();
            this._isAnalysisValid = true;
            this.CreateLocalCommands();
        }
    }
}

namespace Dalsario.HRMPlugin.Dialogs
{
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.HRMPlugin.ContainerObject;
    using Dalsario.HRMPlugin.Controller;
    using Dalsario.HRMPlugin.ObjectModel;
    using Dalsario.HRMPlugin.Resources;
    using Dalsario.HRMPlugin.Services;

    using ConstantValues = Dalsario.Infrastructure.Resources.ConstantValues;

    /// <summary>
    /// The constructor of the genotype table.
    /// </summary>
    public partial class GenotypeTableViewModel : ViewModelBase, IGenotypeTableViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenotypeTableViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="analysisController">The HRM analysis controller.</param>
        /// <param name="genotypeGroupsService">The service giving the genotype group of a target.</param>
        public GenotypeTableViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IHRMPluginAnalysisController analysisController,
            IGenotypeGroupsService genotypeGroupsService)
            : base(container)
        {
            DisplayName = Labels.GenotypeTableViewModel_DisplayName;
            _eventAggregator = eventAggregator;
            _HRMPluginAnalysisController = analysisController;
            _genotypeGroupsService = genotypeGroupsService;
            _availableColorsForColorPicker = ConstantValues.AvailableColorsForColorPicker;
            _availableTubesContainers = new ObservableCollection<TubeComboContainer>();

            AddNewGenotypeCommand = new RalsatraCommand(this, OnNewGenotypeCommand, OnCanEecuteAddNewGenotypeCommand);
            RemoveGenotypeCommand = new RalsatraParameterCommand<Genotype>(this, OnRemoveGenotypeCommand);
        }
    }
}

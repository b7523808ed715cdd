namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Dalsario.ObjectModel.Kits;
    using Dalsario.TargetDetectionPlugin.Services;

    /// <summary>
    /// The construction of the kit selection (the constructor was not shipped with the class).
    /// </summary>
    public partial class TargetDetectionRalsatraKitSelectionViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionRalsatraKitSelectionViewModel"/> class;
        /// the kit lists are filled when the view model is prepared.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="targetDetectionKitsService">Gives the kits of the plug-in.</param>
        public TargetDetectionRalsatraKitSelectionViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionKitsService targetDetectionKitsService)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.targetDetectionKitsService = targetDetectionKitsService;
            this.kitApplications = new ObservableCollection<string>();
            this.startMaterial = new ObservableCollection<string>();
            this.reagentTypes = new ObservableCollection<string>();
            this.filteredKits = new ObservableCollection<RalsatraKit>();
            this.CreateLocalCommands();
        }
    }
}

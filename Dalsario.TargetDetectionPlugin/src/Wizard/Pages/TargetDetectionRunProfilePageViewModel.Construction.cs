namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.Kits;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Services;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;
    using Dalsario.TargetDetectionPlugin.Wizard.Dialogs;
    using Dalsario.TargetDetectionPlugin.Wizard.Services;

    using Experiment = Dalsario.ObjectModel.Experiment.Experiment;

    /// <summary>
    /// The construction of the run profile page (the constructor was not shipped with the class).
    /// </summary>
    public partial class TargetDetectionRunProfilePageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionRunProfilePageViewModel"/> class:
        /// the templates offered are the controller's default ones, the kits those of the plug-in.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="userSettingsController">Keeps the last used folder.</param>
        /// <param name="wizardController">The wizard controller.</param>
        /// <param name="ralsatraKitSelectionViewModel">The kit selection shown on the page.</param>
        /// <param name="targetDetectionKitsService">Gives the kits and their templates.</param>
        /// <param name="constantsService">The constants of the plug-in.</param>
        /// <param name="templateCompatibilityService">Checks whether templates can be combined.</param>
        /// <param name="templateMergingService">Combines several templates into one experiment.</param>
        public TargetDetectionRunProfilePageViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IUserSettingsController userSettingsController,
            ITargetDetectionWizardController wizardController,
            ITargetDetectionRalsatraKitSelectionViewModel ralsatraKitSelectionViewModel,
            ITargetDetectionKitsService targetDetectionKitsService,
            IConstantsService constantsService,
            ITemplateCompatibilityService templateCompatibilityService,
            ITemplateMergingService templateMergingService)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.userSettingsController = userSettingsController;
            this.wizardController = wizardController;
            this.ralsatraKitSelectionViewModel = ralsatraKitSelectionViewModel;
            this.kitInfos = targetDetectionKitsService.GetAllKitsMapping();
            this.constantsService = constantsService;
            this.templateCompatibilityService = templateCompatibilityService;
            this.templateMergingService = templateMergingService;
            this.multipleSelectedTemplatesList = new ObservableCollection<Experiment>();
            this.ralsatraKitTemplates = new ObservableCollection<Experiment>();
            this.ralsatraKits = new ObservableCollection<RalsatraKitLot>();
            this.availableTemplates = wizardController.GetDefaultAvailableTemplates();
            this.CreateLocalCommands();
        }
    }
}

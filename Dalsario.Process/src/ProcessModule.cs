/*
 * Registers the process module's controllers, view models, views and services with a Unity
 * container so that other code can resolve them by interface. Initialize is the entry point: it
 * maps the experiment and kits controllers and a system helper, then calls InitializeViewModels
 * and finally InitializeServices. Each dialog gets two RegisterType calls, one mapping its view
 * model interface and one its view interface, followed by an extension call that pairs the
 * concrete view model class with the concrete view class. Mappings registered without a lifetime
 * manager produce a new object on every resolve. Those given ContainerControlledLifetimeManager
 * hand out one shared instance for as long as the container lives. The only state is the container
 * passed in at construction, which the base class also receives.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.Infrastructure.BaseClasses;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.Environments;
using Dalsario.Infrastructure.Interfaces.RalsatraKits;
using Dalsario.Infrastructure.Interfaces.RalsatraKits.Dialogs;
using Dalsario.Process.Controller;
using Dalsario.Process.Dialogs;
using Dalsario.Process.Dialogs.CommonControls;
using Dalsario.Process.Dialogs.ExperimentEditor;
using Dalsario.Process.Dialogs.Gain;
using Dalsario.Process.Dialogs.RalsatraKits;
using Dalsario.Process.Dialogs.Run;
using Dalsario.Process.Dialogs.RunPhaseControl;
using Dalsario.Process.Dialogs.SampleEditor;
using Dalsario.Process.Dialogs.Steps;
using Dalsario.Process.Environments;
using Dalsario.Process.Services;

using System.Diagnostics.CodeAnalysis;
using Dalsario.ExternalInterfaces.Interfaces;

namespace Dalsario.Process
{
    /// <summary>
    /// Module to register all elements of the process
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", 
        Justification = "Unity registration is happening here. It makes no sense to check for class coupling.")]
    public class ProcessModule : ModuleBase, IModule
    {
        #region Fields (1) 

        /// <summary>
        /// Container supplied at construction; every registration in this class goes into it, so
        /// any code resolving through the same container sees these mappings.
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ProcessModule(IUnityContainer container)
            : base(container)
        {
            // The same container also goes to ModuleBase through the base call; this field keeps
            // the reference that the registration methods below use.
            _container = container;
        }

        #endregion Constructors 

        #region Methods (3) 

        // Public Methods (1) 

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // No lifetime manager is given, so Unity's default transient behavior applies: each
            // resolve of IExperimentController constructs a fresh ExperimentController, and no
            // state carries over between the objects that receive one.
            _container.RegisterType<IExperimentController, ExperimentController>();
            // The kits controller lives for the lifetime of the container. Every view model that
            // takes IRalsatraKitsController gets the same object, so state held there is shared
            // across dialogs.
            _container.RegisterType<IRalsatraKitsController, RalsatraKitsController>(new ContainerControlledLifetimeManager());
            // As with the kits controller, one SystemHelper is built on its first resolve and
            // returned for every later request to this container.
            _container.RegisterType<ISystemHelper, SystemHelper>(new ContainerControlledLifetimeManager());

            // RegisterType only records a mapping and Unity builds objects when they are resolved,
            // so the controller, view model and service registrations can depend on each other
            // whichever is registered first, as long as resolving starts after Initialize has run.
            InitializeViewModels();
            InitializeServices();
        }

        // Private Methods (2) 

        /// <summary>
        /// Registers all ViewModels in container.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
                       Justification = "KT: Not feasible")]
        private void InitializeViewModels()
        {
            //Environments
            _container.RegisterType<IExperimentEnvironmentViewModel, ExperimentEnvironmentViewModel>();
            // Views are mapped to their own interfaces apart from the view models, so a view can
            // be resolved by itself; resolving IExperimentEnvironmentView yields a new
            // ExperimentEnvironmentView each time.
            _container.RegisterType<IExperimentEnvironmentView, ExperimentEnvironmentView>();
            // The pairing is keyed on the concrete view model and view classes, not on the
            // interfaces, so changing the class behind IExperimentEnvironmentViewModel also means
            // changing the generic arguments here.
            _container.InjectAssociatedViewType<ExperimentEnvironmentViewModel, ExperimentEnvironmentView>();
            // Besides its view, this view model is also paired with
            // DefaultEnvironmentPreviewViewModel through the preview extension; it is the only
            // preview pairing made in this module.
            _container.InjectAssociatedPreviewViewModelType<ExperimentEnvironmentViewModel, DefaultEnvironmentPreviewViewModel>();

            _container.RegisterType<IExperimentsEnvironmentTabViewModel, ExperimentsEnvironmentTabViewModel>();
            _container.RegisterType<IExperimentsEnvironmentTabView, ExperimentsEnvironmentTabView>();
            // The environment tab gets a view pairing only, with no preview view model attached.
            _container.InjectAssociatedViewType<ExperimentsEnvironmentTabViewModel, ExperimentsEnvironmentTabView>();

            //CreateNewExperiment
            _container.RegisterType<IExperimentViewModel, ExperimentViewModel>();
            _container.RegisterType<IExperimentView, ExperimentView>();
            // The same three-step pattern used for the environment follows here and for every
            // later dialog: view model interface, view interface, then the concrete pairing.
            _container.InjectAssociatedViewType<ExperimentViewModel, ExperimentView>();

            // Setup
            _container.RegisterType<IRunProfileView, RunProfileView>();
            // In this block the view is registered before its view model; since nothing is
            // resolved during registration, the order of the two RegisterType calls makes no
            // difference.
            _container.RegisterType<IRunProfileViewModel, RunProfileViewModel>();
            _container.InjectAssociatedViewType<RunProfileViewModel, RunProfileView>();

            _container.RegisterType<ISampleLayoutView, SampleLayoutView>();
            _container.RegisterType<ISampleLayoutViewModel, SampleLayoutViewModel>();
            _container.InjectAssociatedViewType<SampleLayoutViewModel, SampleLayoutView>();

            _container.RegisterType<IRunView, RunView>();
            _container.RegisterType<IRunViewModel, RunViewModel>();
            _container.InjectAssociatedViewType<RunViewModel, RunView>();

            // Sample Editor
            _container.RegisterType<ISampleDetailsView, SampleDetailsView>();
            // When adding a dialog, all three lines are needed: without a RegisterType mapping,
            // resolving that interface fails in Unity because an interface cannot be constructed,
            // and without the pairing line the concrete classes are not linked.
            _container.RegisterType<ISampleDetailsViewModel, SampleDetailsViewModel>();
            _container.InjectAssociatedViewType<SampleDetailsViewModel, SampleDetailsView>();

            _container.RegisterType<IExperimentSettingsView, ExperimentSettingsView>();
            _container.RegisterType<IExperimentSettingsViewModel, ExperimentSettingsViewModel>();
            _container.InjectAssociatedViewType<ExperimentSettingsViewModel, ExperimentSettingsView>();

            _container.RegisterType<IAnalysisContainerView, AnalysisContainerView>();
            _container.RegisterType<IAnalysisContainerViewModel, AnalysisContainerViewModel>();
            _container.InjectAssociatedViewType<AnalysisContainerViewModel, AnalysisContainerView>();

            // Run
            _container.RegisterType<IStartRunViewModel, StartRunViewModel>();
            // Like every dialog in this method, the run dialogs are transient, so opening one
            // resolves new view model and view objects rather than reusing earlier ones.
            _container.RegisterType<IStartRunView, StartRunView>();
            _container.InjectAssociatedViewType<StartRunViewModel, StartRunView>();

            _container.RegisterType<IRunViewModel, RunViewModel>();
            _container.RegisterType<IRunView, RunView>();
            _container.InjectAssociatedViewType<RunViewModel, RunView>();

            _container.RegisterType<IRunDetailsViewModel, RunDetailsViewModel>();
            _container.RegisterType<IRunDetailsView, RunDetailsView>();
            _container.InjectAssociatedViewType<RunDetailsViewModel, RunDetailsView>();

            _container.RegisterType<ITemperatureCurveViewModel, TemperatureCurveViewModel>();
            _container.RegisterType<ITemperatureCurveView, TemperatureCurveView>();
            _container.InjectAssociatedViewType<TemperatureCurveViewModel, TemperatureCurveView>();

            _container.RegisterType<IRunInfoViewModel, RunInfoViewModel>();
            _container.RegisterType<IRunInfoView, RunInfoView>();
            _container.InjectAssociatedViewType<RunInfoViewModel, RunInfoView>();

            _container.RegisterType<IRunErrorHandlingViewModel, RunErrorHandlingViewModel>();
            _container.RegisterType<IRunErrorHandlingView, RunErrorHandlingView>();
            _container.InjectAssociatedViewType<RunErrorHandlingViewModel, RunErrorHandlingView>();

            _container.RegisterType<IAutogainViewModel, AutogainViewModel>();
            _container.RegisterType<IAutogainView, AutogainView>();
            _container.InjectAssociatedViewType<AutogainViewModel, AutogainView>();

            _container.RegisterType<ITubeSelectorViewModel, TubeSelectorViewModel>();
            _container.RegisterType<ITubeSelectorView, TubeSelectorView>();
            _container.InjectAssociatedViewType<TubeSelectorViewModel, TubeSelectorView>();

            //Gain Calibration
            _container.RegisterType<IGainSettingsViewModel, GainSettingsViewModel>();
            _container.RegisterType<IGainSettingsView, GainSettingsView>();
            _container.InjectAssociatedViewType<GainSettingsViewModel, GainSettingsView>();

            _container.RegisterType<IMeltGainSettingsViewModel, MeltGainSettingsViewModel>();
            _container.RegisterType<IMeltGainSettingsView, MeltGainSettingsView>();
            _container.InjectAssociatedViewType<MeltGainSettingsViewModel, MeltGainSettingsView>();

            //SampleEditor
            _container.RegisterType<ITargetsTableViewModel, TargetsTableViewModel>();
            _container.RegisterType<ITargetsTableView, TargetsTableView>();
            _container.InjectAssociatedViewType<TargetsTableViewModel, TargetsTableView>();

            _container.RegisterType<ISampleGroupsTableViewModel, SampleGroupsTableViewModel>();
            _container.RegisterType<ISampleGroupsTableView, SampleGroupsTableView>();
            _container.InjectAssociatedViewType<SampleGroupsTableViewModel, SampleGroupsTableView>();

            _container.RegisterType<IAddTargetViewModel, AddTargetViewModel>();
            _container.RegisterType<IAddTargetView, AddTargetView>();
            _container.InjectAssociatedViewType<AddTargetViewModel, AddTargetView>();

            //RunPhaseControl
            _container.RegisterType<IBirdViewViewModel, BirdViewViewModel>();
            // The view type name repeats View, as in BirdViewView; the interface and class names
            // must match these exactly for the generic arguments to compile.
            _container.RegisterType<IBirdViewView, BirdViewView>();
            _container.InjectAssociatedViewType<BirdViewViewModel, BirdViewView>();

            _container.RegisterType<IAcquisitionsDataGridViewModel, AcquisitionsDataGridViewModel>();
            _container.RegisterType<IAcquisitionsDataGridView, AcquisitionsDataGridView>();
            _container.InjectAssociatedViewType<AcquisitionsDataGridViewModel, AcquisitionsDataGridView>();

			_container.RegisterType<IBasicProfileSettingsViewModel, BasicProfileSettingsViewModel>();
			_container.RegisterType<IBasicProfileSettingsView, BasicProfileSettingsView>();
			_container.InjectAssociatedViewType<BasicProfileSettingsViewModel, BasicProfileSettingsView>();

            _container.RegisterType<IConfigureViewViewModel, ConfigureViewViewModel>();
            _container.RegisterType<IConfigureViewView, ConfigureViewView>();
            _container.InjectAssociatedViewType<ConfigureViewViewModel, ConfigureViewView>();

            //RalsatraKits
            _container.RegisterType<IRalsatraKitSelectionListViewModel, RalsatraKitSelectionListViewModel>();
            _container.RegisterType<IRalsatraKitSelectionListView, RalsatraKitSelectionListView>();
            _container.InjectAssociatedViewType<RalsatraKitSelectionListViewModel, RalsatraKitSelectionListView>();

            _container.RegisterType<IAddRalsatraKitViewModel, AddRalsatraKitViewModel>();
            _container.RegisterType<IAddRalsatraKitView, AddRalsatraKitView>();
            _container.InjectAssociatedViewType<AddRalsatraKitViewModel, AddRalsatraKitView>();

            _container.RegisterType<IRalsatraKitSelectionViewModel, RalsatraKitSelectionViewModel>();
            _container.RegisterType<IRalsatraKitSelectionView, RalsatraKitSelectionView>();
            _container.InjectAssociatedViewType<RalsatraKitSelectionViewModel, RalsatraKitSelectionView>();

            // The barcode scanner dialog is registered in the same way as the other kit dialogs.
            _container.RegisterType<IRalsatraKitBarcodeScannerDialogViewModel, RalsatraKitBarcodeScannerDialogViewModel>();
            _container.RegisterType<IRalsatraKitBarcodeScannerDialogView, RalsatraKitBarcodeScannerDialogView>();
            _container.InjectAssociatedViewType<RalsatraKitBarcodeScannerDialogViewModel, RalsatraKitBarcodeScannerDialogView>();

            //Sample Editor - Import
            _container.RegisterType<IImportSamplesViewModel, ImportSamplesViewModel>();
            // The three import dialogs are independent mappings; resolving one does not create the
            // others unless their constructors ask for them.
            _container.RegisterType<IImportSamplesView, ImportSamplesView>();
            _container.InjectAssociatedViewType<ImportSamplesViewModel, ImportSamplesView>();
            
            _container.RegisterType<IImportSmpFileViewModel, ImportSmpFileViewModel>();
            _container.RegisterType<IImportSmpFileView, ImportSmpFileView>();
            _container.InjectAssociatedViewType<ImportSmpFileViewModel, ImportSmpFileView>();

            _container.RegisterType<IImportSmpFileDetailsViewModel, ImportSmpFileDetailsViewModel>();
            _container.RegisterType<IImportSmpFileDetailsView, ImportSmpFileDetailsView>();
            _container.InjectAssociatedViewType<ImportSmpFileDetailsViewModel, ImportSmpFileDetailsView>();
		}

        /// <summary>
        /// Registers all services in container.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", 
            Justification = "KT: Not feasible")]
        private void InitializeServices()
        {
            // Services registered here without a lifetime manager are transient: each consumer
            // that resolves, for example, ISaveExperimentService receives its own
            // SaveExperimentService.
            _container.RegisterType<IAcquisitionsEponym, AcquisitionsEponym>();
            _container.RegisterType<IAnalysisNamingService, AnalysisNamingService>();
			_container.RegisterType<IRunProfileInformationService, RunProfileInformationService>();
            _container.RegisterType<IExperimentAuditTrailService, ExperimentAuditTrailService>();
            _container.RegisterType<ISaveExperimentService, SaveExperimentService>();
            _container.RegisterType<ILoadExperimentService, LoadExperimentService>();
            _container.RegisterType<IKitInfoLoadService, KitInfoLoadService>();
            _container.RegisterType<IXmlModificationService, XmlModificationService>();
            _container.RegisterType<IUpdateExporterService, UpdateExporterService>();
            // FileLockService is a container-wide singleton, so every consumer resolving
            // IFileLockService works with the same object and shares whatever it tracks.
            _container.RegisterType<IFileLockService, FileLockService>(new ContainerControlledLifetimeManager());
            _container.RegisterType<ISupportPackageService, SupportPackageService>();
            _container.RegisterType<IExperimentCompatibilityCheckService, ExperimentCompatibilityCheckService>();
            // DefaultValuesService is likewise one shared instance, created on its first resolve
            // and reused for every later request.
            _container.RegisterType<IDefaultValuesService, DefaultValuesService>(new ContainerControlledLifetimeManager());
            _container.RegisterType<ITubesUpdateService, TubesUpdateService>();
            _container.RegisterType<IEmptyExperimentCreatorService, EmptyExperimentCreatorService>();
            // A single CountOpenExperimentsService is shared; with a transient registration, each
            // consumer would get its own separate instance instead of a common one.
            _container.RegisterType<ICountOpenExperimentsService, CountOpenExperimentsService>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IAutoNamingService, AutoNamingService>();
            _container.RegisterType<IExperimentPropertyChangedRegistrationService, ExperimentPropertyChangedRegistrationService>();
            // AcquisitionsOrderingService is the last of four services in this method registered
            // with ContainerControlledLifetimeManager; the others are FileLockService,
            // DefaultValuesService and CountOpenExperimentsService.
            _container.RegisterType<IAcquisitionsOrderingService, AcquisitionsOrderingService>(new ContainerControlledLifetimeManager());
        }

        #endregion Methods 
    }
}

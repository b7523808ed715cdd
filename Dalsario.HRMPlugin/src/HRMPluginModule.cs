/*
 * Plugs the HRM analysis into the host application. Initialize merges the plugin's XAML resources,
 * registers the module and a new HRMPluginAnalysis with the IPluginController, and fills a child
 * Unity container with services, controllers, view models and views. Order matters:
 * ConfigurePluginSettings must set PluginKey before the analysis is added under that key. When
 * UsingWebservices is set, services and the main view models are skipped, but the controllers and
 * the last three view and view-model pairs are still registered.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.Common.Extensions;
using Dalsario.Common.Interfaces;
using Dalsario.Common.Services;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.Dialogs;
using Dalsario.HRMPlugin.ObjectModel;
using Dalsario.HRMPlugin.Resources;
using Dalsario.HRMPlugin.Services;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Analysis;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Enums;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Plugin;
using Dalsario.PluginInterface.Core.Interfaces;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.PluginInterface.PluginBase;

namespace Dalsario.HRMPlugin
{
    public class HRMPluginModule : AbstractPlugin
    {
        /// <summary>
        /// A Unity child container resolves from its parent any type it lacks, which is how
        /// IPluginController is found in Initialize. Registrations made here stay out of the parent
        /// container.
        /// </summary>
        public HRMPluginModule(IUnityContainer container)
        {
            ChildContainer = container.CreateChildContainer();
        }

        /// <summary>
        ///   Initializes this module
        /// </summary>
        public override void Initialize()
        {
            // Application.Current is null when no WPF Application object exists, and then the
            // resource merge is skipped.
            if (Application.Current != null)
            {
                // Pack-style relative URI pointing at a XAML resource compiled into the
                // Dalsario.HRMPlugin assembly.
                var genericResourceDictionary = new Uri("/Dalsario.HRMPlugin;component/Resources/HRMPluginResourceDictionary.xaml", UriKind.RelativeOrAbsolute);
                Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = genericResourceDictionary });
            }

            // PluginKey is assigned inside this call, so it must stay before
            // AddAnalysisAndPluginKey or the analysis would be paired with an unset key.
            ConfigurePluginSettings();

            var hrmPluginAnalysis = new HRMPluginAnalysis();
            ChildContainer.Resolve<IPluginController>().AddAnalysisAndPluginKey(hrmPluginAnalysis, PluginKey);

            InitializeServices();
            InitializeControllers();
            InitializeViewModels();

            // These three registrations run whatever UsingWebservices is, unlike the ones in
            // InitializeServices and InitializeViewModels.
            RegisterResultsTablesContainerViewModel();
            RegisterHRMGenotypesTubeTableResultViewModel();
            RegisterGraphSelectorViewModel();
        }

        /// <summary>
        /// Static, so the key can be built without a module instance. The version comes from the
        /// assembly containing this code, re-parsed from its dotted string form, while
        /// InterfaceVersion and PublicToken are fixed literals.
        /// </summary>
        internal static PluginKey GetPluginKey()
        {
            var version = RalsatraVersion.Parse(Assembly.GetExecutingAssembly().GetName().Version.ToString());

            return new PluginKey
                       {
                           Name = "HRM",
                           Version = version,
                           InterfaceVersion = PluginInterfaceVersion.Parse("1.0.0.375"),
                           PublicToken = "2047c5fe9161065d",
                           DisplayedName = Labels.Analysis_DisplayedName
                       };
        }

        /// <summary>
        /// The capability flags and PluginKey are set before AddPlugin, so the controller receives
        /// a module whose settings are already filled in.
        /// </summary>
        private void ConfigurePluginSettings()
        {
            SupportsAnalysis = true;
            SupportsWizard = false;

            PluginKey = GetPluginKey();

            // GetAssembly(GetType()) uses the runtime type, which for a subclass may differ from
            // GetExecutingAssembly, the source of the version in GetPluginKey.
            PluginAssembly = Assembly.GetAssembly(GetType());

            ChildContainer.Resolve<IPluginController>().AddPlugin(this);
        }

        /// <summary>
        /// Both interfaces map to the same class with Unity's default transient lifetime, so each
        /// resolve creates a new instance and the two interfaces never share one.
        /// </summary>
        private void InitializeControllers()
        {
            ChildContainer.RegisterType<IAnalysisController, HRMPluginAnalysisController>();
            ChildContainer.RegisterType<IHRMPluginAnalysisController, HRMPluginAnalysisController>();
        }

        private void InitializeServices()
        {
            // Returning here leaves none of these services registered in the child, so resolving
            // them falls back to any parent registrations.
            if (UsingWebservices)
            {
                return;
            }

            // ContainerControlledLifetimeManager makes each of these a single instance per child
            // container, shared by every resolve.
            ChildContainer.RegisterType<IAssignedTargetsService, AssignedTargetsService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IPlotService, PlotService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IUpdateExporterService, HRMPluginUpdateExporterService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IConstantsService, ConstantsService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IUIService, UIService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IPathNameService, PathNameService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<INormalizationService, NormalizationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IHRMAnalysisService, HRMAnalysisService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IGenotypeConfidenceResultServices, GenotypeConfidenceResultServices>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IGenotypeGroupsService, GenotypeGroupsService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IGenotypeDifferenceService, GenotypeDifferenceService>(new ContainerControlledLifetimeManager());
            // These last three have no lifetime manager, so each resolve creates a new instance.
            ChildContainer.RegisterType<INormalizationRegionValidationService, NormalizationRegionValidationService>();
            ChildContainer.RegisterType<INormalizationSettingsValidationService, NormalizationSettingsValidationService>();
            ChildContainer.RegisterType<IReportService, ReportService>();
        }

        private void InitializeViewModels()
        {
            if (UsingWebservices)
            {
                return;
            }

            // Each pair is registered the same way: the view-model interface, the view interface,
            // then InjectAssociatedViewType linking the concrete view model to its concrete view.
            ChildContainer.RegisterType<IAnalysisViewModel, AnalysisViewModel>();

            ChildContainer.RegisterType<IAnalysisView, AnalysisView>();
            ChildContainer.InjectAssociatedViewType<AnalysisViewModel, AnalysisView>();

            ChildContainer.RegisterType<IAnalysisDetailsViewModel, AnalysisDetailsViewModel>();

            ChildContainer.RegisterType<IAnalysisDetailsView, AnalysisDetailsView>();
            ChildContainer.InjectAssociatedViewType<AnalysisDetailsViewModel, AnalysisDetailsView>();

            ChildContainer.RegisterType<IAnalysisScreenDrawerViewModel, AnalysisScreenDrawerViewModel>();

            ChildContainer.RegisterType<IAnalysisScreenDrawerView, AnalysisScreenDrawerView>();
            ChildContainer.InjectAssociatedViewType<AnalysisScreenDrawerViewModel, AnalysisScreenDrawerView>();

            // Unlike its neighbours, the parameters view gets no interface registration of its
            // own; only the association is made.
            ChildContainer.RegisterType<IHRMPluginAnalysisParametersViewModel, HRMPluginAnalysisParametersViewModel>();
            ChildContainer.InjectAssociatedViewType<HRMPluginAnalysisParametersViewModel, HRMPluginAnalysisParametersView>();

            ChildContainer.RegisterType<IGenotypeTableViewModel, GenotypeTableViewModel>();

            ChildContainer.RegisterType<IGenotypeTableView, GenotypeTableView>();
            ChildContainer.InjectAssociatedViewType<GenotypeTableViewModel, GenotypeTableView>();

            ChildContainer.RegisterType<IConfidenceLimitExpanderViewModel, ConfidenceLimitExpanderViewModel>();
            ChildContainer.RegisterType<IConfidenceLimitExpanderView, ConfidenceLimitExpanderView>();
            ChildContainer.InjectAssociatedViewType<ConfidenceLimitExpanderViewModel, ConfidenceLimitExpanderView>();

            ChildContainer.RegisterType<INormalizationRegionExpanderViewModel, NormalizationRegionExpanderViewModel>();
            ChildContainer.RegisterType<INormalizationRegionExpanderView, NormalizationRegionExpanderView>();
            ChildContainer.InjectAssociatedViewType<NormalizationRegionExpanderViewModel, NormalizationRegionExpanderView>();

            // An unnamed RegisterType replaces any earlier unnamed mapping of
            // IPluginExtensionViewModel in this container, so DifferencePlotViewModel is the one
            // resolved here.
            ChildContainer.RegisterType<IPluginExtensionViewModel, DifferencePlotViewModel>();
            ChildContainer.RegisterType<IDifferencePlotView, DifferencePlotView>();
            ChildContainer.InjectAssociatedViewType<DifferencePlotViewModel, DifferencePlotView>();
        }

        /// <summary>
        /// Uses the same interface-plus-association pattern as InitializeViewModels, with every
        /// type transient.
        /// </summary>
        private void RegisterGraphSelectorViewModel()
        {
            ChildContainer.RegisterType<IHRMPluginGraphSelectorViewModel, HRMPluginGraphSelectorViewModel>();

            ChildContainer.RegisterType<IHRMPluginGraphSelectorView, HRMPluginGraphSelectorView>();
            ChildContainer.InjectAssociatedViewType<HRMPluginGraphSelectorViewModel, HRMPluginGraphSelectorView>();
        }

        private void RegisterHRMGenotypesTubeTableResultViewModel()
        {
            ChildContainer.RegisterType<IHRMGenotypesTubeTableResultViewModel, HRMGenotypesTubeTableResultViewModel>();

            ChildContainer.RegisterType<IHRMGenotypesTubeTableResultView, HRMGenotypesTubeTableResultView>();
            ChildContainer.InjectAssociatedViewType<HRMGenotypesTubeTableResultViewModel, HRMGenotypesTubeTableResultView>();
        }

        private void RegisterResultsTablesContainerViewModel()
        {
            ChildContainer.RegisterType<IResultsTablesContainerViewModel, ResultsTablesContainerViewModel>();

            ChildContainer.RegisterType<IResultsTablesContainerView, ResultsTablesContainerView>();
            ChildContainer.InjectAssociatedViewType<ResultsTablesContainerViewModel, ResultsTablesContainerView>();
        }
    }
}

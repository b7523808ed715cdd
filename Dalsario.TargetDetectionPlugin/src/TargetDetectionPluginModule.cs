using System;
using System.Reflection;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.DataExchange.Interfaces;
using Ralsatra.ApplicationFramework.DataExchange.Services;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.AnalysisLibrary.Dialogs;
using Dalsario.ExternalInterfaces.Services;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Plugin;
using Dalsario.PluginInterface.Core.Interfaces;
using Dalsario.PluginInterface.PluginBase;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Extensions;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Dialogs;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Extensions;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Services;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Controller;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Extensions;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.UserControls;
using Dalsario.TargetDetectionPlugin.Common.RunPhasesControl;
using Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases;
using Dalsario.TargetDetectionPlugin.Common.Services;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Controller;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.Dialogs;
using Dalsario.TargetDetectionPlugin.Services;
using Dalsario.TargetDetectionPlugin.Services.Report;
using Dalsario.TargetDetectionPlugin.Wizard;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.Wizard.Dialogs;
using Dalsario.TargetDetectionPlugin.Wizard.Pages;
using Dalsario.TargetDetectionPlugin.Wizard.Services;
using AutoThresholdConstantsService = Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.ConstantsService;
using IAutoThresholdConstantsService = Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.IConstantsService;
using ConstantsService = Dalsario.TargetDetectionPlugin.Resources.ConstantsService;
using ICycleView = Dalsario.Controls.RunPhaseControl.Phases.ICycleView;
using ILongRangeView = Dalsario.Controls.RunPhaseControl.ILongRangeView;
using IMeltHybView = Dalsario.Controls.RunPhaseControl.Phases.IMeltHybView;
using IRunPhaseView = Dalsario.Controls.RunPhaseControl.Phases.IRunPhaseView;
using ITouchdownView = Dalsario.Controls.RunPhaseControl.ITouchdownView;
using IConstantsService = Dalsario.TargetDetectionPlugin.Resources.IConstantsService;

namespace Dalsario.TargetDetectionPlugin
{
    /// <summary>
    /// Plug-in entry point of the target detection analysis. All registrations go into a child
    /// container, so the types registered here are only resolvable through that child and its
    /// descendants (the plug-in controller resolves through it).
    /// </summary>
    public class TargetDetectionPluginModule : AbstractPlugin
    {
        /// <summary>
        /// The assembly-qualified name of the WPF application class; the views are registered only
        /// where it can be loaded.
        /// </summary>
        private const string WpfApplicationTypeName = "System.Windows.Application, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionPluginModule"/> class.
        /// </summary>
        /// <param name="container">The application container; the module works in a child of it.</param>
        public TargetDetectionPluginModule(IUnityContainer container)
        {
            ChildContainer = container.CreateChildContainer();
        }

        /// <summary>
        /// Initializes this module: hands the plug-in and its analysis type to the plug-in
        /// controller, then registers services, controllers and (where WPF is present) the view
        /// models and views.
        /// </summary>
        public override void Initialize()
        {
            // PluginKey is set by ConfigurePluginSettings, so it comes before the analysis is
            // registered with its key.
            ConfigurePluginSettings();

            ChildContainer.Resolve<IPluginController>().AddAnalysisAndPluginKey(new TargetDetectionAnalysis(), PluginKey);

            InitializeServices();
            InitializeControllers();

            if (Type.GetType(WpfApplicationTypeName, false) != null)
            {
                InitializeViewModels();
                InitializeViews();
            }
        }

        /// <summary>
        /// Builds the identity the host uses for this plug-in; the version is the assembly's.
        /// </summary>
        /// <returns>The plug-in key.</returns>
        internal static PluginKey GetPluginKey()
        {
            var version = RalsatraVersion.Parse(Assembly.GetExecutingAssembly().GetName().Version.ToString());

            return new PluginKey
                       {
                           Name = "TargetDetection",
                           Version = version,
                           InterfaceVersion = PluginInterfaceVersion.Parse("1.0.0.375"),
                           PublicToken = "2047c5fe9161065d",
                           DisplayedName = "TargetDetection"
                       };
        }

        /// <summary>
        /// The plug-in offers an analysis and a wizard; its key and assembly are set and it is
        /// handed to the plug-in controller.
        /// </summary>
        private void ConfigurePluginSettings()
        {
            SupportsAnalysis = true;
            SupportsWizard = true;
            PluginKey = GetPluginKey();
            PluginAssembly = Assembly.GetAssembly(GetType());
            ChildContainer.Resolve<IPluginController>().AddPlugin(this);
        }

        /// <summary>
        /// The analysis controller and the controllers of the wizard and crosstalk settings; each
        /// resolve makes a new one (one per analysis, wizard or dialog).
        /// </summary>
        private void InitializeControllers()
        {
            ChildContainer.RegisterType<IAnalysisController, TargetDetectionAnalysisController>();
            ChildContainer.RegisterType<ITargetDetectionAnalysisController, TargetDetectionAnalysisController>();
            ChildContainer.RegisterType<ITargetDetectionWizardController, TargetDetectionWizardController>();
            ChildContainer.RegisterType<ICrosstalkSettingsController, CrosstalkSettingsController>();

            // The extensions of the analysis controller: one per controller.
            ChildContainer.RegisterType<ICopyAnalysisParametersACE, CopyAnalysisParametersACE>();
            ChildContainer.RegisterType<IAutoThresholdQuantificationACE, AutoThresholdQuantificationACE>();
            ChildContainer.RegisterType<ICrosstalkCompensationACE, CrosstalkCompensationACE>();
        }

        /// <summary>
        /// The services. Stateless services are shared in the child container; the evaluators of
        /// the crosstalk search keep state and are made anew for each search.
        /// </summary>
        private void InitializeServices()
        {
            if (UsingWebservices)
            {
                return;
            }

            ChildContainer.RegisterType<IConstantsService, ConstantsService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAutoThresholdConstantsService, AutoThresholdConstantsService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IUIService, UIService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IPathNameService, PathNameService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IRoleService, RoleService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITubesInformationService, TubesInformationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IExtendedTemplateSummaryGeneratorService, ExtendedTemplateSummaryGeneratorService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<RunProfileInformationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IRunProfileInformationService, RunProfileInformationService>();
            ChildContainer.RegisterType<IUpdateExporterService, TargetDetectionUpdateExporterService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IRotorGeneAnalysisGenerationService, TargetDetectionAnalysisFromRotorGeneGenerationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IRackFileService, RackFileService>(new ContainerControlledLifetimeManager());

            // Analysis, results and report.
            ChildContainer.RegisterType<ITargetDetectionInitializationService, TargetDetectionInitializationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetDetectionKitsService, TargetDetectionKitsService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetDetectionResultCalculationService, TargetDetectionResultCalculationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetDetectionSettingsUpdateService, TargetDetectionSettingsUpdateService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetDetectionSettingsValidationService, TargetDetectionSettingsValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetDetectionAnalysisReportService, TargetDetectionAnalysisReportService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayAssignmentInformationService, AssayAssignmentInformationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayRuleInformationService, AssayRuleInformationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayRuleManipulationService, AssayRuleManipulationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayRuleResultUpdateService, AssayRuleResultUpdateService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICloningBySerializingService, CloningBySerializingService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IMultipleColorControlService, MultipleColorControlService>(new ContainerControlledLifetimeManager());

            // The wizard.
            ChildContainer.RegisterType<IAnalysisParametersValidationService, AnalysisParametersValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayAssignmentInitializationService, AssayAssignmentInitializationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayAssignmentValidationService, AssayAssignmentValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayRulesValidationService, AssayRulesValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IAssayValidationService, AssayValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IImportQdefFileService, ImportQdefFileService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IMeltSettingsValidationService, MeltSettingsValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<INormalizationSettingsValidationService, NormalizationSettingsValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IRotorMappingService, RotorMappingService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetDetectionAcquisitionAndTargetOperationService, TargetDetectionAcquisitionAndTargetOperationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetRulesValidationService, TargetRulesValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITargetValidationService, TargetValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITemplateCompatibilityService, TemplateCompatibilityService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITemplateMergingService, TemplateMergingService>(new ContainerControlledLifetimeManager());

            // Auto threshold, copy of parameters and crosstalk compensation.
            ChildContainer.RegisterType<IAutoThresholdCalculationService, AutoThresholdCalculationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IFluorescenceCurveService, FluorescenceCurveService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICopyAnalysisParametersService, CopyAnalysisParametersService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IBaselineSubtractService, BaselineSubtractService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ISlopeCalculatorService, SlopeCalculatorService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ISlopeEvaluator, SlopeEvaluatorService>();
            ChildContainer.RegisterType<INTCEvaluator, NTCEvaluatorService>();
            ChildContainer.RegisterType<ICoefficientCalculatorService, CoefficientCalculatorService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICoefficientFactorsOperationService, CoefficientFactorsOperationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICoefficientFactorsSerializationService, CoefficientFactorsSerializationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IControlCompensator, ControlCompensator>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICrosstalkCompensationService, CrosstalkCompensationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICrosstalkSettingUpdateService, CrosstalkSettingUpdateService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICrosstalkSettingValidationService, CrosstalkSettingValidationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITubeManipulatorService, TubeManipulatorService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICrosstalkCompensationHelperService, CrosstalkCompensationHelperService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ITubeIntervalSummaryService, TubeIntervalSummaryService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Report.ICrosstalkReportService, Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Report.CrosstalkReportService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<IQuantificationCycleCalculationService, QuantificationCycleCalculationService>(new ContainerControlledLifetimeManager());
            ChildContainer.RegisterType<ICurveFinderService, CurveFinderService>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// The view models (they carry WPF types, so they are registered only where WPF is present).
        /// </summary>
        private void InitializeViewModels()
        {
            if (UsingWebservices)
            {
                return;
            }

            // The wizard.
            ChildContainer.RegisterType<IModalDialogForWizardsViewModel, TargetDetectionModalForWizardViewModel>();
            ChildContainer.RegisterType<ITargetDetectionModalForWizardViewModel, TargetDetectionModalForWizardViewModel>();
            ChildContainer.RegisterType<ITargetDetectionWizardViewModel, TargetDetectionWizardViewModel>();
            ChildContainer.RegisterType<ITargetDetectionImportQdefPageViewModel, TargetDetectionImportQdefPageViewModel>();
            ChildContainer.RegisterType<ITargetDetectionRunProfilePageViewModel, TargetDetectionRunProfilePageViewModel>();
            ChildContainer.RegisterType<ITargetDetectionTargetDefinitionPageViewModel, TargetDetectionTargetDefinitionPageViewModel>();
            ChildContainer.RegisterType<ITargetDetectionAssayGroupingPageViewModel, TargetDetectionAssayGroupingPageViewModel>();
            ChildContainer.RegisterType<ITargetDetectionTargetAndAssayRulesViewModel, TargetDetectionTargetAndAssayRulesViewModel>();
            ChildContainer.RegisterType<ITargetDetectionAssayAssignmentPageViewModel, TargetDetectionAssayAssignmentPageViewModel>();
            ChildContainer.RegisterType<ITargetDetectionAnalysisParametersPageViewModel, TargetDetectionAnalysisParametersPageViewModel>();
            ChildContainer.RegisterType<IAddTargetViewModel, AddTargetViewModel>();
            ChildContainer.RegisterType<ITargetDetectionRalsatraKitSelectionViewModel, TargetDetectionRalsatraKitSelectionViewModel>();
            ChildContainer.RegisterType<ITargetDetectionRalsatraKitBarcodeScannerDialogViewModel, TargetDetectionRalsatraKitBarcodeScannerDialogViewModel>();

            // The run profile editor of the wizard.
            ChildContainer.RegisterType<IRunPhaseViewModel, RunPhaseViewModel>();
            ChildContainer.RegisterType<IHoldViewModel, HoldViewModel>();
            ChildContainer.RegisterType<ICycleViewModel, CycleViewModel>();
            ChildContainer.RegisterType<ICycleStepViewModel, CycleStepViewModel>();
            ChildContainer.RegisterType<IMeltHybViewModel, MeltHybViewModel>();
            ChildContainer.RegisterType<IPreMeltViewModel, PreMeltViewModel>();
            ChildContainer.RegisterType<IMeltViewModel, MeltViewModel>();
            ChildContainer.RegisterType<IHRMViewModel, HRMViewModel>();
            ChildContainer.RegisterType<IHybridViewModel, HybridViewModel>();
            ChildContainer.RegisterType<IHRHybridViewModel, HRHybridViewModel>();
            ChildContainer.RegisterType<ITouchdownViewModel, TouchdownViewModel>();
            ChildContainer.RegisterType<ILongRangeViewModel, LongRangeViewModel>();

            // The analysis.
            ChildContainer.RegisterType<IAnalysisViewModel, AnalysisViewModel>();
            ChildContainer.RegisterType<IAnalysisDetailsViewModel, AnalysisDetailsViewModel>();
            ChildContainer.RegisterType<IAnalysisDetailsTabViewModel, AnalysisDetailsTabViewModel>();
            ChildContainer.RegisterType<IAnalysisSummaryTabViewModel, AnalysisSummaryTabViewModel>();
            ChildContainer.RegisterType<IAnalysisScreenDrawerViewModel, AnalysisScreenDrawerViewModel>();
            ChildContainer.RegisterType<IAnalysisParametersViewModel, TargetDetectionParametersViewModel>();
            ChildContainer.RegisterType<IAssayResultsViewModel, AssayResultsViewModel>();
            ChildContainer.RegisterType<IResultsTablesContainerViewModel, ResultsTablesContainerViewModel>();
            ChildContainer.RegisterType<IResultsTablesTubesViewModel, ResultsTablesTubesViewModel>();
            ChildContainer.RegisterType<IGraphSelectorViewModel, TargetDetectionGraphSelectorViewModel>();
            ChildContainer.RegisterType<Dalsario.AnalysisLibrary.Interfaces.ITubesDynamicColumnsBuilder, TubesDynamicColumnsBuilder>();

            // Crosstalk compensation.
            ChildContainer.RegisterType<ICrosstalkExpanderViewModel, CrosstalkExpanderViewModel>();
            ChildContainer.RegisterType<ICopyAnalysisParametersViewModel, CopyAnalysisParametersViewModel>();
            ChildContainer.RegisterType<ICrosstalkSettingsViewModel, CrosstalkSettingsViewModel>();
            ChildContainer.RegisterType<ILoadCompensationFactorsViewModel, LoadCompensationFactorsViewModel>();
            ChildContainer.RegisterType<ISaveCoefficientFactorsDialogViewModel, SaveCoefficientFactorsDialogViewModel>();
        }

        /// <summary>
        /// The views, each linked to its view model.
        /// </summary>
        private void InitializeViews()
        {
            if (UsingWebservices)
            {
                return;
            }

            ChildContainer.RegisterType<ITargetDetectionModalForWizardView, TargetDetectionModalForWizardView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionModalForWizardViewModel, TargetDetectionModalForWizardView>();
            ChildContainer.RegisterType<ITargetDetectionWizardView, TargetDetectionWizardView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionWizardViewModel, TargetDetectionWizardView>();
            ChildContainer.RegisterType<ITargetDetectionImportQdefPageView, TargetDetectionImportQdefPageView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionImportQdefPageViewModel, TargetDetectionImportQdefPageView>();
            ChildContainer.RegisterType<ITargetDetectionRunProfilePageView, TargetDetectionRunProfilePageView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionRunProfilePageViewModel, TargetDetectionRunProfilePageView>();
            ChildContainer.RegisterType<ITargetDetectionTargetDefinitionPageView, TargetDetectionTargetDefinitionPageView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionTargetDefinitionPageViewModel, TargetDetectionTargetDefinitionPageView>();
            ChildContainer.RegisterType<ITargetDetectionAssayGroupingPageView, TargetDetectionAssayGroupingPageView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionAssayGroupingPageViewModel, TargetDetectionAssayGroupingPageView>();
            ChildContainer.RegisterType<ITargetDetectionTargetAndAssayRulesView, TargetDetectionTargetAndAssayRulesView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionTargetAndAssayRulesViewModel, TargetDetectionTargetAndAssayRulesView>();
            ChildContainer.RegisterType<ITargetDetectionAssayAssignmentPageView, TargetDetectionAssayAssignmentPageView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionAssayAssignmentPageViewModel, TargetDetectionAssayAssignmentPageView>();
            ChildContainer.RegisterType<ITargetDetectionAnalysisParametersPageView, TargetDetectionAnalysisParametersPageView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionAnalysisParametersPageViewModel, TargetDetectionAnalysisParametersPageView>();
            ChildContainer.RegisterType<IAddTargetView, AddTargetView>();
            ChildContainer.InjectAssociatedViewType<AddTargetViewModel, AddTargetView>();
            ChildContainer.RegisterType<ITargetDetectionRalsatraKitBarcodeScannerDialogView, TargetDetectionRalsatraKitBarcodeScannerDialogView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionRalsatraKitBarcodeScannerDialogViewModel, TargetDetectionRalsatraKitBarcodeScannerDialogView>();

            ChildContainer.RegisterType<IRunPhaseView, RunPhaseView>();
            ChildContainer.InjectAssociatedViewType<RunPhaseViewModel, RunPhaseView>();
            ChildContainer.InjectAssociatedViewType<HoldViewModel, TemperatureStepView>();
            ChildContainer.InjectAssociatedViewType<CycleStepViewModel, TemperatureStepView>();
            ChildContainer.InjectAssociatedViewType<PreMeltViewModel, TemperatureStepView>();
            ChildContainer.RegisterType<ICycleView, CycleView>();
            ChildContainer.InjectAssociatedViewType<CycleViewModel, CycleView>();
            ChildContainer.RegisterType<IMeltHybView, MeltHybView>();
            ChildContainer.InjectAssociatedViewType<MeltHybViewModel, MeltHybView>();
            ChildContainer.InjectAssociatedViewType<MeltViewModel, RampView>();
            ChildContainer.InjectAssociatedViewType<HRMViewModel, RampView>();
            ChildContainer.InjectAssociatedViewType<HybridViewModel, RampView>();
            ChildContainer.InjectAssociatedViewType<HRHybridViewModel, RampView>();
            ChildContainer.RegisterType<ITouchdownView, TouchdownView>();
            ChildContainer.InjectAssociatedViewType<TouchdownViewModel, TouchdownView>();
            ChildContainer.RegisterType<ILongRangeView, LongRangeView>();
            ChildContainer.InjectAssociatedViewType<LongRangeViewModel, LongRangeView>();

            ChildContainer.RegisterType<IAnalysisView, AnalysisView>();
            ChildContainer.InjectAssociatedViewType<AnalysisViewModel, AnalysisView>();
            ChildContainer.RegisterType<IAnalysisDetailsView, AnalysisDetailsView>();
            ChildContainer.InjectAssociatedViewType<AnalysisDetailsViewModel, AnalysisDetailsView>();
            ChildContainer.RegisterType<IAnalysisDetailsTabView, AnalysisDetailsTabView>();
            ChildContainer.InjectAssociatedViewType<AnalysisDetailsTabViewModel, AnalysisDetailsTabView>();
            ChildContainer.RegisterType<IAnalysisSummaryTabView, AnalysisSummaryTabView>();
            ChildContainer.InjectAssociatedViewType<AnalysisSummaryTabViewModel, AnalysisSummaryTabView>();
            ChildContainer.RegisterType<IAnalysisScreenDrawerView, AnalysisScreenDrawerView>();
            ChildContainer.InjectAssociatedViewType<AnalysisScreenDrawerViewModel, AnalysisScreenDrawerView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionParametersViewModel, AnalysisParametersView>();
            ChildContainer.RegisterType<IAssayResultsView, AssayResultsView>();
            ChildContainer.InjectAssociatedViewType<AssayResultsViewModel, AssayResultsView>();
            ChildContainer.RegisterType<IResultsTablesContainerView, ResultsTablesContainerView>();
            ChildContainer.InjectAssociatedViewType<ResultsTablesContainerViewModel, ResultsTablesContainerView>();
            ChildContainer.RegisterType<ITargetDetectionResultsTablesTubesView, TargetDetectionResultsTablesTubesView>();
            ChildContainer.InjectAssociatedViewType<ResultsTablesTubesViewModel, TargetDetectionResultsTablesTubesView>();
            ChildContainer.InjectAssociatedViewType<TargetDetectionGraphSelectorViewModel, GraphSelectorView>();

            ChildContainer.RegisterType<ICrosstalkExpanderView, CrosstalkExpanderView>();
            ChildContainer.InjectAssociatedViewType<CrosstalkExpanderViewModel, CrosstalkExpanderView>();
            ChildContainer.RegisterType<ICopyAnalysisParametersView, CopyAnalysisParametersView>();
            ChildContainer.InjectAssociatedViewType<CopyAnalysisParametersViewModel, CopyAnalysisParametersView>();
            ChildContainer.RegisterType<ICrosstalkSettingsView, CrosstalkSettingsView>();
            ChildContainer.InjectAssociatedViewType<CrosstalkSettingsViewModel, CrosstalkSettingsView>();
            ChildContainer.RegisterType<ILoadCompensationFactorsView, LoadCompensationFactorsView>();
            ChildContainer.InjectAssociatedViewType<LoadCompensationFactorsViewModel, LoadCompensationFactorsView>();
            ChildContainer.RegisterType<ISaveCoefficientFactorsDialogView, SaveCoefficientFactorsDialogView>();
            ChildContainer.InjectAssociatedViewType<SaveCoefficientFactorsDialogViewModel, SaveCoefficientFactorsDialogView>();
            ChildContainer.RegisterType<IBellCurveBlendView, BellCurveBlendView>();
        }
    }
}

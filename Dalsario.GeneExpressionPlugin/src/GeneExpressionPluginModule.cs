using System.Reflection;
using Microsoft.Practices.Unity;
using Dalsario.AnalysisLibrary.Dialogs;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Extensions;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Services;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Dialogs;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Extensions;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Services;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Controller;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Extensions;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Report;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.UserControls;
using Dalsario.GeneExpressionPlugin.Common.Services;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.Dialogs;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.GeneExpressionPlugin.Services;
using Dalsario.GeneExpressionPlugin.Services.Report;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Plugin;
using Dalsario.PluginInterface.Core.Interfaces;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.PluginInterface.PluginBase;
using AutoThresholdConstants = Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources;

namespace Dalsario.GeneExpressionPlugin
{
    /// <summary>
    /// Plug-in entry point of the gene expression (relative quantification) analysis. All registrations go into a
    /// child container, so the types registered here are only resolvable through that child and its descendants.
    /// </summary>
    public class GeneExpressionPluginModule : AbstractPlugin
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeneExpressionPluginModule"/> class.
        /// </summary>
        /// <param name="container">The container of the host.</param>
        public GeneExpressionPluginModule(IUnityContainer container)
        {
            this.ChildContainer = container.CreateChildContainer();
        }

        /// <summary>
        /// Initializes this module.
        /// </summary>
        public override void Initialize()
        {
            // PluginKey is set here, so this has to come before the analysis is handed to the host.
            this.ConfigurePluginSettings();
            this.ChildContainer.Resolve<IPluginController>().AddAnalysisAndPluginKey(new GeneExpressionAnalysis(), this.PluginKey);

            this.InitializeServices();
            this.InitializeControllers();
            this.InitializeViewModels();
        }

        /// <summary>
        /// Builds the identity the host uses for this plug-in; the version is the executing assembly's.
        /// </summary>
        internal static PluginKey GetPluginKey()
        {
            var version = RalsatraVersion.Parse(Assembly.GetExecutingAssembly().GetName().Version.ToString());

            // The displayed name is set by ConfigurePluginSettings, not here: every analysis takes this key at
            // construction, and the Labels class checks its integrity at first use.
            return new PluginKey
                       {
                           Name = "GeneExpression",
                           Version = version,
                           InterfaceVersion = PluginInterfaceVersion.Parse("1.0.0.375"),
                           PublicToken = "2047c5fe9161065d"
                       };
        }

        private void ConfigurePluginSettings()
        {
            this.SupportsAnalysis = true;
            this.SupportsWizard = false;
            this.PluginKey = GetPluginKey();
            this.PluginKey.DisplayedName = Labels.Analysis_DisplayedName;
            this.PluginAssembly = Assembly.GetAssembly(this.GetType());
            this.ChildContainer.Resolve<IPluginController>().AddPlugin(this);
        }

        /// <summary>
        /// Registers the analysis controller and the controller of the crosstalk settings dialog.
        /// </summary>
        internal void InitializeControllers()
        {
            // Each resolve creates a new controller; the two interfaces do not share one.
            this.ChildContainer.RegisterType<IAnalysisController, GeneExpressionAnalysisController>();
            this.ChildContainer.RegisterType<IGeneExpressionAnalysisController, GeneExpressionAnalysisController>();

            // One per crosstalk settings dialog, made for the dialog's experiment and settings.
            this.ChildContainer.RegisterType<ICrosstalkSettingsController, CrosstalkSettingsController>();
        }

        /// <summary>
        /// Registers the services (relative quantity, validation, aggregation, auto threshold, crosstalk, copy parameters);
        /// no WPF type is named here.
        /// </summary>
        internal void InitializeServices()
        {
            if (this.UsingWebservices)
            {
                return;
            }

            var c = this.ChildContainer;

            // Relative quantity, validation, aggregation.
            c.RegisterType<IConstantsService, ConstantsService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IRelativeQuantityCalculationService, RelativeQuantityCalculationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IGeneExpressionValidationService, GeneExpressionValidationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IGroupsAggregationService, GroupsAggregationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ITubesSamplesAssociationService, TubesSamplesAssociationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ITargetMarkerService, TargetMarkerService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IUpdateExporterService, GeneExpressionUpdateExporterService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IUIService, UIService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IPathNameService, PathNameService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ITubesInformationService, TubesInformationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IImageGenerationService, ImageGenerationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IRoleService, RoleService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IGeneExpressionReportService, GeneExpressionReportService>();

            // Copy parameters between targets.
            c.RegisterType<Dalsario.Common.CopyAnalysisParameters.Services.ICopyAnalysisParametersService, CopyGeneExpressionAnalysisParametersService>();
            c.RegisterType<ICopyAnalysisParametersACE, CopyAnalysisParametersACE>();

            // Automatic threshold.
            c.RegisterType<AutoThresholdConstants.IConstantsService, AutoThresholdConstants.ConstantsService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IFluorescenceCurveService, FluorescenceCurveService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IQuantificationCycleCalculationService, QuantificationCycleCalculationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IAutoThresholdCalculationService, AutoThresholdCalculationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IAutoThresholdQuantificationACE, AutoThresholdQuantificationACE>();

            // Crosstalk compensation: the quantification of this plug-in's analyses goes through the crosstalk service,
            // which compensates the curves when the analysis asks for it.
            c.RegisterType<IQuantificationAnalysisService, CrosstalkQuantificationAnalysisService>();
            c.RegisterType<ITubeManipulatorService, TubeManipulatorService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICrosstalkCompensationService, CrosstalkCompensationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IControlCompensator, ControlCompensator>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICoefficientCalculatorService, CoefficientCalculatorService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICoefficientFactorsOperationService, CoefficientFactorsOperationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICoefficientFactorsSerializationService, CoefficientFactorsSerializationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ISlopeEvaluator, SlopeEvaluatorService>();
            c.RegisterType<INTCEvaluator, NTCEvaluatorService>();
            c.RegisterType<ICrosstalkCompensationHelperService, CrosstalkCompensationHelperService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICrosstalkSettingUpdateService, CrosstalkSettingUpdateService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICrosstalkSettingValidationService, CrosstalkSettingValidationService>(new ContainerControlledLifetimeManager());
            c.RegisterType<Dalsario.Common.Crosstalk.Services.Algorithm.ISlopeCalculatorService, SlopeCalculatorService>(new ContainerControlledLifetimeManager());
            c.RegisterType<IBaselineSubtractService, BaselineSubtractService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICurveFinderService, CurveFinderService>(new ContainerControlledLifetimeManager());
            c.RegisterType<Dalsario.Common.Crosstalk.Services.ITubeIntervalSummaryService, Dalsario.Common.Crosstalk.Services.TubeIntervalSummaryService>(new ContainerControlledLifetimeManager());
            c.RegisterType<ICrosstalkCompensationACE, CrosstalkCompensationACE>();
        }

        private void InitializeViewModels()
        {
            if (this.UsingWebservices)
            {
                return;
            }

            var c = this.ChildContainer;
            c.RegisterType<IAnalysisViewModel, AnalysisViewModel>();
            c.RegisterType<IAnalysisView, AnalysisView>();
            c.InjectAssociatedViewType<AnalysisViewModel, AnalysisView>();
            c.RegisterType<IAnalysisScreenDrawerViewModel, AnalysisScreenDrawerViewModel>();
            c.RegisterType<IAnalysisScreenDrawerView, AnalysisScreenDrawerView>();
            c.InjectAssociatedViewType<AnalysisScreenDrawerViewModel, AnalysisScreenDrawerView>();
            c.RegisterType<IAnalysisDetailsViewModel, AnalysisDetailsViewModel>();
            c.RegisterType<IAnalysisDetailsView, AnalysisDetailsView>();
            c.InjectAssociatedViewType<AnalysisDetailsViewModel, AnalysisDetailsView>();
            c.RegisterType<IAnalysisParametersViewModel, GeneExpressionParametersViewModel>();
            c.InjectAssociatedViewType<GeneExpressionParametersViewModel, AnalysisParametersView>();
            c.RegisterType<IGeneExpressionExpanderViewModel, GeneExpressionExpanderViewModel>();
            c.RegisterType<IGeneExpressionExpanderView, GeneExpressionExpanderView>();
            c.InjectAssociatedViewType<GeneExpressionExpanderViewModel, GeneExpressionExpanderView>();
            c.RegisterType<IAutoThresholdParameterExpanderViewModel, AutoThresholdParameterExpanderViewModel>();
            c.RegisterType<IAutoThresholdParameterExpanderView, AutoThresholdParameterExpanderView>();
            c.InjectAssociatedViewType<AutoThresholdParameterExpanderViewModel, AutoThresholdParameterExpanderView>();

            // Crosstalk compensation: the expander and the dialogs it opens (settings, save and load of factors).
            c.RegisterType<ICrosstalkExpanderViewModel, CrosstalkExpanderViewModel>();
            c.RegisterType<ICrosstalkExpanderView, CrosstalkExpanderView>();
            c.InjectAssociatedViewType<CrosstalkExpanderViewModel, CrosstalkExpanderView>();
            c.RegisterType<ICrosstalkSettingsViewModel, CrosstalkSettingsViewModel>();
            c.RegisterType<ICrosstalkSettingsView, CrosstalkSettingsView>();
            c.InjectAssociatedViewType<CrosstalkSettingsViewModel, CrosstalkSettingsView>();
            c.RegisterType<ILoadCompensationFactorsViewModel, LoadCompensationFactorsViewModel>();
            c.RegisterType<ILoadCompensationFactorsView, LoadCompensationFactorsView>();
            c.InjectAssociatedViewType<LoadCompensationFactorsViewModel, LoadCompensationFactorsView>();
            c.RegisterType<ISaveCoefficientFactorsDialogViewModel, SaveCoefficientFactorsDialogViewModel>();
            c.RegisterType<ISaveCoefficientFactorsDialogView, SaveCoefficientFactorsDialogView>();
            c.InjectAssociatedViewType<SaveCoefficientFactorsDialogViewModel, SaveCoefficientFactorsDialogView>();

            c.RegisterType<ICopyAnalysisParametersViewModel, CopyAnalysisParametersViewModel>();
            c.RegisterType<ICopyAnalysisParametersView, CopyAnalysisParametersView>();
            c.InjectAssociatedViewType<CopyAnalysisParametersViewModel, CopyAnalysisParametersView>();

            // The crosstalk report draws its bell curves with a view, so it is registered beside the views.
            c.RegisterType<IBellCurveBlendView, BellCurveBlendView>();
            c.RegisterType<ICrosstalkReportService, CrosstalkReportService>();

            // Results tables: tubes, samples (replicates) and groups.
            c.RegisterType<IResultsTablesContainerViewModel, ResultsTablesContainerViewModel>();
            c.RegisterType<IResultsTablesContainerView, ResultsTablesContainerView>();
            c.InjectAssociatedViewType<ResultsTablesContainerViewModel, ResultsTablesContainerView>();
            c.RegisterType<IResultsTablesTubesViewModel, ResultsTablesTubesViewModel>();
            c.RegisterType<IGeneExpressionTubesDynamicColumnsBuilder, TubesDynamicColumnsBuilder>();
            c.RegisterType<Dalsario.GeneExpressionPlugin.Dialogs.IResultsTablesTubesView, GeneExpressionResultsTablesTubesView>();
            c.InjectAssociatedViewType<ResultsTablesTubesViewModel, GeneExpressionResultsTablesTubesView>();
            c.RegisterType<IGeneExpressionSamplesTableViewModel, GeneExpressionSamplesTableViewModel>();
            c.RegisterType<IGeneExpressionSamplesTableView, GeneExpressionSamplesTableView>();
            c.InjectAssociatedViewType<GeneExpressionSamplesTableViewModel, GeneExpressionSamplesTableView>();
            c.RegisterType<IGeneExpressionGroupsTableViewModel, GeneExpressionGroupsTableViewModel>();
            c.RegisterType<IGeneExpressionGroupsTableView, GeneExpressionGroupsTableView>();
            c.InjectAssociatedViewType<GeneExpressionGroupsTableViewModel, GeneExpressionGroupsTableView>();

            // Plots: relative quantity and reference genes.
            c.RegisterType<IGeneExpressionPlotViewModel, GeneExpressionPlotViewModel>();
            c.RegisterType<IGraphContainerViewModel, GraphContainerViewModel>();
            c.RegisterType<IGraphContainerView, GraphContainerView>();
            c.InjectAssociatedViewType<GraphContainerViewModel, GraphContainerView>();
            c.RegisterType<IRelativeQuantityPlotViewModel, RelativeQuantityPlotViewModel>();
            c.InjectAssociatedViewType<RelativeQuantityPlotViewModel, RelativeQuantityPlotView>();

            c.RegisterType<ICustomEfficiencyViewModel, CustomEfficiencyViewModel>();
            c.RegisterType<ICustomEfficiencyView, CustomEfficiencyView>();
            c.InjectAssociatedViewType<CustomEfficiencyViewModel, CustomEfficiencyView>();

            c.RegisterType<IReferenceGenePlotViewModel, ReferenceGenePlotViewModel>();
            c.RegisterType<IReferenceGenePlotView, ReferenceGenePlotView>();
            c.InjectAssociatedViewType<ReferenceGenePlotViewModel, ReferenceGenePlotView>();

            c.RegisterType<IRelativeQuantityPlotView, RelativeQuantityPlotView>();
            c.RegisterType<IGeneExpressionPlotView, GeneExpressionPlotView>();
            c.InjectAssociatedViewType<GeneExpressionPlotViewModel, GeneExpressionPlotView>();
        }
    }
}

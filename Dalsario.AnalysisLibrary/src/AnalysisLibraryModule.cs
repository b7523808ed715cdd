/*
 * Registers the analysis library's view models, views and services with the Unity container, so
 * code that resolves these interfaces later receives the mapped classes. The container passed to
 * the constructor is kept for Initialize, which performs every registration in one pass; resolving
 * any of these interfaces relies on Initialize having run first.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.AnalysisLibrary.Dialogs;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.AnalysisLibrary.Wizards;
using Dalsario.Infrastructure.BaseClasses;

namespace Dalsario.AnalysisLibrary
{
    public class AnalysisLibraryModule : ModuleBase, IModule
    {
        private readonly IUnityContainer _container;

        public AnalysisLibraryModule(IUnityContainer container) : base(container)
        {
            _container = container;
        }

        public void Initialize()
        {
            _container.RegisterType<IGraphSelectorViewModel, GraphSelectorViewModel>();
            _container.RegisterType<IGraphSelectorView, GraphSelectorView>();
            _container.InjectAssociatedViewType<GraphSelectorViewModel, GraphSelectorView>();

            _container.RegisterType<IAnalysisParametersViewModel, AnalysisParametersViewModel>();
            _container.RegisterType<IAnalysisParametersView, AnalysisParametersView>();
            _container.InjectAssociatedViewType<AnalysisParametersViewModel, AnalysisParametersView>();

            // Both interfaces map to the same class with no lifetime manager, so every resolve
            // builds a new instance and the two interfaces never share one.
            _container.RegisterType<ITargetAwareQuantificationAnalysisService, QuantificationAnalysisService>();
            _container.RegisterType<IQuantificationAnalysisService, QuantificationAnalysisService>();
            _container.RegisterType<IMeltAnalysisService, MeltAnalysisService>();
            // ContainerControlledLifetimeManager makes this container return one shared instance
            // for all resolves; the mapped-target service below is registered the same way.
            _container.RegisterType<IResultsAggregationService, ResultsAggregationService>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IConstantsService, ConstantsService>();
            _container.RegisterType<ITemplateSummaryGeneratorService, TemplateSummaryGeneratorService>();
            _container.RegisterType<IMappedTargetService, MappedTargetService>(new ContainerControlledLifetimeManager());
        }
    }
}

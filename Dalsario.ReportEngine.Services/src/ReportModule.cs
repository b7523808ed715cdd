namespace Dalsario.ReportEngine.Services
{
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Dalsario.Infrastructure;
    using Dalsario.Infrastructure.BaseClasses;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Report.Dialogs;
    using Dalsario.Report.Services;

    /// <summary>
    /// Module of the reports: registers the report engine, the services it uses and the report
    /// page of the experiment wizard.
    /// </summary>
    public class ReportModule : ModuleBase, IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ReportModule(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers the report engine, its services and the report page.
        /// </summary>
        public void Initialize()
        {
            this.Container.RegisterType<IReportGenerationService, ReportGenerationService>();
            this.Container.RegisterType<IRetrieveAcquisitionGainService, RetrieveAcquisitionGainService>();
            this.Container.RegisterType<IDalsarioSecurityConfiguration, DalsarioSecurityConfiguration>(new ContainerControlledLifetimeManager());

            // The page last, in a method of its own: its view needs WPF, which the services above do not.
            this.InitializeViews();
        }

        /// <summary>
        /// Registers the report page and its view.
        /// </summary>
        private void InitializeViews()
        {
            this.Container.RegisterType<IReportViewModel, ReportViewModel>();
            this.Container.RegisterType<IReportView, ReportView>();
            this.Container.InjectAssociatedViewType<ReportViewModel, ReportView>();
        }
    }
}

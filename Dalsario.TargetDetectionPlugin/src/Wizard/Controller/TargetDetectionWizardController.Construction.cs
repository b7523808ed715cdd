namespace Dalsario.TargetDetectionPlugin.Wizard.Controller
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Resources;
    using Dalsario.Infrastructure.Utility;
    using Dalsario.TargetDetectionPlugin.Common.Services;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;
    using Dalsario.TargetDetectionPlugin.Services;
    using Dalsario.TargetDetectionPlugin.Wizard.Services;

    /// <summary>
    /// The construction of the wizard controller (the constructor was not shipped with the other parts).
    /// </summary>
    public partial class TargetDetectionWizardController : ServiceBase, ITargetDetectionWizardController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionWizardController"/> class with
        /// the services every part of the class reads; no experiment is assigned yet.
        /// </summary>
        public TargetDetectionWizardController(
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            IMappedTargetService mappedTargetService,
            ITargetDetectionInitializationService targetDetectionInitializationService,
            ITargetDetectionSettingsValidationService targetDetectionSettingsValidationService,
            ITargetDetectionAcquisitionAndTargetOperationService targetDetectionAcquisitionAndTargetOperationService,
            IChannelController channelController,
            IExtendedTemplateSummaryGeneratorService extendedTemplateSummaryGeneratorService,
            IAnalysisNamingService analysisNamingService,
            IAcquisitionsEponym acquisitionsEponym,
            IConstantsService constantsService,
            RunProfileInformationService runProfileInformationService,
            IAssayRuleInformationService assayRuleInformationService,
            IRoleService roleService,
            ICloningBySerializingService cloningBySerializingService,
            ITubesUpdateService tubesUpdateService,
            IColorsAssignerService colorsAssignerService,
            IAssayAssignmentInitializationService assayAssignmentInitializationService,
            ITargetDetectionSettingsUpdateService targetDetectionSettingsUpdateService)
            : base(eventAggregator, logger)
        {
            this.UniqueIDAllocator = IdGenerator.GetUniqueId();
            this.MappedTargetService = mappedTargetService;
            this.TargetDetectionInitializationService = targetDetectionInitializationService;
            this.TargetDetectionSettingsValidationService = targetDetectionSettingsValidationService;
            this.TargetDetectionAcquisitionAndTargetOperationService = targetDetectionAcquisitionAndTargetOperationService;
            this.ChannelController = channelController;
            this.ExtendedTemplateSummaryGeneratorService = extendedTemplateSummaryGeneratorService;
            this.AnalysisNamingService = analysisNamingService;
            this.AcquisitionsEponym = acquisitionsEponym;
            this.ConstantsService = constantsService;
            this.RunProfileInformationService = runProfileInformationService;
            this.AssayRuleInformationService = assayRuleInformationService;
            this.RoleService = roleService;
            this.CloningBySerializingService = cloningBySerializingService;
            this.TubesUpdateService = tubesUpdateService;
            this.ColorsAssignerService = colorsAssignerService;
            this.AssayAssignmentInitializationService = assayAssignmentInitializationService;
            this.TargetDetectionSettingsUpdateService = targetDetectionSettingsUpdateService;

            this._SampleDetails = new ObservableCollection<QIAgilitySampleDetails>();
            this._RalsatraWorkflow = new ObservableCollection<ProcessLog>();
            this._temporaryAssayAssignmentInformationList = new List<TemporaryAssayAssignmentInformation>();
            this.TargetsSourceId = new Dictionary<Dalsario.ObjectModel.Experiment.Target, string>();
        }
    }
}

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Dalsario.AnalysisLibrary.Services;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Extensions;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Extensions;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Extensions;
using Dalsario.GeneExpressionPlugin.Common.Services;
using Dalsario.GeneExpressionPlugin.Resources;
using Dalsario.GeneExpressionPlugin.Services;
using Dalsario.GeneExpressionPlugin.Services.Report;

namespace Dalsario.GeneExpressionPlugin.Controller
{
    /// <summary>
    /// The constructor of the gene expression analysis controller.
    /// </summary>
    public partial class GeneExpressionAnalysisController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeneExpressionAnalysisController"/> class.
        /// </summary>
        public GeneExpressionAnalysisController(IUnityContainer container,
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            IMappedTargetService mappedTargetService,
            IConstantsService constantsService,
            IGeneExpressionReportService geneExpressionReportService,
            IRelativeQuantityCalculationService relativeQuantityCalculationService,
            ITubesSamplesAssociationService tubesSamplesAssociationService,
            IUIService uiService,
            IGeneExpressionValidationService geneExpressionValidationService,
            ICopyAnalysisParametersACE copyAnalysisParametersACE,
            IAutoThresholdQuantificationACE autoThresholdQuantificationACE,
            ICrosstalkCompensationACE crosstalkCompensationACE)
            // The base keeps the analysis library's constants service parameter for compatibility only and does
            // not use it.
            : base(container, eventAggregator, null, logger, mappedTargetService)
        {
            this._container = container;
            this._constantsService = constantsService;
            this._geneExpressionReportService = geneExpressionReportService;
            this._relativeQuantityCalculationService = relativeQuantityCalculationService;
            this._tubesSamplesAssociationService = tubesSamplesAssociationService;
            this._uiService = uiService;
            this._geneExpressionValidationService = geneExpressionValidationService;

            this.InitializeExtension(copyAnalysisParametersACE);
            this.InitializeExtension(autoThresholdQuantificationACE);
            this.InitializeExtension(crosstalkCompensationACE);

            // The group results are aggregated by a controller of their own that works on this controller's analysis.
            this.GeneExpressionAggregatedResultsController = new AggregatedResultsController(container, eventAggregator, this);
        }
    }
}

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Controller;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Extensions;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services;
    using ITubeIntervalSummaryService = Dalsario.Common.Crosstalk.Services.ITubeIntervalSummaryService;
    using Dalsario.GeneExpressionPlugin.Common.Services;

    /// <summary>
    /// The construction of the crosstalk settings dialog (the constructor was not shipped with the class).
    /// </summary>
    public partial class CrosstalkSettingsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkSettingsViewModel"/> class. The
        /// dialog edits the given settings (a clone of the analysis' settings) through its own
        /// crosstalk settings controller, made for the experiment of the extension.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="tubeIntervalSummaryService">Summarises the selected tubes.</param>
        /// <param name="uiService">The UI service.</param>
        /// <param name="crosstalkCompensationACE">The crosstalk compensation extension of the analysis controller.</param>
        /// <param name="crosstalkSettings">The settings to edit.</param>
        public CrosstalkSettingsViewModel(
            IUnityContainer container,
            IDispatcher dispatcher,
            IComponentDispatcher componentDispatcher,
            IEventAggregator eventAggregator,
            ITubeIntervalSummaryService tubeIntervalSummaryService,
            IUIService uiService,
            ICrosstalkCompensationACE crosstalkCompensationACE,
            CrosstalkSettings crosstalkSettings)
            : base(container, dispatcher, componentDispatcher)
        {
            _eventAggregator = eventAggregator;
            _tubeIntervalSummaryService = tubeIntervalSummaryService;
            _uiService = uiService;
            _crosstalkCompensationAce = crosstalkCompensationACE;
            _crosstalkSettings = crosstalkSettings;
            _crosstalkSettingsController = container.Resolve<ICrosstalkSettingsController>(
                new ParameterOverrides
                    {
                        { "experiment", crosstalkCompensationACE.Experiment },
                        { "crosstalkSettings", crosstalkSettings }
                    });
            _referenceTubesPairs = new ObservableCollection<CrosstalkTubesPairContainer>();
            _ntcTubesPairs = new ObservableCollection<CrosstalkTubesPairContainer>();
            _tubeSelection = new ObservableCollection<TubeContainer>();
            CreateLocalCommands();
        }
    }
}

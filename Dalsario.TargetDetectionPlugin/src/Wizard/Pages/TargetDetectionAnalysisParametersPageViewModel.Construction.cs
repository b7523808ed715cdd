namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.Commands;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;

    /// <summary>
    /// The construction of the analysis parameters page (the constructor was not shipped with the class).
    /// </summary>
    public partial class TargetDetectionAnalysisParametersPageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionAnalysisParametersPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="wizardController">The wizard controller the parameters are read from and written to.</param>
        public TargetDetectionAnalysisParametersPageViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _targetDetectionWizardController = wizardController;
            _isDefaultTemplate = true;
            _filterTypes = Enum.GetValues(typeof(Filter)).Cast<Filter>().ToList();
            _backAndNextCommand = new RalsatraParameterCommand<BackAndNext>(this, OnBackAndNextCommand, OnBackAndNextCommandCanExecute);
        }
    }
}

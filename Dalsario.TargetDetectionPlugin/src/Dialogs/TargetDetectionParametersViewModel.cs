/*
 * View model for a target-detection controller's analysis-parameters dialog, built on the
 * auto-threshold parameters base. OnPrepare adds a crosstalk expander sub-view-model. Unless the
 * controller's settings and parameters are read-only, it also adds a copy-parameters
 * sub-view-model. It then subscribes to parameter data-change events for this controller so
 * IsAnalysisValid can be re-announced. Each target selection is published as an
 * AnalysisParameterSelectedTargetChanged event on a background task. Activation suppresses
 * publishing while the base activates, then publishes once.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.ExternalInterfaces;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Dialogs;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Dialogs;
using Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Events;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Services;
using Dalsario.TargetDetectionPlugin.Controller;
using Dalsario.TargetDetectionPlugin.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>
    /// The ViewModel for the modal or modeless Analysis-Parameters dialog.
    /// </summary>
	[HasSelfValidation()]
    public sealed class TargetDetectionParametersViewModel : AutoThresholdAnalysisParametersViewModel
	{
	    #region fields

        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// When false, the SelectedTarget setter stores the value but publishes nothing. OnActivate
        /// clears the flag around base activation and sets it again afterwards.
        /// </summary>
        private bool _targetSelectionChangedShouldBePublished;
        /// <summary>
        /// Resolved once in the constructor and compared with the parameter names carried by
        /// data-change events.
        /// </summary>
        private readonly string _isAnalysisValidPropertyName;

        #endregion

        #region construction

	    public TargetDetectionParametersViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionAnalysisController analysisController, IRoleService roleService)
            : base(container, eventAggregator, roleService)
	    {
	        _targetSelectionChangedShouldBePublished = true;
            _eventAggregator = eventAggregator;
            AnalysisController = analysisController;
            Analysis = analysisController.TargetDetectionAnalysis;

            // The name is taken from an expression on BasicQuantificationAnalysisBase rather than
            // typed as a literal.
            _isAnalysisValidPropertyName = PropertyHelper.GetPropertyName<BasicQuantificationAnalysisBase>(vm => vm.IsAnalysisValid);
	    }

        #endregion

        #region private methods

        protected override void OnPrepare()
        {
            InitializeCrosstalkExpanderViewModel();
            // When settings are read-only, the dialog gets no copy-parameters section.
            if (!((ITargetDetectionAnalysisController)AnalysisController).AreSettingsAndParametersReadOnly)
            {
                InitializeCopyParameters();
            }

            // UIThread delivery means the PropertyChanged notifications raised by the handler
            // happen on the UI thread. The filter keeps only events whose ControllerId is this
            // controller's UniqueId.
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(
                   OnAnalysisParameterDataChangedEvent,
                   ThreadOption.UIThread,
                   false,
                  (args) => args.ControllerId == AnalysisController.UniqueId);

            base.OnPrepare();
        }

        protected override void OnActivate()
        {
            // Any target selection made during base activation is not published; the single call
            // after it publishes the target that activation leaves selected.
            _targetSelectionChangedShouldBePublished = false;
            base.OnActivate();
            _targetSelectionChangedShouldBePublished = true;
            RaiseSelectedTargetChanged();
        }

        #endregion

        #region public properties

        public override Target SelectedTarget
        {
            get
            {
                return base.SelectedTarget;
            }
            set
            {
                base.SelectedTarget = value;
                // The base value is stored even when publishing is suppressed.
                if (_targetSelectionChangedShouldBePublished)
                {
                    RaiseSelectedTargetChanged();
                }
            }
        }

        public override bool IsAnalysisValid
        {
            get
            {
                // The value is always read from the analysis's AreAnalysisParameterValid. The
                // empty setter discards any assigned value.
                return ((TargetDetectionAnalysis)Analysis).AreAnalysisParameterValid;
            }
            set { }
        }
        #endregion

        private void OnAnalysisParameterDataChangedEvent(DataChangedEventArgs dataChangedEventArgs)
        {
            // Nothing happens when DataChangedObjects is null, or when no changed object lists the
            // IsAnalysisValid name among its parameters.
            if (dataChangedEventArgs.DataChangedObjects != null && dataChangedEventArgs.DataChangedObjects.Any(x => x.Parameters.Contains(_isAnalysisValidPropertyName)))
            {
                // Notification is raised under both the resolved property name and the literal
                // "IsAnalysisValid".
                OnPropertyChanged(_isAnalysisValidPropertyName);
                OnPropertyChanged("IsAnalysisValid");
            }
        }

        private void RaiseSelectedTargetChanged()
        {
            // Publishing runs on a thread-pool task, so the caller does not wait for subscribers.
            // SelectedTarget is read when the task runs, not when it is queued.
            Task.Run(() =>
            {
                var e = new AnalysisParameterSelectedTargetChangedArgs(AnalysisController.UniqueId, this.SelectedTarget);
                EventAggregator.GetEvent<AnalysisParameterSelectedTargetChanged>().Publish(e);
            });
        }

        private void InitializeCopyParameters()
        {
            // The controller is handed to the resolved view model through the "analysisController"
            // constructor parameter override.
            var copyParametersViewModel = Container.Resolve<ICopyAnalysisParametersViewModel>(
                            new ParameterOverride("analysisController", this.AnalysisController));
            AnalysisParametersSubViewModels.Add(copyParametersViewModel);
        }

        private void InitializeCrosstalkExpanderViewModel()
        {
            var expanderViewModel = Container.Resolve<ICrosstalkExpanderViewModel>();
            // The controller is passed with an as-cast, so Initialize receives null if the
            // controller does not implement IPluginAnalysisControllerBase.
            expanderViewModel.Initialize(this.AnalysisController as IPluginAnalysisControllerBase);
            AnalysisParametersSubViewModels.Add(expanderViewModel);
        }

        #region properties

        [NestedProperty]
        [ControllerTargetValidationProperty]
        public override string InvalidTargetsText
        {
            get
            {
                // Unlike the as-cast in InitializeCrosstalkExpanderViewModel, this direct cast
                // throws InvalidCastException if the controller lacks the interface; the text
                // itself comes from the controller.
                IPluginAnalysisControllerBase controller = (IPluginAnalysisControllerBase)AnalysisController;
                return controller.GetInvalidTargetsText();
            }
        }

        #endregion properties
	}
}

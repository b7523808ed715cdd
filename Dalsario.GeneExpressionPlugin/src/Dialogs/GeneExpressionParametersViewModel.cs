/*
 * View model for the gene expression analysis parameters dialog. On prepare it resolves three sub
 * view models from the container and adds them to AnalysisParametersSubViewModels, in this order:
 * gene expression expander, crosstalk expander, copy parameters. It then subscribes to parameter
 * data-changed events for its own controller, and only after that runs base preparation. After
 * activation, and on each later SelectedTarget change, it publishes a target-changed event on a
 * background task so other plugins can react. Release removes the subscription made in prepare.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Dialogs;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Dialogs;
using Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Events;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    [HasSelfValidation]
    public class GeneExpressionParametersViewModel : AutoThresholdAnalysisParametersViewModel
    {
        /// <summary>
        /// The analysis is read from the controller once in the constructor and kept for the
        /// expander's Initialize call.
        /// </summary>
        private readonly GeneExpressionAnalysis _geneExpressionAnalysis;
        private readonly IGeneExpressionAnalysisController _analysisController;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Stays false while base activation runs, so SelectedTarget assignments made during
        /// activation do not each publish an event.
        /// </summary>
        private bool IsLoaded;

        public GeneExpressionParametersViewModel(IUnityContainer container, IEventAggregator eventAggregator, IGeneExpressionAnalysisController analysisController)
            : base(container, eventAggregator)
        {
            _geneExpressionAnalysis = analysisController.GeneExpressionAnalysis;
            _analysisController = analysisController;
            _eventAggregator = eventAggregator;
        }

        protected override void OnPrepare()
        {
            InitializeGeneExpressionExpanderViewModel();
            InitializeCrosstalkExpanderViewModel();
            InitializeCopyParameters();
            // Delivered on the publisher's thread and held by a weak reference
            // (keepSubscriberReferenceAlive false). The filter passes only events whose
            // ControllerId matches this controller's UniqueId.
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>()
                .Subscribe(OnAnalysisParameterDataChangedEvent, ThreadOption.PublisherThread, false, args => args.ControllerId == AnalysisController.UniqueId);
            base.OnPrepare();
        }

        protected override void OnActivate()
        {
            IsLoaded = false;
            base.OnActivate();
            // Activation publishes exactly one target-changed event, and it reflects the target
            // chosen once activation is complete.
            IsLoaded = true;
            RaiseSelectedTargetChanged();
        }

        protected override void OnRelease()
        {
            // Balances the Subscribe in OnPrepare. Without it, events could still reach this view
            // model for as long as it stays reachable.
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Unsubscribe(OnAnalysisParameterDataChangedEvent);
            base.OnRelease();
        }

        public override Target SelectedTarget
        {
            get { return base.SelectedTarget; }
            set 
            {
                base.SelectedTarget = value;

                // Before activation finishes, a change only updates the base value. OnActivate
                // publishes the final value once activation is done.
                if (IsLoaded)
                {
                    RaiseSelectedTargetChanged();
                }
            }
        }

        private void RaiseSelectedTargetChanged()
        {
            // The setter does not wait for subscribers. Because SelectedTarget is read inside the
            // task, a quick second change can mean both tasks publish the newer target.
            Task.Run(() =>
            {
                // Inform other AP Plugins that a target change has taken effect
                var eventArgs = new AnalysisParameterSelectedTargetChangedArgs(_analysisController.UniqueId, SelectedTarget);
                EventAggregator.GetEvent<AnalysisParameterSelectedTargetChanged>().Publish(eventArgs);
            });
        }

        private void InitializeCopyParameters()
        {
            var container = Container;
            // The override hands AnalysisController to the resolved type's constructor parameter
            // named "parent".
            var viewModel = container.Resolve<ICopyAnalysisParametersViewModel>(new ParameterOverrides { { "parent", AnalysisController } });
            AnalysisParametersSubViewModels.Add(viewModel);
        }

        private void InitializeGeneExpressionExpanderViewModel()
        {
            var geneExpressionExpanderViewModel = Container.Resolve<IGeneExpressionExpanderViewModel>();
            geneExpressionExpanderViewModel.Initialize(_geneExpressionAnalysis, _analysisController);
            AnalysisParametersSubViewModels.Add(geneExpressionExpanderViewModel);
        }

        private void InitializeCrosstalkExpanderViewModel()
        {
            var crosstalkViewModel = Container.Resolve<ICrosstalkExpanderViewModel>();
            // If the controller does not implement IPluginAnalysisControllerBase, the `as` cast
            // gives null and null is what Initialize receives.
            crosstalkViewModel.Initialize(AnalysisController as IPluginAnalysisControllerBase);
            AnalysisParametersSubViewModels.Add(crosstalkViewModel);
        }

        private void OnAnalysisParameterDataChangedEvent(DataChangedEventArgs dataChangedEventArgs)
        {
            // Events whose DataChangedObjects is null are ignored. Otherwise the view is told to
            // re-read InvalidTargetsText, with the property name taken from a lambda so a rename
            // stays in sync.
            if (dataChangedEventArgs.DataChangedObjects != null)
            {
                OnPropertyChanged(PropertyHelper.GetPropertyName<GeneExpressionParametersViewModel>(model => model.InvalidTargetsText));
            }
        }
    }
}

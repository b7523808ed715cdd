/*
 * Manages the analysis screen's drawer: a list of child view models, plus a selected view model
 * whose activation it switches on change. Preparing the drawer resolves an analysis-parameters
 * item and a tube selector from the container, gives them the controller and the first run's
 * tubes, and prepares both. Activation updates the analysis item with run state and filtered
 * targets. While the run is unfinished it also subscribes to target-assignment changes. It then
 * activates the children and selects the analysis item by default. Deactivation and release pass
 * on to the children, and deactivation also drops the subscription.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Dialogs;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.TargetDetectionPlugin.Controller;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    public class AnalysisScreenDrawerViewModel : ViewModelBase, IAnalysisScreenDrawerViewModel
    {
        #region Private fields
        /// <summary>
        /// Supplies the target-assignment event; the handler is subscribed in OnActivate and
        /// unsubscribed in OnDeactivate.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Filled in OnPrepare and exposed unchanged by DrawerItems, so the view sees additions
        /// through collection-change notifications.
        /// </summary>
        private readonly ObservableCollection<IViewModel> drawerItems;

        private IViewModel selectedViewModel;
        /// <summary>
        /// Passed to the analysis item when it is resolved and again on each activation; its
        /// experiment's first run supplies the tubes and the finished state.
        /// </summary>
        private ITargetDetectionAnalysisController analysisController;
        #endregion Private fields

        public AnalysisScreenDrawerViewModel(IUnityContainer container, ITargetDetectionAnalysisController analysisController, IEventAggregator eventAggregator)
            : base(container)
        {
            this.analysisController = analysisController;
            DisplayName = "AnalysisScreenDrawerViewModel";
            drawerItems = new ObservableCollection<IViewModel>();
            this.eventAggregator = eventAggregator;
        }

        #region Properties and indexers
        public ObservableCollection<IViewModel> DrawerItems
        {
            get { return drawerItems; }
        }

        public IViewModel SelectedViewModel
        {
            get { return selectedViewModel; }
            // Switching from the analysis item to the tube selector deactivates the analysis item
            // if it is active, then activates the tube selector if it is not already active.
            set
            {
                if (selectedViewModel == value)
                {
                    // optimization
                    return;
                }
                if (null != selectedViewModel && ViewModelState.Active == selectedViewModel.State)
                {
                    selectedViewModel.Deactivate();
                }
                selectedViewModel = value;
                if (null != selectedViewModel && ViewModelState.Active != selectedViewModel.State)
                {
                    selectedViewModel.Activate();
                }
                OnPropertyChanged("SelectedViewModel");
            }
        }

        #endregion Properties and indexers

        #region ViewModelBase Methods
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // ParameterOverrides make Unity pass this drawer's controller to the constructor
            // parameter named analysisController instead of resolving one.
            var analysisDrawerItem = Container.Resolve<IAnalysisParametersViewModel>(new ResolverOverride[] { new ParameterOverrides { { "analysisController", analysisController } } });
            analysisDrawerItem.DisplayName = Labels.Analysis_Analysis;
            drawerItems.Add(analysisDrawerItem);

            var tubeSelectorViewModel = Container.Resolve<ITubeSelectorViewModel>();
            tubeSelectorViewModel.DisplayName = Labels.Analysis_TubeSelector;
            // Only the first run's tubes are listed, so this needs the experiment to have at least
            // one run.
            tubeSelectorViewModel.TubeListRows = analysisController.Experiment.Runs[0].Tubes;
            drawerItems.Add(tubeSelectorViewModel);

            // Items that report CanPrepare are prepared with a null argument once both are in the
            // list.
            drawerItems.Where(v => v.CanPrepare).ForEach(v => v.Prepare(null));
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // The lookup matches on the interface but casts to the concrete class; if the match is
            // not an AnalysisParametersViewModel, the cast yields null and the whole block below
            // is skipped, including child activation and default selection.
            var analysisDrawerItem = drawerItems.FirstOrDefault(vm => vm is IAnalysisParametersViewModel) as AnalysisParametersViewModel;

            if (analysisDrawerItem != null)
            {
                // Refreshed on every activation, so a run that finishes between activations is
                // reflected the next time.
                analysisDrawerItem.IsRunFinished = analysisController.Experiment.Runs[0].IsRunFinished;
                analysisDrawerItem.AnalysisController = analysisController;

                // For a finished run, Targets is left as it was and no subscription is made.
                if (!analysisController.Experiment.Runs[0].IsRunFinished)
                {
                    analysisDrawerItem.Targets = analysisController.GetFilteredTargets();
                    // Handled on the publishing thread, held by a weak reference (false), and
                    // filtered so that only events whose ControllerId matches this controller
                    // reach the handler.
                    eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Subscribe(OnTargetAssignmentChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == analysisController.ExperimentControllerId);
                }
                // Children are activated after Targets is set, so the analysis item starts with
                // current targets.
                foreach (var vm in DrawerItems.Where(drawerItem => drawerItem.CanActivate))
                {
                    vm.Activate();
                }

                // Only fills an empty selection, so an earlier choice survives reactivation; if
                // the item was activated above, the setter's state check skips a second Activate.
                if (null == SelectedViewModel)
                {
                    SelectedViewModel = analysisDrawerItem;
                }
            }
        }

        #region TargetDetectionAssignmentChanged Handlers
        /// <summary>
        /// executed when ever Targetdetection plugin sends the target detection assigned changed event
        /// Displays the new target detection options in drawer
        /// </summary>
        ///  <param name="obj"> controller id</param>
        private void OnTargetAssignmentChanged(ControllerIdArgument obj)
        {
            // The argument is not read because the subscription filter already matched the
            // controller id; each event simply re-reads the filtered targets.
            var analysisDrawerItem = drawerItems.FirstOrDefault(vm => vm is IAnalysisParametersViewModel) as AnalysisParametersViewModel;
            if (analysisDrawerItem != null)
            {
                analysisDrawerItem.Targets = analysisController.GetFilteredTargets();
            }
        }
        #endregion TargetDetectionAssignmentChanged Handlers

        protected override void OnDeactivate()
        {
            // The selected view model is deactivated here only if it is one of the drawer items.
            foreach (var drawerItem in DrawerItems.Where(drawerItem => drawerItem.CanDeactivate))
            {
                drawerItem.Deactivate();
            }
            // When OnActivate did not subscribe (finished run), the event aggregator finds no
            // matching subscription and nothing happens.
            eventAggregator.GetEvent<TargetAssignmentChangedEvent>().Unsubscribe(OnTargetAssignmentChanged);
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // Release passes on to the children, but the collection is not cleared, so the
            // released items stay listed.
            foreach (var drawerItem in DrawerItems.Where(drawerItem => drawerItem.CanRelease))
            {
                drawerItem.Release();
            }
            base.OnRelease();
        }
        #endregion ViewModelBase Methods
    }
}

/*
 * Backs a reference-gene page where the user ticks reference-gene targets from the current
 * experiment and picks a tube, sample or group grouping. Every change of a tick or of the grouping
 * rebuilds SelectedTargets and a comma-joined name, then pushes both, with the grouping, to a
 * child plot view model. OnPrepare resolves that child, so it has to run before OnActivate or any
 * change of SelectedGroup, because both reach the child. A Back/Next command steps a single tick
 * through the list and wraps around at either end.
 */
using Microsoft.Practices.Composite;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.ContainerObject.Enums;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public class GraphContainerViewModel : ViewModelBase, IGraphContainerViewModel
    {
        private readonly IConstantsService _constantsService;
        private readonly IGeneExpressionAnalysisController _analysisController;
        /// <summary>
        /// Created once and refilled in place, so the plot view model can keep holding this same
        /// collection instance.
        /// </summary>
        private readonly ObservableCollection<Target> _selectedTargets;
        private TubeSampleGroupType _selectedGroup;
        private ObservableCollection<SelectableTarget> _availableTargets;
        private string _selectedTargetsName;
        private IReferenceGenePlotViewModel _referenceGenePlotViewModel;
        private ObservableCollection<TubeSampleGroupType> _groupEnums;
        private RalsatraParameterCommand<BackAndNext> _backAndNextCommand;
        private RalsatraParameterCommand<TubeSampleGroupType> _selectedGroupTypeCommand;

        public GraphContainerViewModel(IUnityContainer container, IConstantsService constantsService, IGeneExpressionAnalysisController geneExpressionAnalysisController)
            : base(container)
        {
            CreateLocalCommands();
            DisplayName = Dalsario.GeneExpressionPlugin.Resources.Labels.Analysis_ReferenceGene;
            this._constantsService = constantsService;
            _availableTargets = new ObservableCollection<SelectableTarget>();
            _selectedTargets = new ObservableCollection<Target>();
            this._analysisController = geneExpressionAnalysisController;

            // These three groupings are the choices offered to the view.
            GroupEnums = new ObservableCollection<TubeSampleGroupType>
            {
                TubeSampleGroupType.Tubes,
                TubeSampleGroupType.Samples,
                TubeSampleGroupType.Groups
            };

            // Set through the field rather than the property, so no change notification or push to
            // the plot view model happens here; that child is not resolved until OnPrepare.
            _selectedGroup = TubeSampleGroupType.Tubes;
        }

        #region event handlers
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // The parameter override names must match the constructor parameter names of the
            // resolved plot view model. The id and analysis both come from the controller.
            this._referenceGenePlotViewModel = Container.Resolve<IReferenceGenePlotViewModel>(new ParameterOverrides 
            { { "aggregatedResultsControllerId",  _analysisController.GeneExpressionAggregatedResultsController.UniqueId}, 
                {"geneExpressionAnalysis", _analysisController.GeneExpressionAnalysis}
            });
            this.ReferenceGenePlotViewModel.Prepare(this.ScopedRegionManager);
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // The list is rebuilt on every activation, and targets already in SelectedTargets come
            // back ticked, so a selection survives deactivate and activate cycles.
            InitializeSelectableTargets(this._analysisController);
            this.ReferenceGenePlotViewModel.Activate();
        }

        protected override void OnDeactivate()
        {
            // The child is deactivated before this view model, the reverse of the activation
            // order.
            this.ReferenceGenePlotViewModel.Deactivate();
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            this.ReferenceGenePlotViewModel.Release();
            base.OnRelease();
        }
        #endregion

        public IReferenceGenePlotViewModel ReferenceGenePlotViewModel
        {
            get { return _referenceGenePlotViewModel; }
        }

        #region bindable properties
        public ObservableCollection<SelectableTarget> AvailableTargets
        {
            get { return _availableTargets; }
            // Swapping lists detaches the tick handler from the old items and empties the old
            // list, then attaches the handler to the items the new list holds at that moment.
            private set
            {
                if (_availableTargets != value)
                {
                    if (_availableTargets != null)
                    {
                        _availableTargets.ForEach(t => t.PropertyChanged -= OnAvailableTargetSelectionChanged);
                        _availableTargets.Clear();
                    }
                    _availableTargets = value;
                    if (_availableTargets != null)
                        _availableTargets.ForEach(t => t.PropertyChanged += OnAvailableTargetSelectionChanged);

                    OnPropertyChanged(() => AvailableTargets);
                }
            }
        }

        public ObservableCollection<Target> SelectedTargets
        {
            get { return _selectedTargets; }
        }

        #region SelectedTargetsName
        public string SelectedTargetsName
        {
            get
            {
                return _selectedTargetsName;
            }
            private set
            {
                if (_selectedTargetsName != value)
                {
                    _selectedTargetsName = value;
                    OnPropertyChanged(() => SelectedTargetsName);
                }
            }
        }
        #endregion

        #region GroupEnums
        public ObservableCollection<TubeSampleGroupType> GroupEnums
        {
            get { return _groupEnums; }
            private set { _groupEnums = value; }
        }
        #endregion

        #region SelectedGroup

        /// <summary>
        /// A real change is forwarded to the plot view model together with the current target
        /// selection.
        /// </summary>
        public TubeSampleGroupType SelectedGroup
        {
            get
            {
                return _selectedGroup;
            }
            set
            {
                if (_selectedGroup != value)
                {
                    _selectedGroup = value;
                    OnPropertyChanged(() => SelectedGroup);
                    NotifyGroupTargetsSelections();
                }
            }
        }

        #endregion
        #endregion

        #region private Data Evaluation
        /// <summary>
        /// Keeps the experiment's target order and includes only targets the controller reports as
        /// reference genes. Each target is pre-ticked if it was already in SelectedTargets.
        /// </summary>
        private void InitializeSelectableTargets(IGeneExpressionAnalysisController analysisController)
        {
            var selectabletargets = new ObservableCollection<SelectableTarget>();

            if (analysisController != null)
            {
                var refgenes = analysisController.GetReferenceGeneTargets();
                foreach (var target in analysisController.Experiment.Targets.Where(refgenes.Contains))
               {
                    var st = new SelectableTarget(target);
                    if (SelectedTargets.Contains(target))
                    {
                        st.IsSelected = true;
                    }
                    selectabletargets.Add(st);
                }
            }

            // The list is assigned before the default tick below, so that tick already fires the
            // handler and runs UpdateSelectedTargets.
            AvailableTargets = selectabletargets;
            // With targets A and B and nothing ticked, A gets ticked and the name becomes "A". An
            // empty list leaves everything unticked.
            if (AvailableTargets.Any() && AvailableTargets.All(t => !t.IsSelected))
            {
                AvailableTargets.First().IsSelected = true;
                SelectedTargetsName = AvailableTargets.First().Target.Name;
            }
            // Runs even when no tick changed above, such as with an empty or pre-ticked list, so
            // SelectedTargets and the plot always match the new list.
            UpdateSelectedTargets();
        }

        /// <summary>
        /// Collects the ticked targets in list order. Ticking A and B gives the name "A, B", and
        /// ticking none gives the service's empty symbol.
        /// </summary>
        private void UpdateSelectedTargets()
        {
            //which targets are checked currently?
            var checkedtargets = AvailableTargets.Where(target => target.IsSelected).ToList();

            var namestring = new List<string>();
            if (checkedtargets.Any())
            {
                namestring.AddRange(checkedtargets.Select(target => target.Target.Name));
                SelectedTargetsName = string.Join(", ", namestring);
            }
            else
            {
                SelectedTargetsName = _constantsService.EmptySymbol;
            }

            // Clearing and refilling keeps the collection instance already handed to the plot view
            // model.
            SelectedTargets.Clear();
            SelectedTargets.AddRange(checkedtargets.Select(c => c.Target));

            NotifyGroupTargetsSelections();
        }

        private void OnAvailableTargetSelectionChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to tick changes and ignores any other property notification from a
            // target.
            if (e.PropertyName.Equals("IsSelected"))
            {
                UpdateSelectedTargets();
                ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Both values are assigned before the notify call, so the plot sees the new grouping and
        /// targets together.
        /// </summary>
        private void NotifyGroupTargetsSelections()
        {
            this.ReferenceGenePlotViewModel.SelectedGrouping = this.SelectedGroup;
            this.ReferenceGenePlotViewModel.SelectedTargets = this.SelectedTargets;
            this.ReferenceGenePlotViewModel.NotifyGroupOrSelectedTargetsHasChanged();
        }
        #endregion

        #region Commands

        private void CreateLocalCommands()
        {
            // Only Back/Next has a can-execute check; the group command is always enabled.
            BackAndNextCommand = new RalsatraParameterCommand<BackAndNext>(this, OnBackAndNextCommand, OnBackAndNextCommandCanExecute);
           SelectedGroupTypeCommand = new RalsatraParameterCommand<TubeSampleGroupType>(this, OnSelectedGroupTypeCommand);
        }

        /// <summary>
        /// Called after each tick change, because Back/Next availability depends on how many
        /// targets are ticked.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            BackAndNextCommand.RaiseCanExecuteChanged();
            SelectedGroupTypeCommand.RaiseCanExecuteChanged();
        }

        #region BackAndNextCommand
        /// <summary>
        /// selects either the previous or the next target
        /// </summary>
        public RalsatraParameterCommand<BackAndNext> BackAndNextCommand
        {
            get { return _backAndNextCommand; }
            private set { _backAndNextCommand = value; }
        }
        /// <summary>
        /// circles between selecting either the next or the previous target
        /// </summary>
        /// <param name="backOrNextAction"></param>
        private void OnBackAndNextCommand(BackAndNext backOrNextAction)
        {
            //if there are targets at all
            if (AvailableTargets.Any())
            {
                // Wraps around at both ends. With 3 targets, Back from index 0 gives (0 - 1 + 3) %
                // 3 = 2, and Next from index 2 gives (2 + 1 + 3) % 3 = 0.
                int selectNewChannelIndex;
                //only one target may be selected in this scenario :
                if (AvailableTargets.Any(target => target.IsSelected))
                {
                    //deselect the currently selected target
                    var selectedChannel = AvailableTargets.First(target => target.IsSelected);
                    // Unticking fires the handler, so the plot is briefly notified with no
                    // targets. Ticking the new target then notifies it again.
                    selectedChannel.IsSelected = false;

                    // The object stays in the list after unticking, so its index can still be
                    // found.
                    int currentChannelIndex = AvailableTargets.IndexOf(selectedChannel);
                    var direction = backOrNextAction == BackAndNext.Back ? -1 : 1;
                    selectNewChannelIndex = (currentChannelIndex + direction + AvailableTargets.Count) % AvailableTargets.Count;
                }
                else
                {
                    // With nothing ticked, Back starts at the last target and Next starts at the
                    // first.
                    selectNewChannelIndex = backOrNextAction == BackAndNext.Back ? AvailableTargets.Count - 1 : 0;
                }
                //select the new target
                AvailableTargets.ElementAt(selectNewChannelIndex).IsSelected = true;
            }
        }

        /// <summary>
        /// Enabled only when targets exist and at most one is ticked, since stepping moves a single
        /// tick.
        /// </summary>
        private bool OnBackAndNextCommandCanExecute(BackAndNext backOrNextAction)
        {
            if (AvailableTargets.Any())
            {
                return AvailableTargets.Count(target => target.IsSelected) <= 1;
            }
            return false;
        }
        #endregion

        #region SelectedGroupTypeCommand

        public RalsatraParameterCommand<TubeSampleGroupType> SelectedGroupTypeCommand
        {
            get { return _selectedGroupTypeCommand; }
            private set { _selectedGroupTypeCommand = value; }
        }

        /// <summary>
        /// Goes through the SelectedGroup setter, so choosing the current grouping again does
        /// nothing.
        /// </summary>
        private void OnSelectedGroupTypeCommand(TubeSampleGroupType parameter)
        {
            SelectedGroup = parameter;
        }
        #endregion
        #endregion
    }
}
